using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Collections;
using System.Drawing.Printing;
using System.Drawing;
using CustomPopManager;

namespace GalvoNor.FunctionDlg
{
    partial class ParameterListForm : FunctionForm, IParameterSet
    {
        #region 參數通訊部份
        /// <summary>
        /// Reads 4 bytes from the drive (address 0, index 113) and maps their ASCII text to
        /// GlobalVariable.ServoType. If the read fails, ServoType keeps its previous value. Any
        /// other code maps as GlobalVariable.GetServoType maps it.
        /// </summary>
        private void ServoSeriesChanged_OtherForm1()
        {
            byte[] data = new byte[4];
            string txt = "";
            if (Communication.DSPtoPC(0, 113, ref data, 0, 4, ref txt, false))
            {
                // The 4 bytes are compared as a 4-character ASCII string, so the case labels must
                // stay exactly four characters, e.g. "0005" selects SDP_E.
                string o_partnum = System.Text.Encoding.ASCII.GetString(data);

                switch (o_partnum)
                {
                    case "0000":
                        GlobalVariable.ServoType = ServoTypes.SDH;
                        break;
                    // Codes "0001" and "0002" leave ServoType unchanged and only show a warning
                    // that includes the current type, so the form continues with whatever type was
                    // already set.
                    case "0001":
                        MessageBox.Show(String.Format(GlobalVariable.MessageString[113], GlobalVariable.ServoType),
                            GlobalVariable.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        break;
                    case "0002":
                        MessageBox.Show(String.Format(GlobalVariable.MessageString[113], GlobalVariable.ServoType),
                            GlobalVariable.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        break;
                    case "0003":
                        GlobalVariable.ServoType = ServoTypes.SDH;
                        break;
                    case "0004":
                        GlobalVariable.ServoType = ServoTypes.SDE;
                        break;
                    case "0005":
                        GlobalVariable.ServoType = ServoTypes.SDP_E;
                        break;
                    case "0006":
                        GlobalVariable.ServoType = ServoTypes.SDE_P;
                        break;
                    case "0007":
                        GlobalVariable.ServoType = ServoTypes.SDP_A;
                        break;
                    default:
                        GlobalVariable.ServoType = GlobalVariable.GetServoType(o_partnum);
                        break;
                }
            }
        }
        #endregion

        //******************************//
        private void Add_cbGroup_Item()
        {
            // item is indexed by the ServoTypes value, so it must have a slot for every enum value
            // used here. The order of names in each array is the group index shown in cbGroup, and
            // it must match the group order used by ParameterNumbers and the tables below.
            item[(int)ServoTypes.SDA] = new string[13]{
                "PA:基本設定參數",
                "PB:增益/濾波器參數",
                "PC:擴充設定參數",
                "PD:輸出入設定參數",
                "速度模式相關參數",
                "轉矩模式相關參數",
                "位置模式相關參數",
                "濾波平滑及抑制相關參數",
                "增益相關參數",
                "設定外部端子參數",
                "通訊設定參數",
                "監控相關參數",
                "其它參數"};

            item[(int)ServoTypes.SDB] = new string[13]{
                "PA:基本設定參數",
                "PB:增益/濾波器參數",
                "PC:擴充設定參數",
                "PD:輸出入設定參數",
                "速度模式相關參數",
                "轉矩模式相關參數",
                "位置模式相關參數",
                "濾波平滑及抑制相關參數",
                "增益相關參數",
                "設定外部端子參數",
                "通訊設定參數",
                "監控相關參數",
                "其它參數"};

            // SDH, SDP_E and SDP_A add three trailing groups (resonance suppression, full
            // closed loop, gantry) that the 15-entry models do not list.
            item[(int)ServoTypes.SDH] = new string[18]{
                 "PA:基本設定參數",
                "PB:增益/濾波器參數",
                "PC:擴充設定參數",
                "PD:輸出入設定參數",
                "PE:PR 路徑定義參數",
                "PF:PR 路徑定義參數2",
                "速度模式相關參數",
                "轉矩模式相關參數",
                "位置模式相關參數",
                "濾波平滑及抑制相關參數",
                "增益相關參數",
                "設定外部端子參數",
                "通訊設定參數",
                "監控相關參數",
                "其它參數",
                "高低頻共振抑制參數",
                "全閉環參數",
                "龍門同動參數"
             };

            item[(int)ServoTypes.SDE] = new string[15] {
                "PA:基本設定參數",
                "PB:增益/濾波器參數",
                "PC:擴充設定參數",
                "PD:輸出入設定參數",
                "PE:PR 路徑定義參數",
                "PF:PR 路徑定義參數2",
                "速度模式相關參數",
                "轉矩模式相關參數",
                "位置模式相關參數",
                "濾波平滑及抑制相關參數",
                "增益相關參數",
                "設定外部端子參數",
                "通訊設定參數",
                "監控相關參數",
                "其它參數"};

            item[(int)ServoTypes.SDP_E] = new string[18]{
                "PA:基本設定參數",
                "PB:增益/濾波器參數",
                "PC:擴充設定參數",
                "PD:輸出入設定參數",
                "PE:PR 路徑定義參數",
                "PF:PR 路徑定義參數2",
                "速度模式相關參數",
                "轉矩模式相關參數",
                "位置模式相關參數",
                "濾波平滑及抑制相關參數",
                "增益相關參數",
                "設定外部端子參數",
                "通訊設定參數",
                "監控相關參數",
                "其它參數",
                "高低頻共振抑制參數",
                "全閉環參數",
                "龍門同動參數"};

            item[(int)ServoTypes.SDE_P] = new string[15] {
                "PA:基本設定參數",
                "PB:增益/濾波器參數",
                "PC:擴充設定參數",
                "PD:輸出入設定參數",
                "PE:PR 路徑定義參數",
                "PF:PR 路徑定義參數2",
                "速度模式相關參數",
                "轉矩模式相關參數",
                "位置模式相關參數",
                "濾波平滑及抑制相關參數",
                "增益相關參數",
                "設定外部端子參數",
                "通訊設定參數",
                "監控相關參數",
                "其它參數"};

            // SDP_A is the only list with the extra "PL" group at index 6, so every later group
            // sits one index higher than on other models, e.g. speed mode is 7 here and 6 on
            // SDH.
            item[(int)ServoTypes.SDP_A] = new string[19] {
                "PA:基本設定參數",
                "PB:增益/濾波器參數",
                "PC:擴充設定參數",
                "PD:輸出入設定參數",
                "PE:PR 路徑定義參數",
                "PF:PR 路徑定義參數2",
                "PL:馬達參數設定",
                "速度模式相關參數",
                "轉矩模式相關參數",
                "位置模式相關參數",
                "濾波平滑及抑制相關參數",
                "增益相關參數",
                "設定外部端子參數",
                "通訊設定參數",
                "監控相關參數",
                "其它參數",
                "高低頻共振抑制參數",
                "全閉環參數",
                "龍門同動參數"};

            for (int i = 0; i < item.Length; i++)
            {
                if (item[i] == null)
                    item[i] = item[(int)ServoTypes.SDP_A];
            }

            cbGroup.Items.Clear();

            // cbGroup is filled from the detected type's list, and basicParameterGroupNumber
            // records that list's length (13, 15, 18 or 19).
            cbGroup.Items.AddRange(item[(int)GlobalVariable.ServoType]);

            // basicParameterGroupNumber is taken from the detected type even when the override
            // below switches the displayed list to SDP_A, so the two can differ in length.
            basicParameterGroupNumber = item[(int)GlobalVariable.ServoType].Length;

            // A line motor (gloLineMotorNumber == 1) forces the SDP_A group list whatever model
            // was detected. The same condition later sets TotalParameterGroupNumber to 9, and the
            // two must be kept in step.
            if (GlobalVariable.gloLineMotorNumber == 1 || GlobalVariable.ServoType == ServoTypes.SDP_A)
            {
                cbGroup.Items.Clear();
                cbGroup.Items.AddRange(item[(int)ServoTypes.SDP_A]);
            }
            cbGroup.SelectedIndex = 0;
        }
        //******************************//

        public ParameterListForm(bool registerEvents)
            : base("ParameterListForm")
        {
            // The servo type is detected before InitializeComponent and Add_cbGroup_Item, because
            // the group list, the group count and the parameter tables below all index by
            // GlobalVariable.ServoType.
            if (this.ToString().Contains("ParameterListForm"))
            {
                ServoSeriesChanged_OtherForm1();
            }
            InitializeComponent();
            ServoSeriesChanged_OtherForm += servoSeriesChangedHandler = ParameterListForm_ServoSeriesChanged;

            Add_cbGroup_Item();
            HideParaGroNames_Matrix = new string[item.Length, 4];
            for (int i = 0; i < HideParaGroNames_Matrix.Length; i++)
                HideParaGroNames_Matrix[i / 4, i % 4] = HideParameterGroupNames[i % 4];

            // The old configurations and the parameter table come from the configuration file. On
            // older firmware, settings are taken from the file isOldFirmware returns instead.
            initializeOldCfgs();

            initializeParTable(ref newpars, CommunicationUtility.GetConfigurationFilePath());

            string filename = string.Empty;
            if (isOldFirmware(out filename))
            {
                initializeParameterSettings(filename);
            }
            else
            {
                initializeParameterSettings(CommunicationUtility.GetConfigurationFilePath());
            }

            // 開始給參數值、屬性等的初始值
            normalParameterSum = 0;
            // normalParameterSum counts the parameters in the first NormalParameterGroupNumber
            // groups, e.g. groups of 40, 38, 35 and 27 give 140.
            for (int i = 0; i < NormalParameterGroupNumber; i++)
            {
                normalParameterSum += ParameterNumbers[i];
            }

            if (GlobalVariable.gloLineMotorNumber == 1 || GlobalVariable.ServoType == ServoTypes.SDP_A)
            {
                // Overriding the group count here must come before the allocation loops, which
                // size one array per group up to TotalParameterGroupNumber.
                TotalParameterGroupNumber = 9;
            }

            parameterChangedFlags = new BitArray[TotalParameterGroupNumber];
            settingValues = new string[TotalParameterGroupNumber][];
            tempSettingValues = new string[TotalParameterGroupNumber][];
            // 以下為參數更改的旗標
            for (int i = 0; i < TotalParameterGroupNumber; i++)
            {
                // One change flag per parameter in each group, so the flag index is the
                // parameter's position within its group.
                parameterChangedFlags[i] = new BitArray(ParameterNumbers[i]);
            }

            // 以下為給設定值的初始值
            for (int i = 0; i < TotalParameterGroupNumber; i++)
            {
                // Setting values start as empty strings rather than null, so later code can
                // compare or print them without null checks. tempSettingValues gets the same shape
                // as settingValues.
                settingValues[i] = new string[ParameterNumbers[i]];
                tempSettingValues[i] = new string[ParameterNumbers[i]];
                for (int j = 0; j < ParameterNumbers[i]; j++)
                {
                    settingValues[i][j] = "";
                    tempSettingValues[i][j] = "";
                }
            }//宣告矩陣
            #region 各組地址
            //         = new Parameter(Y,X)

            TorqueParameters = new Parameter[][]{ // 轉矩環增益參數群
			    new Parameter[]{ // 標準
				    new Parameter(0,0), // 0100 PA00
				    new Parameter(0,4), // 0104 PA04
				    new Parameter(2,4), // 0304 PC04
				    new Parameter(2,5), // 0305 PC05
				    new Parameter(2,6), // 0306 PC06
				    new Parameter(2,7), // 0307 PC07
				    new Parameter(2,8), // 0308 PC08
				    new Parameter(2,9), // 0309 PC09
				    new Parameter(2,10), // 0310 PC10
				    new Parameter(2,11), // 0311 PC11
				    new Parameter(2,12), // 0312 PC12
				    new Parameter(2,24), // 0324 PC24
				    new Parameter(2,25), // 0325 PC25
				    new Parameter(2,26), // 0326 PC26
				    new Parameter(2,34) // 0334 PC34
			    },
			    new Parameter[]{
                    new Parameter(0,0), // 0100 PA00
				    new Parameter(0,4), // 0104 PA04
				    new Parameter(2,4), // 0304 PC04
                    new Parameter(2,5), // 0305 PC05
				    new Parameter(2,6), // 0306 PC06
				    new Parameter(2,7), // 0307 PC07
				    new Parameter(2,8), // 0308 PC08
				    new Parameter(2,9), // 0309 PC09
				    new Parameter(2,10), // 0310 PC10
				    new Parameter(2,11), // 0311 PC11
				    new Parameter(2,12), // 0312 PC12
				    new Parameter(2,24), // 0324 PC24
				    new Parameter(2,25), // 0325 PC25
				    new Parameter(2,26), // 0326 PC26
				    new Parameter(2,34) // 0334 PC34

			    }};
            VelocityParameters = new Parameter[] { // 速度環增益參數群
			    new Parameter(0,0), // 0100 PA00
			    new Parameter(0,4), // 0104 PA04
			    new Parameter(0,13), // 0113 PA13
			    new Parameter(1,17), // 0217 PB17
			    new Parameter(2,4), // 0304 PC04
			    new Parameter(2,5), // 0305 PC05
			    new Parameter(2,6), // 0306 PC06
			    new Parameter(2,7), // 0307 PC07
			    new Parameter(2,8), // 0308 PC08
			    new Parameter(2,9), // 0309 PC09
			    new Parameter(2,10), // 0310 PC10
			    new Parameter(2,11), // 0311 PC11
			    new Parameter(2,24), // 0324 PC24
			    new Parameter(2,25), // 0325 PC25
			    new Parameter(2,26), // 0326 PC26
			    new Parameter(2,34) // 0334 PC34
		    };

            // The second variant leaves out PA30 through PA37, so its length is 28 instead of 36.
            PositionParameters = new Parameter[][]{ // 位置參數群
			    new Parameter[] {
				    new Parameter(0,0), // 0100 PA00
				    new Parameter(0,3), // 0103 PA03
				    new Parameter(0,4), // 0104 PA04
				    new Parameter(0,5), // 0105 PA05
				    new Parameter(0,6), // 0106 PA06
				    new Parameter(0,12), // 0112 PA12
				    new Parameter(0,13), // 0113 PA13
				    new Parameter(0,14), // 0114 PA14
				    new Parameter(0,15), // 0115 PA15
				    new Parameter(0,16), // 0116 PA16
				    new Parameter(0,17), // 0117 PA17
				    new Parameter(0,18), // 0118 PA18
				    new Parameter(0,19), // 0119 PA19
				    new Parameter(0,20), // 0120 PA20
				    new Parameter(0,21), // 0121 PA21
				    new Parameter(0,22), // 0122 PA22
				    new Parameter(0,23), // 0123 PA23
				    new Parameter(0,24), // 0124 PA24
				    new Parameter(0,25), // 0125 PA25
				    new Parameter(0,26), // 0126 PA26
				    new Parameter(0,27), // 0127 PA27
				    new Parameter(0,28), // 0128 PA28
				    new Parameter(0,29), // 0129 PA29
				    new Parameter(0,30), // 0130 PA30
				    new Parameter(0,31), // 0131 PA31
				    new Parameter(0,32), // 0132 PA32
				    new Parameter(0,33), // 0133 PA33
				    new Parameter(0,34), // 0134 PA34
				    new Parameter(0,35), // 0135 PA35 (F)
				    new Parameter(0,36), // 0136 PA36
				    new Parameter(0,37), // 0137 PA37 (F)
				    new Parameter(0,38), // 0138 PA38
				    new Parameter(2,24), // 0324 PC24
				    new Parameter(2,31), // 0331 PC31
				    new Parameter(2,32), // 0332 PC32
				    new Parameter(2,33) // 0333 PC33
			    }
			    ,
			    new Parameter[]{
				    new Parameter(0,0), // 0100 PA00
				    new Parameter(0,3), // 0103 PA03
				    new Parameter(0,4), // 0104 PA04
				    new Parameter(0,5), // 0105 PA05
				    new Parameter(0,6), // 0106 PA06
				    new Parameter(0,12), // 0112 PA12
				    new Parameter(0,13), // 0113 PA13
				    new Parameter(0,14), // 0114 PA14
				    new Parameter(0,15), // 0115 PA15
				    new Parameter(0,16), // 0116 PA16
				    new Parameter(0,17), // 0117 PA17
				    new Parameter(0,18), // 0118 PA18
				    new Parameter(0,19), // 0119 PA19
				    new Parameter(0,20), // 0120 PA20
				    new Parameter(0,21), // 0121 PA21
				    new Parameter(0,22), // 0122 PA22
				    new Parameter(0,23), // 0123 PA23
				    new Parameter(0,24), // 0124 PA24
				    new Parameter(0,25), // 0125 PA25
				    new Parameter(0,26), // 0126 PA26
				    new Parameter(0,27), // 0127 PA27
				    new Parameter(0,28), // 0128 PA28
				    new Parameter(0,29), // 0129 PA29
				    new Parameter(0,38), // 0138 PA38
				    new Parameter(2,24), // 0324 PC24
				    new Parameter(2,31), // 0331 PC31
				    new Parameter(2,32), // 0332 PC32
				    new Parameter(2,33) // 0333 PC33
			    }};

            SuppressParameters = new Parameter[][] { // 抑制參數群
			    new Parameter[] { // 標準
				    new Parameter(1,0), // 0200 PB00
				    new Parameter(1,1), // 0201 PB01
				    new Parameter(1,2), // 0202 PB02
				    new Parameter(1,3), // 0203 PB03 (F)
				    new Parameter(1,18), // 0218 PB18 (F)
				    new Parameter(1,20), // 0220 PB20 (F)
				    new Parameter(1,21), // 0221 PB21 (F)
				    new Parameter(2,0), // 0300 PC00
				    new Parameter(2,1), // 0301 PC01
				    new Parameter(2,2), // 0302 PC02
				    new Parameter(3,16) // 0340 PD16 (F)
			    },
			    new Parameter[] {
				    new Parameter(1,0), // 0200 PB00
				    new Parameter(1,1), // 0201 PB01
				    new Parameter(1,2), // 0202 PB02
				    new Parameter(1,3), // 0203 PB03 (F)
				    new Parameter(1,18), // 0218 PB18 (F)
				    new Parameter(1,19), // 0219 PB19 (F)
				    new Parameter(1,20), // 0220 PB20 (F)
				    new Parameter(1,21), // 0221 PB21 (F)
				    new Parameter(1,22), // 0222 PB22 (F)
				    new Parameter(1,24), // 0224 PB24 (F)
				    new Parameter(1,25), // 0225 PB25 (F)
				    new Parameter(1,26), // 0226 PB26
				    new Parameter(1,27), // 0227 PB27 (F)
				    new Parameter(1,28), // 0228 PB28
				    new Parameter(1,29), // 0229 PB29 (F)
				    new Parameter(1,30), // 0230 PB30 (F)
				    new Parameter(1,31), // 0231 PB31 (F)
				    new Parameter(1,32), // 0232 PB32
				    new Parameter(1,33), // 0233 PB33
				    new Parameter(1,34), // 0234 PB34
				    new Parameter(1,35), // 0235 PB35 (F)
				    new Parameter(1,36), // 0236 PB36 (F)
				    new Parameter(1,37), // 0237 PB37 (F)
				    new Parameter(2,0), // 0300 PC00 (F)
				    new Parameter(2,1), // 0301 PC01 (F)
				    new Parameter(2,2), // 0302 PC02
				    new Parameter(3,16) // 0340 PD16 (F)
			    }};

            GainParameters = new Parameter[][] { // 增益切換參數地址
			    new Parameter[] { // 標準
				    new Parameter(0,1), // 0101 PA01
				    new Parameter(1,4), // 0204 PB04
				    new Parameter(1,6), // 0206 PB06
				    new Parameter(1,7), // 0207 PB07 (F)
				    new Parameter(1,8), // 0208 PB08
				    new Parameter(1,9), // 0209 PB09 (F)
				    new Parameter(1,10), // 0210 PB10
				    new Parameter(1,11), // 0211 PB11
				    new Parameter(1,12), // 0212 PB12 (F)
				    new Parameter(1,13), // 0213 PB13 (F)
				    new Parameter(1,14), // 0214 PB14 (F)
				    new Parameter(1,15), // 0215 PB15
				    new Parameter(1,16) // 0216 PB16 (F)
			    },
			    new Parameter[]{
				    new Parameter(0,1), // 0101 PA01
				    new Parameter(0,2), // 0102 PA02
				    new Parameter(1,4), // 0204 PB04
				    new Parameter(1,6), // 0206 PB06
				    new Parameter(1,7), // 0207 PB07 (F)
				    new Parameter(1,8), // 0208 PB08
				    new Parameter(1,9), // 0209 PB09 (F)
				    new Parameter(1,10), // 0210 PB10
				    new Parameter(1,11), // 0211 PB11
				    new Parameter(1,12), // 0212 PB12 (F)
				    new Parameter(1,13), // 0213 PB13 (F)
				    new Parameter(1,14), // 0214 PB14 (F)
				    new Parameter(1,15), // 0215 PB15
				    new Parameter(1,16), // 0216 PB16 (F)
				    new Parameter(1,23) // 0223 PB23 (F)
			    }};

            // The explicit sizes 23 and 30 must equal the number of initializers, otherwise the
            // code does not compile. The second variant adds PD20 through PD26.
            IOPinParameters = new Parameter[][] { // IO參數群
			    new Parameter[23] {
				    new Parameter(0,11), // 0000 PB11
				    new Parameter(2,15), // 0001 PC15
				    new Parameter(2,16), // 0173 PC16
				    new Parameter(3,0), // 0002 PD00
				    new Parameter(3,1), // 0003 PD01
				    new Parameter(3,2), // 0004 PD02
				    new Parameter(3,3), // 0005 PD03
				    new Parameter(3,4), // 0006 PD04
				    new Parameter(3,5), // 0007 PD05
				    new Parameter(3,6), // 0008 PD06
				    new Parameter(3,7), // 0009 PD07
				    new Parameter(3,8), // 0010 PD08
				    new Parameter(3,9), // 0011 PD09
				    new Parameter(3,10), // 0012 PD10
				    new Parameter(3,11), // 0013 PD11
				    new Parameter(3,12), // 0014 PD12
				    new Parameter(3,13), // 0015 PD13
				    new Parameter(3,14), // 0034 PD14
				    new Parameter(3,15), // 0057 PD15
				    new Parameter(3,16), // 0040 PD16
				    new Parameter(3,17), // 0074 PD17
				    new Parameter(3,18), // 0130 PD18
				    new Parameter(3,19) // 0131 PD19
			    },
			    new Parameter[30]{
				    new Parameter(0,11), // 0000 PB11
				    new Parameter(2,15), // 0001 PC15
				    new Parameter(2,16), // 0173 PC16
				    new Parameter(3,0), // 0002 PD00
				    new Parameter(3,1), // 0003 PD01
				    new Parameter(3,2), // 0004 PD02
				    new Parameter(3,3), // 0005 PD03
				    new Parameter(3,4), // 0006 PD04
				    new Parameter(3,5), // 0007 PD05
				    new Parameter(3,6), // 0008 PD06
				    new Parameter(3,7), // 0009 PD07
				    new Parameter(3,8), // 0010 PD08
				    new Parameter(3,9), // 0011 PD09
				    new Parameter(3,10), // 0012 PD10
				    new Parameter(3,11), // 0013 PD11
				    new Parameter(3,12), // 0014 PD12
				    new Parameter(3,13), // 0015 PD13
				    new Parameter(3,14), // 0034 PD14
				    new Parameter(3,15), // 0057 PD15
				    new Parameter(3,16), // 0040 PD16
				    new Parameter(3,17), // 0074 PD17
				    new Parameter(3,18), // 0130 PD18
				    new Parameter(3,19), // 0131 PD19
				    new Parameter(3,20), // 0132 PD20
				    new Parameter(3,21), // 0133 PD21
				    new Parameter(3,22), // 0134 PD22
				    new Parameter(3,23), // 0135 PD23
				    new Parameter(3,24), // 0136 PD24
				    new Parameter(3,25), // 0137 PD25
                    new Parameter(3,26) // 0138 PD26
			    }};


            // These four PC entries (PC19 to PC22) are the station number, baud rate,
            // communication format and the EEPROM-write-during-communication flag.
            CommunicationParameters = new Parameter[]{ // 通訊參數群
			    new Parameter(2,19), // 999 站號
                new Parameter(2,20), // 777 鮑率
                new Parameter(2,21), // 178 通訊格式
                new Parameter(2,22) // 999 通訊時允許寫入EEPROM
            };

            MonitorParameters = new Parameter[]{ // 監視
			    new Parameter(2,13), // 0313 PC13
			    new Parameter(2,23), // 0323 PC23
			    new Parameter(2,27), // 0327 PC27
			    new Parameter(2,28), // 0328 PC28
			    new Parameter(2,29), // 0329 PC29
			    new Parameter(2,30) // 0330 PC30
		    };

            OtherParameters = new Parameter[][] { // 其它群參數
			    new Parameter[] { // 標準
				    new Parameter(0,39), // 0139 PA39
				    new Parameter(0,41), // 0141 PA41 (F)
				    new Parameter(1,5), // 0205 PB05 (F)
				    new Parameter(1,13), // 0213 PB13 
				    new Parameter(2,14), // 0314 PC14 (F)
				    new Parameter(2,17), // 0317 PC17 (F)
				    new Parameter(2,18), // 0318 PC18 (F)
				    new Parameter(3,19) // 0331 PD19
			    },
			    new Parameter[]{
				    new Parameter(0,39), // 0139 PA39
				    new Parameter(0,41), // 0141 PA41
				    new Parameter(1,5), // 0205 PB05 (F)
				    new Parameter(1,13), // 0213 PB13 
				    new Parameter(2,17), // 0317 PC17 (F)
				    new Parameter(2,18), // 0318 PC18 (F)
				    new Parameter(3,19) // 0331 PD19
			    }};

            AutoNotchParameters = new Parameter[]{ // 自動Notch參數群
			    new Parameter(1,0),
			    new Parameter(1,1),
			    new Parameter(1,2),
			    new Parameter(1,7),
			    new Parameter(1,20),
			    new Parameter(1,21),
			    new Parameter(1,24),
			    new Parameter(1,25),
			    new Parameter(1,26)
		    };

            CloseLoopParameters = new Parameter[]{ // 全閉環
                new Parameter(0,0), // PA00
                new Parameter(0,1), // PA01
			    new Parameter(0,2), // PA02
			    new Parameter(0,12), // PA12
			    new Parameter(0,24), // PA24
			    new Parameter(0,25), // PA25
			    new Parameter(0,26)  // PA26			
		    };

            GantryParameters = new Parameter[]{ // 龍門同動參數
			    new Parameter(0,2), // PA02
			    new Parameter(0,5), // PA05
			    new Parameter(0,12), // PA12
			    new Parameter(0,13), // PA13
			    new Parameter(0,23), // PA23
			    new Parameter(0,24), // PA24
			    new Parameter(0,25) // PA25
		    };

            #endregion

            #region 給印表機的資訊

            // 設定元件與對映檔方法的連動方法
            printDialog1.Document = PrintDocument;        // 印製時執行列印函數
            // Both dialogs share one PrintDocument, so preview and print run the same BeginPrint,
            // PrintPage and EndPrint handlers.
            printPreviewDialog1.Document = PrintDocument; // 預覽時執行列印函數

            /*----------註冊列印函數-----------*/
            if (registerEvents)
            {
                // When registerEvents is false, printing, panel visibility and parameter-change
                // handlers are never attached, so the form can be built without the editing and
                // printing behaviour.
                PrintDocument.BeginPrint += new PrintEventHandler(PrintDocument_BeginPrint);
                PrintDocument.PrintPage += new PrintPageEventHandler(PrintDocument_PrintPage);
                PrintDocument.EndPrint += new PrintEventHandler(PrintDocument_EndPrint);
            }

            #endregion
            // titleName keeps the design-time title so that later text can be combined with it.
            parameterCommunicationDelegate = ParameterCommunication;
            // 取得原有程式名稱準備拿去做合併
            titleName = this.Text;

            #region 建立文字方塊
            // ※※※※※※放大文字方塊：預設不顯示※※※※※※
            // 面板
            settingValuePanel = new Panel();
            // The enlarged-value panel is hidden at first and is a child of excelTable1, so its
            // position is relative to the table rather than the form.
            settingValuePanel.Visible = false;
            settingValuePanel.BackColor = Color.White;  //BackColor用以區別panel與textBox之色差
            if (registerEvents)
            {
                settingValuePanel.VisibleChanged += new EventHandler(settingValuePanel_VisibleChanged);
            }

            excelTable1.Controls.Add(settingValuePanel);

            // 文字方塊
            settingValueTextBox = new SetValueTextBox(this);
            // The text box width is copied once from the panel. Resizing the panel later does not
            // update it apart from what the Left|Right anchor provides.
            settingValueTextBox.Width = settingValuePanel.Width;        // warning: 當panel改大小，這裡也要改!
            settingValueTextBox.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            settingValueTextBox.BackColor = Color.White;
            // DoubleClick is attached even when registerEvents is false, unlike ParameterChanged.
            settingValueTextBox.DoubleClick += new EventHandler(settingValueTextBox_DoubleClick);
            if (registerEvents)
            {
                settingValueTextBox.ParameterChanged += new EventHandler(settingValueTextBox_ParameterChanged);
            }
            settingValuePanel.Controls.Add(settingValueTextBox);
            #endregion

            #region 小幫手
            smallHelper = new SDAControl.MessagePanel();
            smallHelper.Text = "小幫手";
            smallHelper.Font = new Font("Arial", 10.0F, FontStyle.Bold);
            smallHelper.MessageFont = new System.Drawing.Font("Courier New", 9.75F, FontStyle.Bold);
            smallHelper.Visible = false;

            // The helper panel is added to the form and brought to the front so it draws above the
            // other controls when shown.
            this.Controls.Add(smallHelper);
            smallHelper.BringToFront();
            #endregion

            #region 右方彈出面板
            // tabControl1 is removed from the form before PopManager takes it, so it is hosted
            // only by the pop-out panel and not also by the form.
            this.Controls.Remove(tabControl1);
            PopManager.PopManagerInformation popManagerInfomation = new PopManager.PopManagerInformation(this, tabControl1);
            popManagerInfomation.Text = "訊息視窗";
            popManagerInfomation.Image = GalvoNor.Properties.Resources.EditTableHS;
            popManager = new PopManager(popManagerInfomation);
            // ZorderControl 0 and ZorderPopPanel 1 set the stacking order of the managed control
            // and its pop panel.
            popManager.ZorderControl = 0;
            popManager.ZorderPopPanel = 1;
            #endregion

        }
        private void PrintDocument_BeginPrint(object sender, PrintEventArgs e)
        {
            // Each print job restarts at page 1 and the first parameter, so a preview followed by
            // a print does not continue from where the previous run stopped.
            currentPrintPageNumber = 1;
            currentPrintParameterIndex = 0;
        }
    }
}
