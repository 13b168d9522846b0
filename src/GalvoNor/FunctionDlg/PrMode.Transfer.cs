/*
 * Turns the settings chosen on the PR-mode form into fixed-width hex strings and exchanges them
 * with the drive through Communication.PCtoDSP and DSPtoPC. The *_Control2Matrix methods pack
 * control values into the shared tables HomeAndParameter_WriteData and PR64WriteData, each nibble
 * holding one field, and the *_Matrix2Control methods unpack the same nibble positions back into
 * the controls, so each pair must keep the same layout. The click handlers first wait for any
 * pending GlobalVariable.AsyncResult. They then send or receive each 32-bit value as eight ASCII
 * hex characters with its two 16-bit halves swapped, and show a message box when a transfer fails.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO.Ports;
namespace GalvoNor.FunctionDlg
{
    partial class PrMode : FunctionForm
    {
        /// <summary>
        /// PR模式下寄存器序号与32位数据判断
        /// </summary>
        /// <param name="strwritedata">写入数据</param>
        /// <param name="bigdata">大数据</param>
        /// <param name="type">判断类型</param>
        /// <param name="switchfigure">控制字14CH最后一位值</param>
        /// <param name="jumpPath">工序跳转值121CH的第12和第13位</param>
        private void PR_32bitDecide_Control2Matrix(out string strwritedata, out string bigdata,
                                                    out string type, out string switchfigure, out string jumpPath)
        {
            // The mode is the second character of the selected type text; every case below puts it
            // in the last (lowest) nibble of the control word.
            string strMode_ID = cb_typechoose.Text.Substring(1, 1);

            string datahighbit, spdata, accdata, decdata, switchdata, mixdata;
            // Defaults used by the "0" and default cases: an all-zero control word, zero data and
            // jump path "0".
            string smallwritedata = "00000000", bigwritedata = "00000000", jumppath = "0", switchbit = "0";

            switch (strMode_ID)
            {
                // 00000000
                case "0":

                    smallwritedata = "00000000";
                    // Unlike the other cases, this switch value is not a number built from check
                    // states but the fixed text "ff".
                    switchbit = "ff";
                    break;

                // 端子定位
                case "1":

                    // Three yes/no options become one nibble as bit 2, bit 1 and bit 0; for
                    // example PPS and option 1 checked, option 2 not, gives 4 + 0 + 1 = 5.
                    datahighbit = (Convert.ToInt16(Radbtn1_opt3PPS.Checked) * 4 + Convert.ToInt16(Radbtn1_opt2YES.Checked) * 2 + Convert.ToInt16(Radbtn1_opt1YES.Checked)).ToString("X1");
                    accdata = cb1_16PenACC.SelectedIndex.ToString("X1");
                    decdata = cb1_16PenDEC.SelectedIndex.ToString("X1");
                    switchdata = cb1_16PenDLY.SelectedIndex.ToString("X1");

                    // Nibble order from high to low: 0, 0, delay, 0, deceleration, acceleration,
                    // option bits, mode; this is eight characters only while every combo index is
                    // below 16, since "X1" writes wider values in full.
                    smallwritedata = "00" + switchdata + "0" + decdata + accdata + datahighbit + strMode_ID;
                    // The box holds a decimal number; Convert.ToString(int, 16) gives lowercase
                    // hex without padding, and a negative value comes out as its 32-bit two's
                    // complement (for example -1 gives "ffffffff"), so it still fits the eight
                    // digits padded at the end.
                    bigwritedata = Convert.ToString(int.Parse(tb1_bigdata.Text), 16);
                    // The switch figure is written in decimal: option 2 counts 2 and option 1
                    // counts 1.
                    switchbit = (2 * Convert.ToInt16(Radbtn1_opt2YES.Checked) + Convert.ToInt16(Radbtn1_opt1YES.Checked)).ToString();
                    break;

                // 速度定位、时间定位
                case "2":
                case "3":

                    // get position step
                    int stepChoose = 0;
                    // Every control in panel10 is cast to RadioButton; if several are checked, the
                    // last one in the collection wins, and if none is, the step stays 0.
                    for (int i = 0; i < this.panel10.Controls.Count; i++)
                    {
                        System.Windows.Forms.Control c = this.panel10.Controls[i];
                        RadioButton rdbtn = c as RadioButton;
                        if (rdbtn.Checked)
                        {
                            // The first two characters of the button text are read as two digits
                            // and combined as first * 2 + second, so text starting "11" gives step
                            // 3.
                            stepChoose = short.Parse(rdbtn.Text.Substring(0, 1)) * 2 + short.Parse(rdbtn.Text.Substring(1, 1));
                        }
                    }

                    // The step takes bits 2 and 3 of the nibble above the two option bits; step 3
                    // with option 2 only gives 12 + 2 = 14, written "E".
                    datahighbit = (stepChoose * 4 + Convert.ToInt16(Radbtn2_opt2YES.Checked) * 2 + Convert.ToInt16(Radbtn2_opt1YES.Checked)).ToString("X1");
                    spdata = cb2_16PenSPD.SelectedIndex.ToString("X1");
                    accdata = cb2_16PenACC.SelectedIndex.ToString("X1");
                    decdata = cb2_16PenDEC.SelectedIndex.ToString("X1");
                    switchdata = cb2_16PenDLY.SelectedIndex.ToString("X1");
                    // Same layout as mode 1, except that the speed index fills the nibble that
                    // mode 1 leaves at 0.
                    smallwritedata = "00" + switchdata + spdata + decdata + accdata + datahighbit + strMode_ID;

                    bigwritedata = Convert.ToString(int.Parse(tb2_bigdata.Text), 16);

                    // Here option 2 counts 4 and option 1 counts 1; mode 3 adds 2 below, so mode 3
                    // with both options gives 7.
                    switchbit = (4 * Convert.ToInt16(Radbtn2_opt2YES.Checked) + Convert.ToInt16(Radbtn2_opt1YES.Checked)).ToString();
                    if (strMode_ID == "3")
                        switchbit = (4 * Convert.ToInt16(Radbtn2_opt2YES.Checked) + Convert.ToInt16(Radbtn2_opt1YES.Checked) + 2).ToString();
                    break;

                //JUMP
                case "7":

                    // The jump mode has one option bit; the 0/1 value of the check box is the
                    // whole option nibble.
                    Int16 datahighbit7 = Convert.ToInt16(Radbtn7_opt1YES.Checked);
                    datahighbit = datahighbit7.ToString("X1");
                    switchdata = cb7_16PenDLY.SelectedIndex.ToString("X1");
                    // Only delay, option and mode are set; the three nibbles in between stay 0.
                    smallwritedata = "00" + switchdata + "000" + datahighbit + strMode_ID;
                    // The jump target is the combo index itself, sent as the data word and also
                    // returned as the decimal jump path.
                    bigwritedata = Convert.ToString(cb7_bigdata.SelectedIndex, 16);
                    // 8 is added to the option bit, so this figure is 8 or 9.
                    switchbit = (8 + Convert.ToInt16(Radbtn7_opt1YES.Checked)).ToString();
                    jumppath = cb7_bigdata.SelectedIndex.ToString();
                    break;

                //Assignment
                case "8":

                    // Three option check boxes become bits 2, 1 and 0 of the option nibble, as in
                    // mode 1.
                    datahighbit = (Convert.ToInt16(Radbtn8_opt3YES.Checked) * 4 + Convert.ToInt16(Radbtn8_opt2YES.Checked) * 2 + Convert.ToInt16(Radbtn8_opt1YES.Checked)).ToString("X1");
                    // The number text is inserted as typed, so the word is eight characters only
                    // when it has two characters.
                    mixdata = cb_type8_number.Text;
                    spdata = (cb_type8_group.SelectedIndex + 1).ToString("X1");
                    switchdata = cb8_16PenDLY.SelectedIndex.ToString("X1");
                    // The data-source index is multiplied by 4 to sit in bits 2 and 3 of its
                    // nibble; index 2 gives "8".
                    accdata = (cb8_bigdata.SelectedIndex * 4).ToString("X1");
                    // Layout from high to low: 0, data source, delay, group + 1, number text,
                    // options, mode.
                    smallwritedata = "0" + accdata + switchdata + spdata + mixdata + datahighbit + strMode_ID;

                    //操作INT类型的值需要修改该switchbit的第1位
                    if (cb_type8_dest.SelectedIndex == 1)
                    {
                        char[] smallwritechar = smallwritedata.ToCharArray();
                        // Bit 0 of the data-source nibble is set for this destination; for example
                        // source index 1 gives "4", which becomes "5".
                        smallwritechar[1] = ((int.Parse(smallwritechar[1].ToString()) | 1).ToString("X1"))[0];
                        int typeaddress = int.Parse(tb8_data_arrary_add.Text);
                        // The decimal address box is written as at least three hex digits; for
                        // example 300 gives "12C".
                        char[] typeaddressChar = (typeaddress.ToString("X3")).PadLeft(3, '0').ToCharArray();
                        //add
                        smallwritechar[3] = typeaddressChar[0];
                        smallwritechar[4] = typeaddressChar[1];
                        smallwritechar[5] = typeaddressChar[2];
                        smallwritedata = new string(smallwritechar);

                        accdata = string.Format("{0:X1}", smallwritechar[1]);
                    }
                    // The switch figure uses option 2 as 2 and option 1 as 1; option 3 does not
                    // count here.
                    switchbit = (2 * Convert.ToInt16(Radbtn8_opt2YES.Checked) + Convert.ToInt16(Radbtn8_opt1YES.Checked)).ToString();
                    // The data-source index chooses how the data box is read: index 0 as a
                    // constant, index 2 as a decimal value, index 1 as a group/number pair.
                    if (cb8_bigdata.SelectedIndex == 0)
                    {
                        // A constant is read as hex only when the first destination is chosen and
                        // the parameter list reports the chosen parameter as hexadecimal;
                        // otherwise it is read as decimal.
                        if (cb_type8_dest.SelectedIndex == 0 && this.paraForm.GetParameterType(type8Parameter()) == ParameterListForm.NumericalType.Hexadecimal)
                            bigwritedata = Convert.ToString(int.Parse(tb8_bigdata_panelADD.Text, System.Globalization.NumberStyles.HexNumber), 16);
                        else
                            bigwritedata = Convert.ToString(int.Parse(tb8_bigdata_panelADD.Text), 16);
                    }
                    else if (cb8_bigdata.SelectedIndex == 2)
                    {
                        bigwritedata = Convert.ToString(int.Parse(tb8_bigdata_panelADD.Text), 16);
                    }
                    else if (cb8_bigdata.SelectedIndex == 1)
                    {
                        int cb8_typechoose = cb_type8_group_panelADD.SelectedIndex + 1;
                        // Group index + 1 and the number text are joined and read as one decimal
                        // number; for example group index 2 and number "05" give 305, sent as
                        // "131".
                        bigwritedata = cb8_typechoose.ToString() + cb_type8_number_panelADD.Text;
                        bigwritedata = Convert.ToString(int.Parse(bigwritedata), 16);
                    }
                    break;

                //Compare
                case "A":

                    // get comparison array
                    int comparisonArray = 0;
                    // As in the step search, the last checked radio button in panel17 wins and
                    // none checked leaves 0; only the first digit of its text is used.
                    for (int i = 0; i < this.panel17.Controls.Count; i++)
                    {
                        System.Windows.Forms.Control c = this.panel17.Controls[i];
                        RadioButton rdbtn = c as RadioButton;
                        if (rdbtn.Checked)
                        {
                            comparisonArray = short.Parse(rdbtn.Text.Substring(0, 1));
                        }
                    }

                    // The array number takes bits 2 and 3 above the two option bits, as the step
                    // does in modes 2 and 3.
                    datahighbit = (comparisonArray * 4 + Convert.ToInt16(RadbtnA_opt2YES.Checked) * 2 + Convert.ToInt16(RadbtnA_opt1YES.Checked)).ToString("X1");
                    accdata = cbA_16PenACC.SelectedIndex.ToString("X1");
                    decdata = cbA_16PenDEC.SelectedIndex.ToString("X1");
                    spdata = cbA_16PenSPD.SelectedIndex.ToString("X1");
                    switchdata = cbA_16PenDLY.SelectedIndex.ToString("X1");

                    // The comparison type packs option 5 as bit 2 and the two option-4 buttons as
                    // bits 1 and 0.
                    string comparetype = (Convert.ToInt16(RadbtnA_opt5YES.Checked) * 4 + Convert.ToInt16(RadbtnA_opt4_2.Checked) * 2 + Convert.ToInt16(RadbtnA_opt4_1.Checked)).ToString("X1");

                    // Layout from high to low: 0, comparison type, delay, speed, deceleration,
                    // acceleration, options, mode.
                    smallwritedata = "0" + comparetype + switchdata + spdata + decdata + accdata + datahighbit + strMode_ID;
                    bigwritedata = Convert.ToString((int.Parse(tbA_bigdata.Text)), 16);
                    // Option 2 counts 4, option 5 counts 2, and option 1 counts 1.
                    switchbit = (4 * Convert.ToInt16(RadbtnA_opt2YES.Checked) + 2 * Convert.ToInt16(RadbtnA_opt5YES.Checked) + Convert.ToInt16(RadbtnA_opt1YES.Checked)).ToString();
                    break;

                // Any other mode keeps the defaults, so its control word is all zeros and does not
                // carry the mode digit.
                default:

                    break;

            }

            strwritedata = smallwritedata;
            // Only the data word is padded to eight digits here; callers use the control word as
            // built above.
            bigdata = bigwritedata.PadLeft(8, '0');
            type = strMode_ID;
            switchfigure = switchbit;
            jumpPath = jumppath;
        }

        /// <summary>
        /// Packs the parameter page into row 1 of HomeAndParameter_WriteData: four plain numbers at
        /// indexes 0 to 3 and three nibble-packed words at 4 to 6, which Parameter_Matrix2Control
        /// unpacks.
        /// </summary>
        private void Parameter_Control2Matrix()
        {
            // Decimal box values become unpadded lowercase hex; the writer pads them to eight
            // digits before sending.
            HomeAndParameter_WriteData[1][0] = Convert.ToString(int.Parse(tb_PA06.Text), 16);
            HomeAndParameter_WriteData[1][1] = Convert.ToString(int.Parse(tb_PA07.Text), 16);
            HomeAndParameter_WriteData[1][2] = Convert.ToString(int.Parse(tb_PF86.Text), 16);
            HomeAndParameter_WriteData[1][3] = Convert.ToString(int.Parse(tb_PF87.Text), 16);

            string cb_PL_ACCdata = Convert.ToString(cb_PL_ACC.SelectedIndex, 16);
            string cb_NL_ACCdata = Convert.ToString(cb_NL_ACC.SelectedIndex, 16);
            string cb_SPL_ACCdata = Convert.ToString(cb_SPL_ACC.SelectedIndex, 16);
            string cb_SNL_ACCdata = Convert.ToString(cb_SNL_ACC.SelectedIndex, 16);
            string cb_OVF_ACCdata = Convert.ToString(cb_OVF_ACC.SelectedIndex, 16);
            string cb_STP_ACCdata = Convert.ToString(cb_STP_ACC.SelectedIndex, 16);
            // From high to low: STP, 0, OVF, 0, SNL, SPL, NL, PL, so PL is at character 7 and STP
            // at character 0.
            string strdata1 = cb_STP_ACCdata + "0" + cb_OVF_ACCdata + "0" + cb_SNL_ACCdata + cb_SPL_ACCdata + cb_NL_ACCdata + cb_PL_ACCdata;
            HomeAndParameter_WriteData[1][4] = strdata1;

            string PA5EV1data_ON = Convert.ToString(cb_EV1_ON.SelectedIndex, 16);
            string PA5EV2data_ON = Convert.ToString(cb_EV2_ON.SelectedIndex, 16);
            string PA5EV3data_ON = Convert.ToString(cb_EV3_ON.SelectedIndex, 16);
            string PA5EV4data_ON = Convert.ToString(cb_EV4_ON.SelectedIndex, 16);
            // The four ON selections fill the low four nibbles, EV1 at character 7 and EV4 at
            // character 4, and zeros fill the rest.
            string strdata2_ON = (PA5EV4data_ON + PA5EV3data_ON + PA5EV2data_ON + PA5EV1data_ON).PadLeft(8, '0');
            HomeAndParameter_WriteData[1][5] = strdata2_ON;

            string PA5EV1data_OFF = Convert.ToString(cb_EV1_OFF.SelectedIndex, 16);
            string PA5EV2data_OFF = Convert.ToString(cb_EV2_OFF.SelectedIndex, 16);
            string PA5EV3data_OFF = Convert.ToString(cb_EV3_OFF.SelectedIndex, 16);
            string PA5EV4data_OFF = Convert.ToString(cb_EV4_OFF.SelectedIndex, 16);
            string strdata2_OFF = (PA5EV4data_OFF + PA5EV3data_OFF + PA5EV2data_OFF + PA5EV1data_OFF).PadLeft(8, '0');
            HomeAndParameter_WriteData[1][6] = strdata2_OFF;
        }

        /// <summary>
        /// Reverses Parameter_Control2Matrix, so indexes 4 to 6 must hold eight characters for the
        /// Substring calls to find each field.
        /// </summary>
        private void Parameter_Matrix2Control()
        {
            // Stored hex text is shown again as decimal.
            tb_PA06.Text = int.Parse(HomeAndParameter_WriteData[1][0], System.Globalization.NumberStyles.HexNumber).ToString();
            tb_PA07.Text = int.Parse(HomeAndParameter_WriteData[1][1], System.Globalization.NumberStyles.HexNumber).ToString();
            tb_PF86.Text = int.Parse(HomeAndParameter_WriteData[1][2], System.Globalization.NumberStyles.HexNumber).ToString();
            tb_PF87.Text = int.Parse(HomeAndParameter_WriteData[1][3], System.Globalization.NumberStyles.HexNumber).ToString();

            cb_PL_ACC.SelectedIndex = int.Parse(HomeAndParameter_WriteData[1][4].Substring(7, 1), System.Globalization.NumberStyles.HexNumber);
            cb_NL_ACC.SelectedIndex = int.Parse(HomeAndParameter_WriteData[1][4].Substring(6, 1), System.Globalization.NumberStyles.HexNumber);
            cb_SPL_ACC.SelectedIndex = int.Parse(HomeAndParameter_WriteData[1][4].Substring(5, 1), System.Globalization.NumberStyles.HexNumber);
            cb_SNL_ACC.SelectedIndex = int.Parse(HomeAndParameter_WriteData[1][4].Substring(4, 1), System.Globalization.NumberStyles.HexNumber);
            // Characters 1 and 3 are the zero fillers and are not read back.
            cb_OVF_ACC.SelectedIndex = int.Parse(HomeAndParameter_WriteData[1][4].Substring(2, 1), System.Globalization.NumberStyles.HexNumber);
            cb_STP_ACC.SelectedIndex = int.Parse(HomeAndParameter_WriteData[1][4].Substring(0, 1), System.Globalization.NumberStyles.HexNumber);

            cb_EV1_ON.SelectedIndex = int.Parse(HomeAndParameter_WriteData[1][5].Substring(7, 1), System.Globalization.NumberStyles.HexNumber);
            cb_EV2_ON.SelectedIndex = int.Parse(HomeAndParameter_WriteData[1][5].Substring(6, 1), System.Globalization.NumberStyles.HexNumber);
            cb_EV3_ON.SelectedIndex = int.Parse(HomeAndParameter_WriteData[1][5].Substring(5, 1), System.Globalization.NumberStyles.HexNumber);
            cb_EV4_ON.SelectedIndex = int.Parse(HomeAndParameter_WriteData[1][5].Substring(4, 1), System.Globalization.NumberStyles.HexNumber);
            cb_EV1_OFF.SelectedIndex = int.Parse(HomeAndParameter_WriteData[1][6].Substring(7, 1), System.Globalization.NumberStyles.HexNumber);
            cb_EV2_OFF.SelectedIndex = int.Parse(HomeAndParameter_WriteData[1][6].Substring(6, 1), System.Globalization.NumberStyles.HexNumber);
            cb_EV3_OFF.SelectedIndex = int.Parse(HomeAndParameter_WriteData[1][6].Substring(5, 1), System.Globalization.NumberStyles.HexNumber);
            cb_EV4_OFF.SelectedIndex = int.Parse(HomeAndParameter_WriteData[1][6].Substring(4, 1), System.Globalization.NumberStyles.HexNumber);
        }

        /// <summary>
        /// Packs the home page into row 3 of HomeAndParameter_WriteData in the layout that
        /// Home_Matrix2Control reads.
        /// </summary>
        private void Home_Control2Matrix()
        {
            string PE02strdata0, PE02strdata1, PE02strdata2, PE02strdata3, PE02strdata4;
            PE02strdata0 = cb_homePA04_X.SelectedIndex.ToString("X1");
            PE02strdata1 = cb_homePA04_Y.SelectedIndex.ToString();
            PE02strdata2 = cb_homePA04_Z.SelectedIndex.ToString();
            // Z, Y and X fill the low three nibbles after padding, so X is character 7; Y and Z
            // are written in decimal, which matches hex only for indexes below 10.
            string strdata1 = (PE02strdata2 + PE02strdata1 + PE02strdata0).PadLeft(8, '0');
            HomeAndParameter_WriteData[3][0] = strdata1;

            HomeAndParameter_WriteData[3][1] = Convert.ToString(int.Parse(tb_Home_PA08.Text), 16);
            HomeAndParameter_WriteData[3][2] = Convert.ToString(int.Parse(tb_Home_PA09.Text), 16);

            // The PRi index takes two hex digits, so indexes up to 255 fit; 20 gives "14".
            PE02strdata0 = Convert.ToString(cb_Home_PRi.SelectedIndex, 16).PadLeft(2, '0');
            PE02strdata1 = Convert.ToString(cb_Home_ACC.SelectedIndex, 16);
            PE02strdata2 = Convert.ToString(cb_Home_DEC.SelectedIndex, 16);
            PE02strdata3 = Convert.ToString(cb_Home_DLY.SelectedIndex, 16);
            PE02strdata4 = Convert.ToInt16(rb_HomeStart.Checked).ToString();
            // From high to low: start flag, 0, delay, 0, deceleration, acceleration, then the two
            // PRi digits.
            string strdata2 = PE02strdata4 + "0" + PE02strdata3 + "0" + PE02strdata2 + PE02strdata1 + PE02strdata0;
            HomeAndParameter_WriteData[3][3] = strdata2;

            HomeAndParameter_WriteData[3][4] = Convert.ToString(int.Parse(tb_Homebigdata_PE02.Text), 16);
        }

        /// <summary>
        /// Reverses Home_Control2Matrix with the same character positions.
        /// </summary>
        private void Home_Matrix2Control()
        {
            cb_homePA04_X.SelectedIndex = int.Parse(HomeAndParameter_WriteData[3][0].Substring(7, 1), System.Globalization.NumberStyles.HexNumber);
            cb_homePA04_Y.SelectedIndex = int.Parse(HomeAndParameter_WriteData[3][0].Substring(6, 1), System.Globalization.NumberStyles.HexNumber);
            cb_homePA04_Z.SelectedIndex = int.Parse(HomeAndParameter_WriteData[3][0].Substring(5, 1), System.Globalization.NumberStyles.HexNumber);
            tb_Home_PA08.Text = int.Parse(HomeAndParameter_WriteData[3][1], System.Globalization.NumberStyles.HexNumber).ToString();
            tb_Home_PA09.Text = int.Parse(HomeAndParameter_WriteData[3][2], System.Globalization.NumberStyles.HexNumber).ToString();
            // PRi is the only field read as two characters, from positions 6 and 7.
            cb_Home_PRi.SelectedIndex = int.Parse(HomeAndParameter_WriteData[3][3].Substring(6, 2), System.Globalization.NumberStyles.HexNumber);
            cb_Home_ACC.SelectedIndex = int.Parse(HomeAndParameter_WriteData[3][3].Substring(5, 1), System.Globalization.NumberStyles.HexNumber);
            cb_Home_DEC.SelectedIndex = int.Parse(HomeAndParameter_WriteData[3][3].Substring(4, 1), System.Globalization.NumberStyles.HexNumber);
            cb_Home_DLY.SelectedIndex = int.Parse(HomeAndParameter_WriteData[3][3].Substring(2, 1), System.Globalization.NumberStyles.HexNumber);
            // A first nibble of 1 selects the start button; any other value selects the stop
            // button.
            int homedata = int.Parse(HomeAndParameter_WriteData[3][3].Substring(0, 1), System.Globalization.NumberStyles.HexNumber);
            if (homedata == 1)
            {
                rb_HomeStart.Checked = true;//启动归零
            }
            else
            {
                rb_homeStop.Checked = true; //终止归零
            }
            tb_Homebigdata_PE02.Text = int.Parse(HomeAndParameter_WriteData[3][4], System.Globalization.NumberStyles.HexNumber).ToString();
        }
        /// <summary>
        ///读取按钮（速度寄存器）
        /// </summary>

        private void but_READ1_speedtime_Click(object sender, EventArgs e)
        {
            //读取速度寄存器
            string RecMessage = null; //返回信息
            // The UI thread blocks until the pending asynchronous operation completes, so the
            // exchanges below start only after it.
            if (GlobalVariable.AsyncResult != null && !GlobalVariable.AsyncResult.IsCompleted)
            {
                GlobalVariable.AsyncResult.AsyncWaitHandle.WaitOne();
            }
            // Reads one register per speed box, at the address listed in WLoad1_speed for that
            // index.
            for (int i = 0; i < tb_speedwrite.Length; i++)
            {
                byte[] sendreg = new byte[8]; //初始化
                // DSPtoPC fills sendreg with eight ASCII hex characters.
                if (Communication.DSPtoPC(8, (int)WLoad1_speed[i], ref sendreg, 0, 8, ref RecMessage, false))
                {
                    string strread = System.Text.Encoding.ASCII.GetString(sendreg);
                    // The last four characters are moved in front of the first four; for example
                    // "5678" then "1234" becomes "12345678", which is 305419896 in decimal.
                    strread = strread.Substring(4, 4) + strread.Substring(0, 4);
                    tb_speedwrite[i].Text = "";
                    // The box is cleared and repainted before the new value is set.
                    tb_speedwrite[i].Refresh();
                    // A value of 0x80000000 or above parses as a negative int.
                    tb_speedwrite[i].Text = int.Parse(strread, System.Globalization.NumberStyles.HexNumber).ToString();
                    tb_speedwrite[i].ForeColor = Color.Black;
                }
                else
                {
                    // The flag is true only while the modal box is open; the return then skips the
                    // remaining boxes and Speedtime_Control2Matrix, but boxes already read keep
                    // their new values.
                    GlobalVariable.IsStopTickEvent = true;
                    System.Windows.Forms.MessageBox.Show(GlobalVariable.MessageString[103] + RecMessage, GlobalVariable.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    GlobalVariable.IsStopTickEvent = false;
                    return;
                }
            }
            // Runs only when every read succeeded.
            Speedtime_Control2Matrix();   //将读取值赋值到速度寄存器128矩阵中
        }

        /// <summary>
        /// Sends every speed box to the register listed in WLoad1_speed for its index, stopping at
        /// the first failed write.
        /// </summary>
        private void btn_WRITE1speedtime_Click(object sender, EventArgs e)
        {

            if (GlobalVariable.AsyncResult != null && !GlobalVariable.AsyncResult.IsCompleted)
            {
                GlobalVariable.AsyncResult.AsyncWaitHandle.WaitOne();
            }
            string[] strWriteData = new string[tb_speedwrite.Length];

            // Boxes 0 to 31 must hold whole numbers; boxes 32 to 47 may hold decimals and are
            // truncated toward zero. Together these loops need tb_speedwrite to have at least 48
            // boxes, and indexes above 47 get no value for the send loop.
            for (int i = 0; i < 32; i++)
            {
                strWriteData[i] = int.Parse(tb_speedwrite[i].Text).ToString("X8");
            }
            for (int i = 32; i < 48; i++)
            {
                var Len = (int)decimal.Parse(tb_speedwrite[i].Text);
                strWriteData[i] = Len.ToString("X8");
            }
            string RecMessage = null;
            for (int i = 0; i < tb_speedwrite.Length; i++)
            {
                byte[] bSend = new byte[14];
                // Every write frame used in this file starts with this same six-byte prefix.
                bSend[0] = 0x30; bSend[1] = 0x30; bSend[2] = 0x30;
                bSend[3] = 0x32; bSend[4] = 0x30; bSend[5] = 0x34;
                // The low four hex characters are sent first, mirroring the swap done when
                // reading; for example "12345678" goes out as "5678" then "1234".
                for (int j = 0; j < 4; j++)
                {
                    bSend[6 + j] = (byte)strWriteData[i][j + 4];
                }
                for (int j = 0; j < 4; j++)
                {
                    bSend[10 + j] = (byte)strWriteData[i][j];
                }

                // On the first failure the message is shown and the remaining boxes are not sent.
                if (Communication.PCtoDSP(8, (int)WLoad1_speed[i], ref bSend, 0, 8, ref RecMessage, false))
                {
                    tb_speedwrite[i].ForeColor = Color.Black;
                }
                else
                {
                    GlobalVariable.IsStopTickEvent = true;
                    System.Windows.Forms.MessageBox.Show(GlobalVariable.MessageString[104] + RecMessage, GlobalVariable.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    GlobalVariable.IsStopTickEvent = false;

                    return;
                }
            }

            // Runs only when every write succeeded.
            Speedtime_Control2Matrix();  //将修改的值存入128位矩阵中
        }

        /// <summary>
        /// 读取按钮(序号寄存器)
        /// </summary>
        private void btn_READ4_Click(object sender, EventArgs e)
        {
            if (GlobalVariable.AsyncResult != null && !GlobalVariable.AsyncResult.IsCompleted)
            {
                GlobalVariable.AsyncResult.AsyncWaitHandle.WaitOne();
            }
            // The command number is read from characters 3 and 4 of the button text, so that text
            // must have at least five characters; numbers start at 1 because the tables are
            // indexed with rmsn - 1.
            int rmsn = short.Parse(btn_typemode.Text.Substring(3, 2));//命令序号

            // The control values are packed here, but the tables are then filled from the device,
            // not from these results.
            PR_32bitDecide_Control2Matrix(out strWRITEDATA, out strBIGDATA, out strTYPE, out strSwitchFigure, out strJumpPath);

            // Each register holds 49 commands, 4 addresses apart; for example command 50 gives
            // register 8, address 4, and command 10 gives register 7, address 40.
            int groupID = rmsn / 49;  // 计算地址
            int subID = rmsn % 49;
            string RecMessage = null;
            // This block runs once; each return inside it leaves the handler before the labels and
            // box colours are reset.
            do
            {
                byte[] sendreg = new byte[8];
                // The control word is at 4 * subID, and the data word two addresses above it.
                if (Communication.DSPtoPC(7 + groupID, 4 * subID, ref sendreg, 0, 8, ref RecMessage, false))
                {
                    string strread = System.Text.Encoding.ASCII.GetString(sendreg);
                    strread = strread.Substring(4, 4) + strread.Substring(0, 4);
                    // Row 0 of PR64WriteData holds control words and row 1 holds data words, for
                    // the same command index.
                    PR64WriteData[0][rmsn - 1] = strread;
                    // The first five characters of the label are kept as its caption and the value
                    // is appended in hex.
                    this.lab_PE03.Text = this.lab_PE03.Text.Substring(0, 5) + "0x" + strread;
                }
                else
                {
                    GlobalVariable.IsStopTickEvent = true;
                    System.Windows.Forms.MessageBox.Show(GlobalVariable.MessageString[105] + rmsn.ToString() + RecMessage, GlobalVariable.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    GlobalVariable.IsStopTickEvent = false;
                    return;
                }

                if (Communication.DSPtoPC(7 + groupID, 4 * subID + 2, ref sendreg, 0, 8, ref RecMessage, false))
                {
                    string strread = System.Text.Encoding.ASCII.GetString(sendreg);
                    strread = strread.Substring(4, 4) + strread.Substring(0, 4);
                    PR64WriteData[1][rmsn - 1] = strread;
                    // The data word is shown in decimal, unlike the control word above.
                    this.lab_PE04.Text = this.lab_PE04.Text.Substring(0, 5) + int.Parse(strread, System.Globalization.NumberStyles.HexNumber).ToString();
                    RiceSign = true;
                }
                else
                {
                    GlobalVariable.IsStopTickEvent = true;
                    System.Windows.Forms.MessageBox.Show(GlobalVariable.MessageString[105] + rmsn.ToString() + RecMessage, GlobalVariable.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    GlobalVariable.IsStopTickEvent = false;
                    return;
                }

                // The controls are refreshed from the tables only after both reads succeed.
                string str = btn_typemode.Text.ToString().Substring(3, 2);
                PR64_Matrix2Control(str);
            }

            while (false);

            // Reached only after both reads succeed.
            tb1_bigdata.ForeColor = tb2_bigdata.ForeColor = tb8_bigdata_panelADD.ForeColor = tbA_bigdata.ForeColor = Color.Black;
        }

        /// <summary>
        /// 写入数据(序号寄存器)按钮
        /// </summary>
        private void btn_WRITE4_writedata_Click(object sender, EventArgs e)
        {
            if (GlobalVariable.AsyncResult != null && !GlobalVariable.AsyncResult.IsCompleted)
            {
                GlobalVariable.AsyncResult.AsyncWaitHandle.WaitOne();
            }
            int rmsn = short.Parse(btn_typemode.Text.Substring(3, 2));//命令序号

            // The packed words are stored in the tables before sending, so they are kept even if
            // the writes fail.
            PR_32bitDecide_Control2Matrix(out strWRITEDATA, out strBIGDATA, out strTYPE, out strSwitchFigure, out strJumpPath);

            PR64WriteData[0][rmsn - 1] = strWRITEDATA;
            PR64WriteData[1][rmsn - 1] = strBIGDATA;

            string str = PR64WriteData[0][rmsn - 1];
            // The data word is read as hex and rewritten as eight uppercase digits, the form the
            // frame needs.
            string str1 = int.Parse(PR64WriteData[1][rmsn - 1], System.Globalization.NumberStyles.HexNumber).ToString("X8");

            byte[] bSend = new byte[14];
            string RecMessage = null;
            bSend[0] = 0x30; bSend[1] = 0x30; bSend[2] = 0x30;
            bSend[3] = 0x32; bSend[4] = 0x30; bSend[5] = 0x34;
            // The control word must have at least eight characters; its low half goes first, as in
            // the other writes.
            for (int j = 0; j < 4; j++)
            {
                bSend[6 + j] = (byte)str[j + 4];
            }
            for (int j = 0; j < 4; j++)
            {
                bSend[10 + j] = (byte)str[j];
            }
            // Same command-to-address rule as in btn_READ4_Click: register 7 + rmsn / 49, address
            // 4 * (rmsn % 49).
            int groupid = rmsn / 49;  // 计算地址
            int subID = rmsn % 49;
            // A failure here shows a message but does not return, so the data word is still sent.
            if (Communication.PCtoDSP(7 + groupid, 4 * subID, ref bSend, 0, 8, ref RecMessage, false))
            {
                tb8_data_arrary_add.ForeColor = tb1_bigdata.ForeColor = tb2_bigdata.ForeColor = tb8_bigdata_panelADD.ForeColor = tbA_bigdata.ForeColor = Color.Black;
                this.lab_PE03.Text = this.lab_PE03.Text.Substring(0, 5) + "0x" + str;
            }
            else
            {
                GlobalVariable.IsStopTickEvent = true;
                System.Windows.Forms.MessageBox.Show(GlobalVariable.MessageString[105] + rmsn.ToString() + RecMessage, GlobalVariable.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                GlobalVariable.IsStopTickEvent = false;
            }

            // A new frame is built for the data word, with the same prefix and half order.
            bSend = new byte[14];
            bSend[0] = 0x30; bSend[1] = 0x30; bSend[2] = 0x30;
            bSend[3] = 0x32; bSend[4] = 0x30; bSend[5] = 0x34;
            for (int j = 0; j < 4; j++)
            {
                bSend[6 + j] = (byte)str1[j + 4];
            }
            for (int j = 0; j < 4; j++)
            {
                bSend[10 + j] = (byte)str1[j];
            }
            // The data word goes two addresses above the control word.
            if (Communication.PCtoDSP(7 + groupid, 4 * subID + 2, ref bSend, 0, 8, ref RecMessage, false))
            {
                this.lab_PE04.Text = this.lab_PE04.Text.Substring(0, 5) + int.Parse(str1, System.Globalization.NumberStyles.HexNumber).ToString();
                RiceSign = true;
            }
            else
            {
                GlobalVariable.IsStopTickEvent = true;
                System.Windows.Forms.MessageBox.Show(GlobalVariable.MessageString[105] + rmsn.ToString() + RecMessage, GlobalVariable.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                GlobalVariable.IsStopTickEvent = false;
            }
        }

        /// <summary>
        /// 读取PATH路径追加时路径
        /// </summary>

        private void ck_showPATH_Read_CheckedChanged(object sender, EventArgs e)
        {


        }
        /// <summary>
        /// 赋值停止动作PATH
        /// </summary>

        private void btn_stopPATH_Write_Click(object sender, EventArgs e)
        {

            // The same wait for a pending asynchronous operation as in the other handlers.
            if (GlobalVariable.AsyncResult != null && !GlobalVariable.AsyncResult.IsCompleted)
            {
                GlobalVariable.AsyncResult.AsyncWaitHandle.WaitOne();
            }
            string RecMessage = null;

            byte[] bSend = new byte[14];
            bSend[0] = 0x30; bSend[1] = 0x30; bSend[2] = 0x30;
            bSend[3] = 0x32; bSend[4] = 0x30; bSend[5] = 0x34;
            // These four bytes fill the slot that btn_runPATH_Write_Click fills with a path
            // number, so this button always writes one fixed value.
            bSend[6] = 0x30; bSend[7] = 0x33; bSend[8] = 0x45; bSend[9] = 0x38;
            bSend[10] = 0x30; bSend[11] = 0x30; bSend[12] = 0x30; bSend[13] = 0x30;

            // Register 8, address 0xA2 is also the target of the run-path write, so both buttons
            // set the same value; success needs no further action.
            if (Communication.PCtoDSP(8, 0XA2, ref bSend, 0, 8, ref RecMessage, false))
            {
            }

            else
            {
                GlobalVariable.IsStopTickEvent = true;
                System.Windows.Forms.MessageBox.Show(GlobalVariable.MessageString[106] + RecMessage, GlobalVariable.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                GlobalVariable.IsStopTickEvent = false;
            }
        }

        /// <summary>
        /// 赋值运行PATH
        /// </summary>

        private void btn_runPATH_Write_Click(object sender, EventArgs e)
        {

            if (GlobalVariable.AsyncResult != null && !GlobalVariable.AsyncResult.IsCompleted)
            {
                GlobalVariable.AsyncResult.AsyncWaitHandle.WaitOne();
            }

            string RecMessage = null;

            byte[] bSend = new byte[14];
            bSend[0] = 0x30; bSend[1] = 0x30; bSend[2] = 0x30;
            bSend[3] = 0x32; bSend[4] = 0x30; bSend[5] = 0x34;
            // The path number is typed in decimal; for example 10 becomes "000A" and fills bytes 6
            // to 9.
            int runPATHNo = int.Parse(this.tB_runPATH.Text);

            string runPATH = runPATHNo.ToString("X4");
            for (int j = 0; j < 4; j++)
            {
                bSend[6 + j] = (byte)runPATH[j];
            }

            // The upper half is the same constant as in the stop-path frame.
            bSend[10] = 0x30; bSend[11] = 0x30; bSend[12] = 0x30; bSend[13] = 0x30;

            if (Communication.PCtoDSP(8, 0XA2, ref bSend, 0, 8, ref RecMessage, false))
            {
            }

            else
            {
                GlobalVariable.IsStopTickEvent = true;
                System.Windows.Forms.MessageBox.Show(GlobalVariable.MessageString[106] + RecMessage, GlobalVariable.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                GlobalVariable.IsStopTickEvent = false;
            }
        }

        /// <summary>
        /// Sends the parameter page to the addresses listed in row 0 of HomeAndParameter_WriteData,
        /// using the values packed into row 1.
        /// </summary>
        private void but_WRITE2_Parameter_Click(object sender, EventArgs e)
        {
            if (GlobalVariable.AsyncResult != null && !GlobalVariable.AsyncResult.IsCompleted)
            {
                GlobalVariable.AsyncResult.AsyncWaitHandle.WaitOne();
            }
            Parameter_Control2Matrix();
            string RecMessage = null;
            string strWRITEDATA, strADDRESS;
            // The number of entries comes from row 0, so row 1 needs at least as many values.
            for (int i = 0; i < HomeAndParameter_WriteData[0].Length; i++)
            {

                // Entry 1 is skipped while Check_ServoOnStatus reports true, and entries 2 and 3
                // are skipped when their limit check boxes are cleared.
                if (Check_ServoOnStatus() && i == 1)
                {
                    continue;
                }
                if (!ck_Plimit.Checked && i == 2)
                {
                    continue;
                }
                if (!ck_Nlimit.Checked && i == 3)
                {
                    continue;
                }
                // Padding to eight digits here lets the unpadded values from
                // Parameter_Control2Matrix be split into two halves.
                strWRITEDATA = HomeAndParameter_WriteData[1][i].PadLeft(8, '0');
                byte[] bSend = new byte[14];

                bSend[0] = 0x30; bSend[1] = 0x30; bSend[2] = 0x30;
                bSend[3] = 0x32; bSend[4] = 0x30; bSend[5] = 0x34;
                for (int j = 0; j < 4; j++)
                {
                    bSend[6 + j] = (byte)strWRITEDATA[j + 4];
                }
                for (int j = 0; j < 4; j++)
                {
                    bSend[10 + j] = (byte)strWRITEDATA[j];
                }

                // The address entry gives the register in hex at characters 2 and 3 and the
                // address at characters 4 and 5, so each entry needs at least six characters.
                int rwc = int.Parse(HomeAndParameter_WriteData[0][i].Substring(2, 2), System.Globalization.NumberStyles.HexNumber);//读写类型位置
                int rrc = int.Parse(HomeAndParameter_WriteData[0][i].Substring(4, 2), System.Globalization.NumberStyles.HexNumber);//寄存器位置
                if (Communication.PCtoDSP(rwc, rrc, ref bSend, 0, 8, ref RecMessage, false))
                {
                    this.tb_PA06.ForeColor = this.tb_PA07.ForeColor = this.tb_PF86.ForeColor = this.tb_PF87.ForeColor = Color.Black;
                }
                else
                {
                    GlobalVariable.IsStopTickEvent = true;
                    System.Windows.Forms.MessageBox.Show(GlobalVariable.MessageString[107] + RecMessage, GlobalVariable.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    GlobalVariable.IsStopTickEvent = false;
                    // The first failure stops the loop, and the remaining entries are not sent.
                    return;

                }
            }
        }
    }
}
