/*
 * Builds and drives a servo settings dialog with four collapsible left-hand menus. They cover
 * speed/time tables, general parameters, homing and a 64-entry PR path table, and each menu
 * switches a header-less tab control. Edits are kept in in-memory tables: tb_speedwrite_Text holds
 * the 48 acceleration, delay and speed values, and PR64WriteData holds two 8-character strings per
 * PR entry. Combo boxes are rebuilt from those tables whenever a page is opened, so they show
 * values edited elsewhere. Picking a PR button loads that entry into the type controls. When the
 * shared type caption changes, the controls are saved back into the entry's slot and its button
 * caption and icon are updated.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;


namespace GalvoNor.FunctionDlg
{
    #region Class PrMode

    /// <summary>
    /// 运行设置及通用参数设置对话框类
    /// </summary>
    internal partial class PrMode : FunctionForm
    {
        /// <summary>
        /// Its read-complete, write-complete and communication-error events are wired to this
        /// form's handlers in the constructor.
        /// </summary>
        private ServoParameterHandler servoParameterHandler = new ServoParameterHandler();
        private StringBuilder sb = new StringBuilder(256);
        private string parameterFileName = "";
        /// <summary>
        /// The three collapsible groups (acceleration, delay, speed) built in tabMainPanelInitial;
        /// each Tag is the int group index that btn_MainSpeedSet_Click matches on.
        /// </summary>
        private Panel[] panelArray = new Panel[3];
        /// <summary>
        /// The 48 value boxes, indexed as 16 * group + row, so group 1 row 3 (DLY04) is entry 19.
        /// </summary>
        private TextBox[] tb_speedwrite = new TextBox[3 * 16];

        /// <summary>
        /// Slots 1 to 62 are filled in the constructor for PR#02 to PR#63; PR#01 is the designer
        /// button btn_PR01, so slots 0 and 63 stay null.
        /// </summary>
        private Button[] btn_PR = new Button[64];
        /// <summary>
        /// Caption of btn_typemode for the PR entry whose data currently fills the type controls;
        /// characters 3 and 4 are its two-digit PR number.
        /// </summary>
        private string curPRi_btnText = "PR#01TYPE路徑型式";

        /// <summary>
        /// Row 0 holds the write data and row 1 the big data for each of the 64 PR slots; slot n-1
        /// belongs to PR#nn, and every entry starts as "00000000".
        /// </summary>
        public string[][] PR64WriteData = new string[2][] { new string[64], new string[64] };

        /// <summary>
        /// 48 values in three runs of 16, each run rising in steps of 2.
        /// </summary>
        short[] WLoad1_speed = { 0x60, 0x62, 0x64, 0x66, 0x68, 0x6A, 0x6C, 0x6E, 0x70, 0x72, 0x74, 0x76, 0x78, 0x7A, 0x7C, 0x7E, 
                                 0x80, 0x82, 0x84, 0x86, 0x88, 0x8A, 0x8C, 0x8E, 0x90, 0x92, 0x94, 0x96, 0x98, 0x9A, 0x9C, 0x9E, 
                                 0x40, 0x42, 0x44, 0x46, 0x48, 0x4A, 0x4C, 0x4E, 0x50, 0x52, 0x54, 0x56, 0x58, 0x5A, 0x5C, 0x5E,};   
        /// <summary>
        /// Current acceleration (row 0), delay (row 1) and speed (row 2) values, 16 per row; these
        /// start as defaults and are overwritten from the text boxes by Speedtime_Control2Matrix.
        /// </summary>
        private string[][] tb_speedwrite_Text = new string[3][]
        {
            new string[] { "200","200","300","500","600","800","900","1000","1200","1400","1600","2000","2500","3000","4000","5000" },
            new string[] { "0","100","200","300","500","600","800","1000","1200","1500","2000","2300","2500","3000","4000","5000" },
            new string[] { "50","10","200","300","500","800","1000","1200","1500","1800","2000","2200","2400","2700","3000","3000" }
        };

        /// <summary>
        /// Rows 0 and 1 pair seven addresses with their 8-hex-digit values by position; rows 2 and
        /// 3 do the same for five more. Any change must keep each address row and value row the
        /// same length.
        /// </summary>
        public string[][] HomeAndParameter_WriteData = new string[4][] 
        { 
            new string[] { "0x030A", "0x030C", "0x08AA", "0x08AC", "0x08A0", "0x08A4", "0x08A6" }, 
            new string[] { "00000001", "00000001", "7FFFFFFF", "80000001", "00000000", "00000000", "00000000" }, 
            new string[] { "0x0306", "0x030E", "0x0310", "0x0700", "0x0702" }, 
            new string[] { "00000000", "00000064", "00000014", "00000000", "00000000" } 
        };
        /// <summary>
        /// Texts for the X digit of the homing mode; an item's index matches the digit value up to
        /// 9, and index 10 is A.
        /// </summary>
        private string[] str_homePA04_X = new string[] { "x=0:正轉方向原點復歸LSP當作復歸原點", "x=1:反轉方向原點復歸LSN當作復歸原點", "x=2:正轉方向原點復歸ORGP:OFF=>ON做為復歸原點"
                                                        ,"x=3: 反轉方向原點復歸ORGP:OFF=>ON做為復歸原點", "x=4: 正轉直接尋找z脈波做為復歸原點", "x=5: 反轉直接尋找z脈波做為復歸原點"
                                                        ,"x=6: 正轉方向原點復歸ORGP:ON=>OFF做為復歸原點", "x=7: 反轉方向原點復歸ORGP:ON=>OFF做為復歸原點", "x=8: 直接定義原點以目前位置當作原點"
                                                        ,"x=9: 正轉方向在符合馬達扭力條件下做為復歸原點", "x=A: 反轉方向在符合馬達扭力條件下做為復歸原點" };
        private string[] str_homePA04_Y = new string[] { "y=0 : 返回找Z", "y=1 : 不返回找Z(往前找Z)", "y=2 : 一律不找Z" };
        private string[] str_homePA04_Z = new string[] { "遭遇極限時:z=0:顯示錯誤", "遭遇極限時:z=1:方向反轉" };
        /// <summary>
        /// Number of type8 parameter numbers per group, indexed by the group combo's selection;
        /// cb_type8_group_SelectedIndexChanged can change entries at run time.
        /// </summary>
        private int[] GroupNumber = new int[] { 50, 59, 99, 40, 99, 99, 99 };
        private int[] PR64_DATA = new int[] { 0, 1 };


        private ParameterListForm paraForm = new ParameterListForm();

        /// <summary>
        /// Constructor for PrMode Class
        /// </summary>
        public PrMode()
            : base("PrMode")
        {
            InitializeComponent();
            // These four arrays are parallel: index i ties a left menu button to its submenu
            // panel, its tab page and the control that takes focus.
            btn_Left = new Button[4] { btn_SpeedSet, btn_OtherParaSet, btn_homeSet, btn_Pr64 };
            panel_Left = new Panel[4] { panel3, panel2, panel1, panel4 };
            tabpage_MainPanel = new TabPage[4] { tab_SpeedTimeSet, tabPage1, tabPage2, tabMainPage3 };
            panelfocus = new Panel[4] { panel_48pen, panel_Parameter, panel_Home, panel6 };
            // FlatButtons with a fixed 1-pixel item height hides the tab headers, so pages change
            // only through SelectedTab set in code.
            tab_MainPanel.Appearance = TabAppearance.FlatButtons;
            tab_MainPanel.SizeMode = TabSizeMode.Fixed;
            tab_MainPanel.ItemSize = new Size(0, 1);
            tab_MainPanel.DrawMode = TabDrawMode.OwnerDrawFixed;

            for (int i = 0; i < 2; i++)
            {
                for (int j = 0; j < 64; j++)
                {
                    PR64WriteData[i][j] = "00000000";
                }
            }

            // Builds PR#02 to PR#63 under the designer's btn_PR01. The caption "[PR#nn] T:0" has
            // its number at characters 4 and 5, which btnPRi_showTabPR64_Click reads. Its first 10
            // characters form the prefix that Remember_PR64WriteData_btnTextChanged keeps.
            for (int i = 1; i < 63; ++i)
            {
                btn_PR[i] = new WinformLx.UserControls.MyButton();
                panel4.Controls.Add(btn_PR[i]);
                // Row i sits i button heights down, so with a 25-pixel button PR#03 (i = 2) has
                // Top 49.
                btn_PR[i].Location = new Point(2, -1 + btn_PR01.Height * i);
                btn_PR[i].Name = "btn_PR01";
                btn_PR[i].Size = btn_PR01.Size;
                btn_PR[i].TabIndex = 13 + i;
                btn_PR[i].Tag = -1;
                btn_PR[i].Text = "[PR#" + (i + 1).ToString().PadLeft(2, '0') + "] T:0";
                btn_PR[i].TextAlign = ContentAlignment.MiddleLeft;
                btn_PR[i].UseVisualStyleBackColor = true;
                btn_PR[i].Click += new EventHandler(btnPRi_showTabPR64_Click);
                btn_PR[i].ImageList = imageList1;
                btn_PR[i].ImageAlign = ContentAlignment.MiddleRight;
            }

            // All submenus start collapsed, so each menu button is moved up by the heights of the
            // hidden panels above it. btn_Left_Click later restacks them with the same order.
            panel1.Visible = panel2.Visible = panel3.Visible = panel4.Visible = false;
            btn_OtherParaSet.Top -= panel1.Height;
            btn_SpeedSet.Top -= panel1.Height + panel2.Height;
            btn_Pr64.Top -= panel1.Height + panel2.Height + panel3.Height;

            // tabMainPanelInitial must run before Initial_add16penACC, because the combos are
            // labelled from the speed table that the text boxes also read. It must also run before
            // OnLoad, which shifts all 48 text boxes.
            tabMainPanelInitial();
            Initial_add16penACC();
            Initial_other();

            cb_typechoose.SelectedIndex = 0;
            cb_type8_group.SelectedIndex = 0;
            cb_type8_dest.SelectedIndex = 0;
            cb_type8_group_panelADD.SelectedIndex = 0;
            cb8_bigdata.SelectedIndex = 0;
            tab_MainPanel.SelectedIndex = 2;

            //JetForSDP2, 沒有Tool Magazine
            if (GlobalVariable.ServoType == ServoTypes.JetForSDP2 || GlobalVariable.ServoType == ServoTypes.JetForRTEX)
            {
                btn_toolmagazine.Visible = RadbtnA_opt4_2.Visible = false;
            }

            // Event handlers are attached last, after every control they may touch has been built.
            servoParameterHandler.ParameterReadComplete += new EventHandler(servoParameterHandler_ParameterReadComplete);
            servoParameterHandler.ParameterWriteComplete += new EventHandler(servoParameterHandler_ParameterWriteComplete);
            servoParameterHandler.ParameterCommunicationError += new EventHandler(servoParameterHandler_ParameterCommunicationError);

        }


        /// <param name="e">事件对象</param>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            Font f;
            // Only "Small" and "Big" adjust the layout; any other font setting keeps the designer
            // sizes.
            switch (GalvoNor.Properties.Settings.Default.CurrentFont)
            {
                case "Small":
                    f = new Font(("Arial"), 8F, FontStyle.Bold);
                    btn_accelerateTime.Font = btn_delayTime.Font = btn_interSpeedSet.Font = button35.Font = button36.Font = button37.Font = button38.Font = button25.Font = button26.Font = button27.Font = btn_division.Font = btn_typemode.Font = btn_SpeedSet.Font = btn_OtherParaSet.Font = btn_homeSet.Font = btn_Pr64.Font = f;

                    f = new Font(("Arial"), 8F);
                    btn_PR01.Font = f;
                    // Relies on all 48 boxes having been created by tabMainPanelInitial in the
                    // constructor.
                    for (int i = 0; i < tb_speedwrite.Length; i++)
                    {
                        tb_speedwrite[i].Left -= 12;
                    }
                    splitContainer1.SplitterDistance += 2;

                    but_READ1_speedtime.Height = but_WRITE1_speedtime.Height = but_READ2_Parameter.Height = but_WRITE2_Parameter.Height = but_READ3_Home.Height = but_WRITE3_Home.Height = but_READ1_speedtime.Height + 1;
                    btn_division.Height += 2;
                    panel10.Left -= 15; panel10.Width += 15;
                    btn_PR01.Height += 1;
                    // The generated PR buttons copy btn_PR01's new height, but their Top values
                    // stay as set in the constructor.
                    for (int i = 1; i < 63; ++i)
                    {
                        btn_PR[i].Height = btn_PR01.Height;
                    }

                    // Only direct children of the form are visited here; containers are handed to
                    // underpanel2, and other control types keep their fonts.
                    for (int i = 0; i < this.Controls.Count; ++i)
                    {
                        Control c = this.Controls[i];
                        if (c is ComboBox || c is RadioButton)
                        {
                            c.Font = new Font("Arial", 8f);
                        }
                        else if (c is Panel || c is SplitContainer || c is TabControl || c is TabPage)
                        {
                            underpanel2(c);
                        }
                    }
                    break;

                case "Big":
                    for (int i = 0; i < tb_speedwrite.Length; i++)
                    {
                        tb_speedwrite[i].Left += 15;
                        tb_speedwrite[i].Font = new Font("Arial", 11F);
                    }
                    btn_PR01.Font = new Font("Arial", 12F);
                    break;
            }
            ((MainForm)GlobalVariable.MainForm).AddAsyncCommunication(this, new MainForm.StartCommunicationDelegate(ReadCurrentPrPATH), new MainForm.EndCommunicationDelegate(UpdateCurrentPrPATH));
        }

        /// <summary>
        /// 初始化选项卡的1-48， 初始化48个label
        /// </summary>
        private void tabMainPanelInitial()
        {
            // Order matters: index i of btn_MainSpeedSet is group i of panelArray, tb_speedwrite
            // and tb_speedwrite_Text.
            btn_MainSpeedSet = new Button[3] { btn_accelerateTime, btn_delayTime, btn_interSpeedSet };
            Label[] lab = new Label[16];
            string[][] setspeed_text = new string[3][]
            { 
                new string[6]{"POA","                   ","PF","49","ms","(1~65500)"}, 
                new string[6]{"DLY","                  ","PF","65","ms","(0~32767)"}, 
                new string[6]{"POV","                  ","PF","33","r/min","(1~6000)"}
            };
            // Each group panel is 19 * 16 = 304 pixels high: 16 label rows of 17 pixels plus a
            // 1-pixel gap.
            for (int i = 0; i < 3; i++)
            {
                btn_MainSpeedSet[i].Top = 19 * 16 * i + btn_MainSpeedSet[i].Height * i;

                panelArray[i] = new Panel();
                panelArray[i].Tag = i;
                panel_48pen.Controls.Add(panelArray[i]);
                panelArray[i].Width = btn_accelerateTime.Width;
                panelArray[i].Height = 19 * 16;
                panelArray[i].Top = btn_MainSpeedSet[i].Bottom;
                panelArray[i].Left = btn_accelerateTime.Left;
                panelArray[i].Tag = i;
                for (int j = 0; j != lab.Length; ++j)
                {
                    lab[j] = new Label();
                    tb_speedwrite[16 * i + j] = new TextBox();
                    panelArray[i].Controls.Add(lab[j]);
                    lab[j].Width = btn_accelerateTime.Width - 3;
                    // Builds each row caption from prefix, row number and register number. For
                    // example, group 0 row 0 yields POA01 with PF49, ms and (1~65500), and group 2
                    // row 15 yields POV16 with PF48.
                    lab[j].Text = setspeed_text[i][0] + (j + 1).ToString().PadLeft(2, '0') + setspeed_text[i][1] + setspeed_text[i][2] + (Convert.ToInt16(setspeed_text[i][3]) + j) + "    " + setspeed_text[i][4] + "    " + setspeed_text[i][5];
                    lab[j].Height = 19 - 2;
                    lab[j].BorderStyle = BorderStyle.FixedSingle;
                    lab[j].Top = (lab[j].Height + 1) * j;
                    lab[j].Left = btn_accelerateTime.Left;
                    // The text box is a child of its label, so Speedtime_Control2Matrix finds it
                    // as the label's first control.
                    lab[j].Controls.Add(tb_speedwrite[16 * i + j]);
                    tb_speedwrite[16 * i + j].Text = tb_speedwrite_Text[i][j];
                    tb_speedwrite[16 * i + j].ForeColor = Color.Red;
                    tb_speedwrite[16 * i + j].Left = 50;
                    tb_speedwrite[16 * i + j].Width = 50;
                    tb_speedwrite[16 * i + j].MaxLength = 5;
                    // The group index is stored as a string here, unlike the panel's int Tag.
                    tb_speedwrite[16 * i + j].Tag = i.ToString();
                    tb_speedwrite[16 * i + j].TextChanged += new EventHandler(ColorChange_TextChanged);
                    tb_speedwrite[16 * i + j].KeyPress += new KeyPressEventHandler(KeyPress);
                    tb_speedwrite[16 * i + j].Validating += new System.ComponentModel.CancelEventHandler(tb_Validating);

                }
                panelArray[i].Visible = false;
            }
            // Overrides the tops computed in the loop: with all groups collapsed, the three group
            // buttons stack with 2-pixel gaps.
            btn_delayTime.Top = btn_accelerateTime.Bottom + 2;
            btn_interSpeedSet.Top = btn_delayTime.Bottom + 2;
        }

        /// <summary>
        /// 初始化16段ACC, DEC, DLY等combobox
        /// </summary>
        private void Initial_add16penACC()
        {
            ComboBox[] combo_add16 = new ComboBox[] { cb1_16PenACC, cb1_16PenDEC, cb2_16PenACC, cb2_16PenDEC, cbA_16PenACC, cbA_16PenDEC, cb_PL_ACC, cb_NL_ACC, cb_SPL_ACC, cb_SNL_ACC, cb_OVF_ACC, cb_STP_ACC, cb_Home_ACC, cb_Home_DEC };
            ComboBox[] combo_add16DLY = new ComboBox[] { cb1_16PenDLY, cb2_16PenDLY, cb7_16PenDLY, cb8_16PenDLY, cbA_16PenDLY, cb_Home_DLY };
            ComboBox[] combo_add16SPD = new ComboBox[] { cb2_16PenSPD, cbA_16PenSPD };
            for (int i = 0; i < combo_add16.Length; ++i)
            {
                combo_add16[i].Items.Clear();
                for (int j = 0; j < 16; ++j)
                {
                    // Each item shows the live table value, e.g. row 2 gives "POA03: 300 (PF51)"
                    // with the default table.
                    combo_add16[i].Items.Add("POA" + (j + 1).ToString().PadLeft(2, '0') + ": " + tb_speedwrite_Text[0][j] + " (PF" + (49 + j).ToString() + ")");
                }
                combo_add16[i].SelectedIndex = 0;
            }
            for (int i = 0; i < combo_add16DLY.Length; ++i)
            {
                combo_add16DLY[i].Items.Clear();
                for (int j = 0; j < 16; ++j)
                {
                    combo_add16DLY[i].Items.Add("DLY" + (j + 1).ToString().PadLeft(2, '0') + ": " + tb_speedwrite_Text[1][j] + " (PF" + (65 + j).ToString() + ")");
                }
                combo_add16DLY[i].SelectedIndex = 0;
            }
            for (int i = 0; i < combo_add16SPD.Length; ++i)
            {
                combo_add16SPD[i].Items.Clear();
                for (int j = 0; j < 16; ++j)
                {
                    combo_add16SPD[i].Items.Add("SPD" + (j + 1).ToString().PadLeft(2, '0') + ": " + tb_speedwrite_Text[2][j] + " (PF" + (33 + j).ToString() + ")");
                }
                combo_add16SPD[i].SelectedIndex = 0;
            }
        }
        /// <summary>
        /// 根据mainpanel当前活动的index选择显示分类: index1对应每个panel的索引
        /// </summary>
        /// <param name="index1"></param>
        private void Initial_add16penACC(int index1)
        {
            // The outer index is the page number minus one: limit alarms for page 1, homing for
            // page 2 and PR path types for page 3. Empty rows mean that page has no delay or speed
            // combos.
            ComboBox[][] combo_add16 = new ComboBox[][]
            {
                new ComboBox[] { cb_PL_ACC, cb_NL_ACC, cb_SPL_ACC, cb_SNL_ACC, cb_OVF_ACC, cb_STP_ACC }, 
                new ComboBox[] { cb_Home_ACC,cb_Home_DEC }, 
                new ComboBox[] { cb1_16PenACC, cb1_16PenDEC, cb2_16PenACC, cb2_16PenDEC, cbA_16PenACC, cbA_16PenDEC } 
            };
            ComboBox[][] combo_add16DLY = new ComboBox[][]
            {
                new ComboBox[]{},
                new ComboBox[] { cb_Home_DLY },
                new ComboBox[] { cb1_16PenDLY, cb2_16PenDLY, cb7_16PenDLY, cb8_16PenDLY, cbA_16PenDLY }
            };
            ComboBox[][] combo_add16SPD = new ComboBox[][] 
            {
                new ComboBox[]{},
                new ComboBox[]{},
                new ComboBox[] { cb2_16PenSPD, cbA_16PenSPD }
            };
            // Page 0 (the speed table) and out-of-range values leave every combo untouched.
            index1 = index1 - 1;
            if (index1 >= 0 && index1 < 3)
            {
                for (int i = 0; i < combo_add16[index1].Length; ++i)
                {
                    // Clearing and refilling resets each combo to its first item. Callers that
                    // need a stored selection must set it afterwards, as btnPRi_showTabPR64_Click
                    // does with PR64_Matrix2Control.
                    combo_add16[index1][i].Items.Clear();
                    for (int j = 0; j < 16; ++j)
                    {
                        combo_add16[index1][i].Items.Add("POA" + (j + 1).ToString().PadLeft(2, '0') + ": " + tb_speedwrite_Text[0][j] + " (PF" + (49 + j).ToString() + ")");
                    }
                    combo_add16[index1][i].SelectedIndex = 0;
                }
                for (int i = 0; i < combo_add16DLY[index1].Length; ++i)
                {
                    combo_add16DLY[index1][i].Items.Clear();
                    for (int j = 0; j < 16; ++j)
                    {
                        combo_add16DLY[index1][i].Items.Add("DLY" + (j + 1).ToString().PadLeft(2, '0') + ": " + tb_speedwrite_Text[1][j] + " (PF" + (65 + j).ToString() + ")");
                    }
                    combo_add16DLY[index1][i].SelectedIndex = 0;
                }
                for (int i = 0; i < combo_add16SPD[index1].Length; ++i)
                {
                    combo_add16SPD[index1][i].Items.Clear();
                    for (int j = 0; j < 16; ++j)
                    {
                        combo_add16SPD[index1][i].Items.Add("SPD" + (j + 1).ToString().PadLeft(2, '0') + ": " + tb_speedwrite_Text[2][j] + " (PF" + (33 + j).ToString() + ")");
                    }
                    combo_add16SPD[index1][i].SelectedIndex = 0;
                }

            }
        }

        /// <summary>
        /// 参数 Normally 中的初始化， 其他设置界面都可按照此函数初始化
        /// </summary>
        private void Initial_other()
        {
            //type7 项目
            //type8、A的number项目
            cb_Home_PRi.Items.Add("0");
            // Both lists end with 65 items: index 0 is "Stop" or "0", indices 1 to 63 are PR#01 to
            // PR#63, and index 64 is PR#0.
            cb7_bigdata.Items.Add("Stop");
            for (int i = 1; i <= 63; ++i)
            {
                cb7_bigdata.Items.Add("PR#" + i.ToString().PadLeft(2, '0'));
                cb_Home_PRi.Items.Add("PR#" + i.ToString().PadLeft(2, '0'));
            }
            cb7_bigdata.Items.Add("PR#0");
            cb_Home_PRi.Items.Add("PR#0");
            cb7_bigdata.SelectedIndex = 0;
            cb_Home_PRi.SelectedIndex = 0;

            for (int i = 1; i <= GroupNumber[0]; ++i)    //初始化 type8 group0        
            {
                cb_type8_number.Items.Add(i.ToString().PadLeft(2, '0'));
                cb_type8_number_panelADD.Items.Add(i.ToString().PadLeft(2, '0'));
            }
            // These four texts follow 01 to 50, so they sit at indices 50 to 53 of the list.
            cb_type8_number.Items.Add("39");
            cb_type8_number.Items.Add("40");
            cb_type8_number.Items.Add("42");
            cb_type8_number.Items.Add("43");
            cb_type8_number.SelectedIndex = 0;
            cb_type8_number_panelADD.Items.Add("39");
            cb_type8_number_panelADD.Items.Add("40");
            cb_type8_number_panelADD.Items.Add("42");
            cb_type8_number_panelADD.Items.Add("43");
            cb_type8_number_panelADD.SelectedIndex = 0;
            ComboBox[] cb_type9 = new ComboBox[] { cb_EV1_ON, cb_EV2_ON, cb_EV3_ON, cb_EV4_ON, cb_EV1_OFF, cb_EV2_OFF, cb_EV3_OFF, cb_EV4_OFF };
            // Each event combo gets "無" at index 0, then PR#51 to PR#63, so index k from 1 to 13
            // names PR#(50 + k).
            for (int i = 0; i < cb_type9.Length; ++i)
            {
                cb_type9[i].Items.Clear();
                cb_type9[i].Items.Add("無");
                for (int j = 51; j <= 63; ++j)
                {
                    cb_type9[i].Items.Add("PR#" + j.ToString().PadLeft(2, '0'));
                }
                cb_type9[i].SelectedIndex = 0;
            }

            cb_homePA04_X.Items.AddRange(str_homePA04_X);
            cb_homePA04_Y.Items.AddRange(str_homePA04_Y);
            cb_homePA04_Z.Items.AddRange(str_homePA04_Z);
            cb_homePA04_X.SelectedIndex = cb_homePA04_Y.SelectedIndex = cb_homePA04_Z.SelectedIndex = 0;
        }

        private void btn_MainSpeedSet_Click(object sender, EventArgs e)
        {
            // If the sender matches no group button, group 0 is used.
            int btni = 0;
            for (int i = 0; i < btn_MainSpeedSet.Length; ++i)
            {
                if (btn_MainSpeedSet[i] == sender)
                {
                    btni = i;
                }
            }

            for (int i = 0; i < panel_48pen.Controls.Count; ++i)
            {
                Control c = panel_48pen.Controls[i];
                // The (int) cast expects every Panel child of panel_48pen to carry an int Tag, as
                // the panels made in tabMainPanelInitial do.
                if (c is Panel && (int)c.Tag == btni)
                {
                    c.Visible = !c.Visible;
                }
            }
            // Restacks the groups: each button starts 2 pixels below the previous button, plus the
            // previous panel's height if shown. With group 0 open, btn_delayTime.Top is
            // btn_accelerateTime.Bottom + 304 + 2.
            for (int i = 1; i < 3; ++i)
            {
                btn_MainSpeedSet[i].Top = btn_MainSpeedSet[i - 1].Bottom + Convert.ToInt16(panelArray[i - 1].Visible) * panelArray[i - 1].Height + 2;
            }
            for (int i = 0; i < 3; ++i)
            {
                panelArray[i].Top = btn_MainSpeedSet[i].Bottom;
            }
        }

        private void panel_48pen_Leave(object sender, EventArgs e)
        {
            // Copies the edited values into the table when focus leaves the speed page, so later
            // combo rebuilds show them.
            Speedtime_Control2Matrix();
        }

        /// <summary>
        /// 將Control的加減速時間寫回Matrix裡
        /// </summary>
        private void Speedtime_Control2Matrix()
        {
            int index = -1;
            // The running index depends on Controls order matching creation order: groups
            // ascending and rows ascending within each. The 20th label (index 19) is written to
            // row 19 / 16 = 1, column 19 % 16 = 3.
            for (int i = 0; i < panel_48pen.Controls.Count; ++i)
            {
                Control panelcontrol = panel_48pen.Controls[i];
                if (panelcontrol is Panel)
                {
                    for (int j = 0; j < panelcontrol.Controls.Count; ++j)
                    {
                        Control control = panelcontrol.Controls[j];
                        if (control is Label)
                        {
                            ++index;
                            Control textbox = control.Controls[0];
                            tb_speedwrite_Text[index / 16][index % 16] = textbox.Text;
                        }
                    }
                }
            }
        }

        private void btn_Left_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < btn_Left.Length; i++)
            {
                if (btn_Left[i] == sender)
                {
                    // The combos are rebuilt before the matrix values are loaded, so the load can
                    // set selections on freshly filled lists.
                    Initial_add16penACC(i);
                    if (i == 1)
                    {
                        Parameter_Matrix2Control();
                    }
                    else if (i == 2)
                    {
                        Home_Matrix2Control();
                    }
                    else if (i == 3)
                    {
                        PR64_Matrix2Control("1");
                    }
                    // The clicked submenu toggles, but any other open submenu stays open.
                    panel_Left[i].Visible = !panel_Left[i].Visible;
                    tab_MainPanel.SelectedTab = tabpage_MainPanel[i];
                    panelfocus[i].Focus();
                }
            }
            // Restacks top to bottom as homeSet, panel1, OtherParaSet, panel2, SpeedSet, panel3,
            // Pr64, panel4. A visible panel sits under the button above it, and each button drops
            // by that panel's height; a hidden panel just gets Top 0.
            panel1.Top = Convert.ToInt16(panel1.Visible) * btn_homeSet.Bottom;
            btn_OtherParaSet.Top = btn_homeSet.Bottom + Convert.ToInt16(panel1.Visible) * panel1.Height;
            panel2.Top = Convert.ToInt16(panel2.Visible) * btn_OtherParaSet.Bottom;
            btn_SpeedSet.Top = btn_OtherParaSet.Bottom + Convert.ToInt16(panel2.Visible) * panel2.Height;
            panel3.Top = Convert.ToInt16(panel3.Visible) * btn_SpeedSet.Bottom;
            btn_Pr64.Top = btn_SpeedSet.Bottom + Convert.ToInt16(panel3.Visible) * panel3.Height;
            panel4.Top = Convert.ToInt16(panel4.Visible) * btn_Pr64.Bottom;
        }

        private void btn_small_left_Click(object sender, EventArgs e)
        {
            // The first three buttons belong to the speed page. Their index order matches
            // btn_MainSpeedSet, so they also toggle that group below.
            Button[] btn_sl = new Button[] { btn_left11, btn_left12, btn_left13, btn_left21, btn_left22, btn_left23, btn_left24, btn_left31, btn_left32, btn_left33 };
            for (int i = 0; i < btn_sl.Length; i++)
            {
                if (btn_sl[i] == sender)
                {
                    Button btn = sender as Button;
                    // The button's Tag must be a string holding the page index; a non-string Tag
                    // makes this cast throw.
                    int panelindex = Int32.Parse((string)btn.Tag);
                    Initial_add16penACC(panelindex);
                    if (panelindex == 1)
                    {
                        Parameter_Matrix2Control();
                    }
                    else if (panelindex == 2)
                    {
                        Home_Matrix2Control();
                    }

                    tab_MainPanel.SelectedTab = tabpage_MainPanel[panelindex];
                    panelfocus[panelindex].Focus();

                    switch (i)
                    {
                        case 0:
                            btn_accelerateTime.PerformClick();
                            break;
                        case 1:
                            btn_delayTime.PerformClick();
                            break;
                        case 2:
                            btn_interSpeedSet.PerformClick();
                            break;
                    }

                    // Stops after the first match, so only one page switch happens per click.
                    break;
                }
            }
        }

        /// <summary>
        /// conbobox切换不同页面
        /// </summary>        
        private void cb_typechoose_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Maps type combo indices 0 to 6 to pages. Indices 2 and 3 both open the TYPE2 page,
            // and an index outside 0 to 6 would throw.
            tabpage_PR64 = new TabPage[] { tabPage_TYPE0, tabPage_TYPE1, tabPage_TYPE2, tabPage_TYPE2, tabPage_TYPE7, tabPage_TYPE8, tabPage_TYPEA };
            tab_PR64.SelectedTab = tabpage_PR64[cb_typechoose.SelectedIndex];
        }

        /// <summary>
        /// Pr64界面按钮指向
        /// </summary>
        private void btnPRi_showTabPR64_Click(object sender, EventArgs e)
        {
            tab_MainPanel.SelectedTab = tabMainPage3;
            // Records the caption still on screen, which names the previously shown entry, before
            // it is compared with the new one.
            curPRi_btnText = btn_typemode.Text;
            // The PR number is read from the caption "[PR#nn] T:...", so changing the caption
            // prefix moves these digits.
            string index = ((Control)sender).Text.Substring(4, 2);

            string strTextTW = "  TYPE路徑型式";
            string strTextCN = "  TYPE路径型式";
            string strTextEN = "  TYPE Settings";
            string strSendText = "";
            // Any language other than the three listed leaves the suffix empty, so the caption
            // becomes just "PR#nn".
            string strLanguage = Properties.Settings.Default.CurrentLanguage.Trim();
            if (strLanguage == "zh-TW")
            {
                strSendText = strTextTW;
            }
            else if (strLanguage == "zh-CN")
            {
                strSendText = strTextCN;
            }
            else if (strLanguage == "en-US")
            {
                strSendText = strTextEN;
            }
            if (curPRi_btnText != "PR#" + index + strSendText)
            {
                // curPRi_btnText is updated only after this assignment, so code reacting to the
                // caption change still finds the previous PR number in it.
                btn_typemode.Text = "PR#" + index + strSendText;
                // From now on the caption names the entry shown, so a later caption change (a
                // language switch) keeps this entry's data in its own slot.
                curPRi_btnText = btn_typemode.Text;
                short ind_temp = short.Parse(index);
                // Entries above 48 use PF registers counted from 49: PR#50 gives PF03 and PF04,
                // and PR#63 gives PF29 and PF30. Lower entries use PE offset by 2: PR#05 gives
                // PE11 and PE12, and PR#01 gives PE03 and PE04.
                if (ind_temp > 48)
                {
                    lab_PE03.Text = "PF" + ((ind_temp - 48) * 2 - 1).ToString().PadLeft(2, '0') + ":";
                    lab_PE04.Text = "PF" + ((ind_temp - 48) * 2).ToString().PadLeft(2, '0') + ":";
                }
                else
                {
                    lab_PE03.Text = "PE" + (ind_temp * 2 - 1 + 2).ToString().PadLeft(2, '0') + ":";
                    lab_PE04.Text = "PE" + (ind_temp * 2 + 2).ToString().PadLeft(2, '0') + ":";
                }
                // Both branches refill the PR combos and load the chosen entry; a changed caption
                // additionally relabels the two register fields.
                Initial_add16penACC(3);
                PR64_Matrix2Control(index);
            }
            else
            {
                Initial_add16penACC(3);
                PR64_Matrix2Control(index);
            }
            GlobalVariable.CurrentFocus = int.Parse(index);
        }


        /// <summary>
        /// 记下写入，然后改变button右下角内容
        /// </summary>
        private void Remember_PR64WriteData_btnTextChanged(object sender, EventArgs e)
        {
            // The slot comes from the remembered caption, not the one now on screen: "PR#05
            // TYPE..." gives "05", which is slot 4.
            int index = (Int16.Parse(curPRi_btnText.Substring(3, 2)) - 1);
            CurrentFocus = (int.Parse(btn_typemode.Text.Substring(3, 2)));
            // Reads the type controls into the class fields used below: the two data strings, the
            // type, the figure code and the jump path.
            PR_32bitDecide_Control2Matrix(out strWRITEDATA, out strBIGDATA, out strTYPE, out strSwitchFigure, out strJumpPath);

            //记下PR数据
            string strTemp = PR64WriteData[0][index], strTemp2 = PR64WriteData[1][index];
            PR64WriteData[0][index] = strWRITEDATA; PR64WriteData[1][index] = strBIGDATA;
            // Assumes panel4's children are in PR order, so slot 4 is the fifth button, PR#05.
            Control c = panel4.Controls[index];
            Button b = c as Button;
            if (strTYPE == "0")
            {
                // The first 10 characters, such as "[PR#05] T:", are kept and only the type after
                // them is replaced. Type 0 never shows the change marker.
                b.Text = b.Text.Substring(0, 10) + strTYPE;
            }
            else if (RiceSign)
            {
                b.Text = b.Text.Substring(0, 10) + strTYPE;
                RiceSign = false;
            }
            else if (strTemp != PR64WriteData[0][index] || strTemp2 != PR64WriteData[1][index])
            {
                // The "*" marks changed data; the padding depends on the font so it lands at the
                // button's right edge. An unknown font setting leaves the caption unchanged.
                switch(GalvoNor.Properties.Settings.Default.CurrentFont)
                {
                    case "Regular":
                    b.Text = b.Text.Substring(0, 10) + strTYPE + "           *";
                    break;

                    case "Small":
                    b.Text = b.Text.Substring(0, 10) + strTYPE + "                *";
                    break;

                    case "Big":
                    b.Text = b.Text.Substring(0, 10) + strTYPE + "                    *";
                    break;
                }
                
            }
            // The jump path is stored in the button's Tag, replacing the -1 set at creation.
            b.Tag = strJumpPath;
            b.Refresh();
            // Codes "0" to "9" pick an image by index, and "ff" picks the image keyed "(無)". Any
            // other code leaves the current image.
            switch (strSwitchFigure)
            {
                case "0": b.ImageIndex = 0; break;
                case "1": b.ImageIndex = 1; break;
                case "2": b.ImageIndex = 2; break;
                case "3": b.ImageIndex = 3; break;
                case "4": b.ImageIndex = 4; break;
                case "5": b.ImageIndex = 5; break;
                case "6": b.ImageIndex = 6; break;
                case "7": b.ImageIndex = 7; break;
                case "8": b.ImageIndex = 8; break;
                case "9": b.ImageIndex = 9; break;
                case "ff": b.ImageKey = "(無)"; break;
            }
        }

        /// <summary>
        /// PR31 Textbox文字改变，自動變紅色提示
        /// </summary>
        private void ColorChange_TextChanged(object sender, EventArgs e)
        {
            TextBox t = sender as TextBox;
            // Any text change turns the box red, including text set by code.
            t.ForeColor = Color.Red;
        }

        /// <summary>
        /// type8参数组合, pr31, pr32
        /// </summary>
        private void cb_type8_group_SelectedIndexChanged(object sender, EventArgs e)
        {
            int index = cb_type8_group.SelectedIndex;
            cb_type8_number.Items.Clear();
            if (GlobalVariable.ServoType == ServoTypes.JetForRTEX)
            {
                // This writes into the field itself, so group 2 keeps 96 entries for later refills
                // too.
                GroupNumber[2] = 96;
            }
            for (int i = 1; i <= GroupNumber[index]; ++i)    //初始化 type8 combobox        
            {
                cb_type8_number.Items.Add(i.ToString().PadLeft(2, '0'));
            }
            if (index == 0)
            {
                cb_type8_number.Items.Add("39");
                cb_type8_number.Items.Add("40");
                cb_type8_number.Items.Add("42");
                cb_type8_number.Items.Add("43");
            }
            if (index == 1)
            {
                // Group 1 drops number 23 from the list, so later items shift down by one index.
                cb_type8_number.Items.Remove("23");
            }
            if (index == 2 && GlobalVariable.ServoType==ServoTypes.JetForRTEX )
            {
                // The removed numbers are two digits, so their plain text matches the padded
                // items. Group 2 on JetForRTEX ends with 01 to 74 and 91 to 96, 80 items in all.
                for (int i = 75; i <= 90; i++)
                {
                    cb_type8_number.Items.Remove(i.ToString());
                }
            }
                       
            if (GlobalVariable.ServoType == ServoTypes.EthercatServo)
            {
                // EtherCAT restores the default counts and refills with plain 1 to N, discarding
                // the extra and removed numbers applied above.
                GroupNumber = new int[7] { 50, 59, 99, 40, 99, 99, 99 };
                cb_type8_number.Items.Clear();
                for (int i = 1; i <= GroupNumber[index]; ++i)    //初始化 type8 group0        
                {
                    cb_type8_number.Items.Add(i.ToString().PadLeft(2, '0'));
                }
            }

            // Selects the first number and shows its range. Setting SelectedIndex may also raise
            // cb_type8_number_SelectedIndexChanged, which recomputes the same range.
            cb_type8_number.SelectedIndex = 0;
            labRange.Text = getParamRange();
        }

        /// <summary>
        ///Select index
        /// </summary>
        private void cb_type8_number_SelectedIndexChanged(object sender, EventArgs e)
        {
            labRange.Text = getParamRange();
        }


    }

    #endregion
}
