/*
 * Provides the floating editor for one parameter's setting value in the table, along with the
 * checks and bookkeeping around it. It also contains the entry points for reading or writing all
 * parameters and the checks for values loaded from a parameter file. The editor methods share
 * settingValueTextBox, whose ParameterIndex is its table row, with settingValuePanel.
 * ShowSettingValueTextBox keeps the panel over that row as the table scrolls, and
 * SelectSettingValueTextBox scrolls the row fully into view before focusing. ValidateSettingValue
 * commits an edit into settingValues and parameterChangedFlags, which
 * ProcessAfterRefreshInitialValue later uses to repaint the changed cells red. File values are
 * checked by SettingValueFromOpenParameterFile into tempSettingValues, using the two
 * CheckParameterSetValueRange overloads.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using SDAControl;
using CustomPopManager;

namespace GalvoNor.FunctionDlg
{
    internal partial class ParameterListForm : FunctionForm, IParameterSet
    {
        #region Event

        /// <summary>
        /// Raised through the protected On... methods below, each with this form as sender and
        /// empty EventArgs.
        /// </summary>
        protected event EventHandler ParameterReadComplete;
        protected event EventHandler ParameterWriteComplete;
        protected event EventHandler ParameterCommunicationError;

        protected virtual void OnParameterReadComplete()
        {
            // With no subscribers the event field is null, so the check skips the call instead of
            // throwing.
            if (ParameterReadComplete != null)
                ParameterReadComplete(this, new EventArgs());
        }

        protected virtual void OnParameterWriteComplete()
        {
            if (ParameterWriteComplete != null)
                ParameterWriteComplete(this, new EventArgs());
        }

        protected virtual void OnParameterCommunicationError()
        {
            if (ParameterCommunicationError != null)
                ParameterCommunicationError(this, new EventArgs());
        }

        #endregion

        private void ShowSettingValueTextBox(Point scrollPos)
        {
            // Row top in client pixels is row index times row height, plus the scroll reading Y,
            // plus the header height. For example, with rows 20 high, a header 25 high, index 3
            // and Y -40, the row top is 60 - 40 + 25 = 45.
            int pos = settingValueTextBox.ParameterIndex * excelTable1.RowStyles.Height + scrollPos.Y + excelTable1.HeaderStyles.Height;
            // The row is hidden when it lies wholly under the header band or starts at or below
            // the bottom edge of the table's client area.
            if ((pos + settingValueTextBox.Height) <= excelTable1.HeaderStyles.Height ||
                pos >= excelTable1.ClientSize.Height)
            {
                settingValuePanel.Visible = false;
            }
            else
            {
                // The row is partly covered by the header. The panel is pinned just below the
                // header and shortened by the covered amount a, and the text box is moved up by a
                // inside it so that only its lower part shows. With index 0, Y -10, header 25 and
                // a box 20 high: pos 15, a 10, panel height 10, box top -10.
                if (pos < excelTable1.HeaderStyles.Height)
                {
                    int a = excelTable1.HeaderStyles.Height - pos;
                    settingValuePanel.Top = excelTable1.HeaderStyles.Height;
                    settingValuePanel.Height = settingValueTextBox.Height - a;
                    settingValueTextBox.Top = -a;
                }
                else
                {
                    settingValuePanel.Top = pos;
                    settingValuePanel.Height = settingValueTextBox.Height;
                    settingValueTextBox.Top = 0;
                }
                settingValuePanel.Visible = true;
            }
            // The single-parameter write button follows the saved Online setting each time the
            // panel is placed.
            btnWriteSingleParameter.Enabled = Properties.Settings.Default.Online;
        }

        /// <summary>
        /// Scrolls the table so the editor row is fully visible, then focuses the box. The new
        /// scroll position is built from the negated reading, plus or minus the pixel shift needed.
        /// </summary>
        private void SelectSettingValueTextBox()
        {
            Point scrollPos = excelTable1.ScrollPosition;

            if (settingValuePanel.Visible)
            {
                // The panel is clipped under the header, as set by ShowSettingValueTextBox. It is
                // restored to full height and the table is scrolled back by the clipped amount, so
                // the row shows whole below the header.
                if (settingValuePanel.Height < settingValueTextBox.Height)
                {
                    int a = settingValueTextBox.Height - settingValuePanel.Height;
                    settingValuePanel.Height = settingValueTextBox.Height;
                    settingValueTextBox.Location = Point.Empty;
                    excelTable1.ScrollPosition = new Point(-scrollPos.X, -scrollPos.Y - a);
                }
                else
                {
                    int pos = settingValueTextBox.ParameterIndex * excelTable1.RowStyles.Height + scrollPos.Y + excelTable1.HeaderStyles.Height;
                    // The row is not clipped at the top, but its bottom may run past the client
                    // area. If so, the table scrolls forward by the overflow and the panel moves
                    // up by the same amount to stay on the row.
                    if ((pos + excelTable1.RowStyles.Height) > excelTable1.ClientSize.Height)
                    {
                        int a = pos + excelTable1.RowStyles.Height - excelTable1.ClientSize.Height;
                        excelTable1.ScrollPosition = new Point(-scrollPos.X, -scrollPos.Y + a);
                        settingValuePanel.Top -= a;
                    }
                }
            }
            else
            {
                settingValuePanel.Height = settingValueTextBox.Height;
                settingValueTextBox.Location = Point.Empty;
                // The panel is hidden, so the row is off screen either above or below. Row above
                // the header: scroll back until it sits right under the header. Row below: scroll
                // forward until it is the last full row, at client height minus row height.
                int a = settingValueTextBox.ParameterIndex * excelTable1.RowStyles.Height + scrollPos.Y + excelTable1.HeaderStyles.Height;
                if (a < excelTable1.HeaderStyles.Height)
                {
                    excelTable1.ScrollPosition = new Point(-scrollPos.X, -scrollPos.Y - (excelTable1.HeaderStyles.Height - a));
                    settingValuePanel.Top = excelTable1.HeaderStyles.Height;
                }
                else
                {
                    int topY = excelTable1.ClientSize.Height - excelTable1.RowStyles.Height;
                    excelTable1.ScrollPosition = new Point(-scrollPos.X, -scrollPos.Y + (a - topY));
                    settingValuePanel.Top = topY;
                }
                settingValuePanel.Visible = true;
            }

            settingValueTextBox.Focus();
            // Char values get their whole text selected so that typing replaces them. Other types
            // put the caret at the end of the text.
            if (settingValueTextBox.ParameterType == SetValueType.Char)
            {
                settingValueTextBox.SelectionStart = 0;
                settingValueTextBox.SelectionLength = settingValueTextBox.TextLength;
            }
            else
            {
                settingValueTextBox.SelectionStart = settingValueTextBox.TextLength;
            }
        }

        /// <summary>
        /// Returns false when the text box rejects the value. In that case a message is shown and
        /// the box is focused again, so the edit stays open.
        /// </summary>
        private bool ValidateSettingValue()
        {
            string errormsg;
            bool b = settingValueTextBox.ValidateSettingValue(out errormsg);
            if (b)
            {
                // The value is stored only when the text really changed. That change is what
                // paints cell 5 of the row red and sets the changed flag, and an unchanged value
                // leaves both as they were.
                if (settingValues[settingValueTextBox.Parameter.Group][settingValueTextBox.Parameter.Number]
                    != settingValueTextBox.Text)
                {
                    settingValues[settingValueTextBox.Parameter.Group][settingValueTextBox.Parameter.Number]
                        = settingValueTextBox.Text;
                    ExcelTable.ExcelTableItem.ExcelTableSubItem subItem
                        = excelTable1.Items[settingValueTextBox.ParameterIndex].SubItems[5];
                    subItem.UseVisualStyleForeColor = false;
                    subItem.ForeColor = Color.Red;
                    subItem.Text = settingValueTextBox.Text;

                    parameterChangedFlags[settingValueTextBox.Parameter.Group][settingValueTextBox.Parameter.Number] = true;
                }
                // The editor is hidden whether or not the value changed, once it passes
                // validation.
                HideSettingValueTextBox();
            }
            else
            {
                MessageBox.Show(this, errormsg, GlobalVariable.MessageBoxTitle,
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                SelectSettingValueTextBox();
            }
            return b;
        }

        private void UpdateSmallHelper()
        {
            // There is no help text when no parameter is assigned or the value type is Char. The
            // message is cleared and the helper is hidden.
            if (!(settingValueTextBox.AssignParameter
                && settingValueTextBox.ParameterType != SetValueType.Char))
            {
                smallHelper.Message = "";
                smallHelper.Visible = false;
                return;
            }

            StringBuilder message = new StringBuilder(256);
            StringBuilder strmessage = new StringBuilder();
            // The heading is the group symbol and the parameter number plus one in two digits, so
            // number 4 shows as "-05". The initial value is shown after a "0x" prefix.
            strmessage.Append(ParameterGroupSymbols[settingValueTextBox.Parameter.Group] + "-"
                + (settingValueTextBox.Parameter.Number + 1).ToString("D2") + Environment.NewLine);
            strmessage.Append(strInitialValue + ": 0x"
                + InitialValues[settingValueTextBox.Parameter.Group][settingValueTextBox.Parameter.Number]
                + Environment.NewLine);

            // Help lines are read from the ParameterHelper section of the language file under keys
            // Helper<symbol>-NN_0, _1, and so on. Reading stops at the first key for which
            // GetPrivateProfileString returns false. The buffer holds up to 256 characters per
            // line.
            string keyname = "Helper" + ParameterGroupSymbols[settingValueTextBox.Parameter.Group] + "-"
                + (settingValueTextBox.Parameter.Number + 1).ToString("D2") + "_";
            int index = 0;
            while (GlobalVariable.GetPrivateProfileString(
                "ParameterHelper", keyname + index, "", message, message.Capacity, GlobalVariable.LanguageFilePath))
            {
                // A stored entry of backslash-n stands for an empty line in the help text.
                if (message.ToString() == "\\n")
                    strmessage.Append(Environment.NewLine);
                else
                    strmessage.Append(message.ToString() + Environment.NewLine);
                // The buffer is emptied so that the next key's text is not mixed with this one.
                message.Remove(0, message.Length);
                index++;
            }
            smallHelper.Message = strmessage.ToString();
            // The helper is shown only when the checkbox is ticked and the editor panel is
            // visible.
            smallHelper.Visible = ckSmallHelper.Checked && settingValuePanel.Visible;
        }

        #region IParameterSet 成员

        protected void InitializeParameterValues()
        {
            // OnLoad runs first, and then each group's initial values are copied over its setting
            // values. A group is skipped, keeping its current values, when either array is null or
            // their lengths differ.
            OnLoad(EventArgs.Empty);
            for(int i = 0; i < InitialValues.Length; i++)
            {
                if (InitialValues[i] != null
                    && settingValues[i] != null
                    && InitialValues[i].Length == settingValues[i].Length)
                    Array.Copy(InitialValues[i], 0, settingValues[i], 0, InitialValues[i].Length);
            }
        }

        protected void StartReadAllParameters()
        {
            // The mode and the main form's continuing-communication flag are set before timer1
            // starts.
            communicationType = CommunicationType.ReadAllParameter;
            ((MainForm)GlobalVariable.MainForm).ContinuingCommunicationFlag = true;
            timer1.Start();
        }

        protected void StartWriteAllParameters(string[][] parameterValues)
        {
            // A null array leaves everything unchanged and starts nothing.
            if (parameterValues == null)
                return;

            // The given jagged array becomes the form's settingValues by reference, so later edits
            // to it are seen by this form.
            settingValues = parameterValues;
            communicationType = CommunicationType.WriteAllParameter;
            ((MainForm)GlobalVariable.MainForm).ContinuingCommunicationFlag = true;
            timer1.Start();
        }

        protected int GetParameterLength(int groupIndex)
        {
            // Returns -1 when the counts are missing or the index is negative or past the last
            // group.
            if (ParameterNumbers == null || groupIndex < 0 || groupIndex >= ParameterNumbers.Length)
                return -1;
            else
                return ParameterNumbers[groupIndex];
        }

        protected string[] GetParameterGroupNames()
        {
            // Callers get an empty array instead of null. Otherwise the form's own symbol array is
            // returned, not a copy.
            if (ParameterGroupSymbols == null)
                return new string[] { };
            else
                return ParameterGroupSymbols;
        }

        #endregion

        /// <summary>
        /// Checks one value read from a parameter file and stores the result in
        /// tempSettingValues[groupIndex][number]. Format errors add code 6 for hex or 7 for
        /// decimal, log a line, leave the slot unwritten and return false. An out-of-range value
        /// stores the initial value instead, adds code 8, logs old ==&gt; new and still returns
        /// true.
        /// </summary>
        private bool SettingValueFromOpenParameterFile(int groupIndex, int number, string strPrRange, string strVal)
        {
            if (GlobalVariable.ServoType == ServoTypes.SDH_Communication_LS1 || GlobalVariable.ServoType == ServoTypes.SDH_EtherCAT)
            {
                // 出廠参数0 2.20掃瞄码.EG1E1P-FPS50AD14B01603A5通訊軸卡 開啟檔案錯誤
                if (GlobalVariable.ServoType == ServoTypes.SDH_EtherCAT && strServoType == "SDE")
                {
                    // For this drive pairing, parameter index 20 of group 2 is reparsed as hex and
                    // rewritten as eight upper-case digits, so "0x1a2b" becomes "0x00001A2B". Text
                    // that does not parse is left as is.
                    if (groupIndex == 2 && number == 20)
                    {
                        uint value;
                        if (uint.TryParse(strVal.Replace("0x", "").Replace("0X", ""), System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.InvariantCulture, out value))
                            strVal = "0x" + value.ToString("X8");
                    }
                }
                else if (GlobalVariable.ServoType == ServoTypes.SDH_Communication_LS1 && strServoType == "SDE_P"
                    && groupIndex == 2 && number == 20)
                {
                    // Here a plain decimal entry for that parameter is turned into eight-digit
                    // hex, so "4096" becomes "0x00001000". Text that already starts with 0x is
                    // left alone.
                    uint value;
                    if (!strVal.StartsWith("0x", StringComparison.OrdinalIgnoreCase) && uint.TryParse(strVal, out value))
                        strVal = "0x" + string.Format("{0:X}", value).PadLeft(8, '0');
                }
            }

            // A range string ending in 'h' marks the parameter as hexadecimal. Otherwise the value
            // is read as a decimal integer.
            if (strPrRange[strPrRange.Length - 1] == 'h')
            {
                //参数为16进制格式
                if (GlobalVariable.ServoType == ServoTypes.A2F_Communication
                    || GlobalVariable.ServoType == ServoTypes.A2F_RS232)
                {
                    strVal = strVal.ToUpper();
                    // These drive types take exactly four hex digits, so after upper-casing,
                    // "0x00ff" passes as "0X00FF" and "00FF" is what gets stored.
                    if (strVal.Length != 6 || strVal[0] != '0' || strVal[1] != 'X')
                    {
                        //开启参数档案错误，参数值并非为16进制格式
                        listOpenMsgCode.Add(6);
                        tbOpenFileMessage.AppendText(ParameterGroupSymbols[groupIndex] + "-"
                            + (number + 1).ToString("D2") + ": " + strHexFormatFalse + Environment.NewLine);
                        return false;
                    }
                    string strLow = strVal.Substring(2, 4);
                    // Each digit is checked by hand for 0-9 or A-F, which is possible because the
                    // text was upper-cased.
                    for (int i = 0; i < 4; i++)
                    {
                        if ((strLow[i] < '0' || strLow[i] > '9')
                            && (strLow[i] < 'A' || strLow[i] > 'F'))
                        {
                            //开启参数档案错误，参数值并非为16进制格式
                            listOpenMsgCode.Add(6);
                            tbOpenFileMessage.AppendText(ParameterGroupSymbols[groupIndex] + "-"
                                + (number + 1).ToString("D2") + ": " + strHexFormatFalse + Environment.NewLine);
                            return false;
                        }
                    }
                    if (CheckParameterSetValueRange(strPrRange, strLow))
                    {
                        tempSettingValues[groupIndex][number] = strLow;
                    }
                    else
                    {
                        tempSettingValues[groupIndex][number] = InitialValues[groupIndex][number];
                        listOpenMsgCode.Add(8);
                        tbOpenFileMessage.AppendText(ParameterGroupSymbols[groupIndex] + "-"
                            + (number + 1).ToString("D2") + ": " + strParameterOverRange + " (0x" + strLow + " ==> 0x"
                            + InitialValues[groupIndex][number] + ")" + Environment.NewLine);
                    }
                }
                else
                {
                    strVal = strVal.ToUpper();
                    // The other drive types accept either 4 or 8 hex digits after "0X", so the
                    // length is 6 or 10.
                    if ((strVal.Length != 6 && strVal.Length != 10) || strVal[0] != '0' || strVal[1] != 'X')
                    {
                        //开启参数档案错误，参数值并非为16进制格式
                        listOpenMsgCode.Add(6);
                        tbOpenFileMessage.AppendText(ParameterGroupSymbols[groupIndex] + "-"
                            + (number + 1).ToString("D2") + ": " + strHexFormatFalse + Environment.NewLine);
                        return false;
                    }
                    string strVal1 = strVal.Substring(2, strVal.Length - 2);
                    for (int i = 0; i < strVal1.Length; i++)
                    {
                        if ((strVal1[i] < '0' || strVal1[i] > '9')
                            && (strVal1[i] < 'A' || strVal1[i] > 'F'))
                        {
                            //开启参数档案错误，参数值并非为16进制格式
                            listOpenMsgCode.Add(6);
                            tbOpenFileMessage.AppendText(ParameterGroupSymbols[groupIndex] + "-"
                                + (number + 1).ToString("D2") + ": " + strHexFormatFalse + Environment.NewLine);
                            return false;
                        }
                    }
                    if (CheckParameterSetValueRange(strPrRange, strVal1))
                    {
                        tempSettingValues[groupIndex][number] = strVal1;
                    }
                    else
                    {
                        tempSettingValues[groupIndex][number] = InitialValues[groupIndex][number];
                        listOpenMsgCode.Add(8);
                        tbOpenFileMessage.AppendText(ParameterGroupSymbols[groupIndex] + "-"
                            + (number + 1).ToString("D2") + ": " + strParameterOverRange + " (0x" + strVal1 + " ==> 0x"
                            + InitialValues[groupIndex][number] + ")" + Environment.NewLine);
                    }
                }
            }
            else
            {
                //参数为10进制格式
                int val;
                // int.TryParse with default settings allows a sign and surrounding spaces. The
                // stored text is the parsed number, so "+007" is saved as "7".
                if (!int.TryParse(strVal, out val))
                {
                    listOpenMsgCode.Add(7);
                    tbOpenFileMessage.AppendText(ParameterGroupSymbols[groupIndex] + "-"
                        + (number + 1).ToString("D2") + ": " + strDecFormatFalse + Environment.NewLine);
                    return false;
                }
                if (CheckParameterSetValueRange(strPrRange, val))
                {
                    tempSettingValues[groupIndex][number] = val.ToString();
                }
                else
                {
                    tempSettingValues[groupIndex][number] = InitialValues[groupIndex][number];
                    listOpenMsgCode.Add(8);
                    tbOpenFileMessage.AppendText(ParameterGroupSymbols[groupIndex] + "-"
                        + (number + 1).ToString("D2") + ": " + strParameterOverRange + " (" + val
                        + " ==> " + InitialValues[groupIndex][number] + ")" + Environment.NewLine);
                }
            }
            return true;
        }

        /// <summary>
        /// Both range bounds and the value are read as hex. The range is stripped of "0x", "h" and
        /// "H" and split on '-', '~' or space, and the first and last pieces are the bounds. For
        /// example, "0000h-FFFFh" gives 0 to 65535, so "1A2B" (6699) passes. Null, empty or
        /// unparsable input returns false.
        /// </summary>
        private bool CheckParameterSetValueRange(string _strRange, string strVal)
        {
            if (string.IsNullOrEmpty(_strRange) || string.IsNullOrEmpty(strVal))
            {
                return false;
            }
            string[] temp = _strRange.Replace("0x", "").Replace("h", "").Replace("H", "").Trim().Split(new char[3] { '-', '~', ' ' });
            Int64 lowVal = 0;
            Int64 highVal = 0;
            if (!Int64.TryParse(temp[0].Trim(), System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.InvariantCulture, out lowVal))
            {
                return false;
            }
            if (!Int64.TryParse(temp[temp.Length - 1].Trim(), System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.InvariantCulture, out highVal))
            {
                return false;
            }
            Int64 tmp = 0;
            if (!Int64.TryParse(strVal.Replace("0x", "").Replace("h", "").Replace("H", "").Trim(), System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.InvariantCulture, out tmp))
            {
                return false;
            }
            return (tmp >= lowVal && tmp <= highVal);
        }

        /// <summary>
        /// Decimal range check. The dash search starts at position 1 so that a minus sign on the
        /// low bound is not taken as the separator. For example, "-100-100" splits into "-100" and
        /// "100". False is returned if either bound does not parse.
        /// </summary>
        private bool CheckParameterSetValueRange(string _strRange, int val)
        {
            if (string.IsNullOrEmpty(_strRange))
                return false;

            _strRange = _strRange.Replace("0x", "").Replace("h", "").Replace("H", "");
            int delimiterPos = _strRange.IndexOf('-', 1);
            string firstVal = _strRange.Substring(0, delimiterPos);
            string secondVal = _strRange.Substring(delimiterPos + 1, _strRange.Length - (delimiterPos + 1));
            int lowVal = 0, highVal = 0;
            if (!(int.TryParse(firstVal, out lowVal) && int.TryParse(secondVal, out highVal)))
                return false;
            return (val >= lowVal && val <= highVal);
        }

        private void ProcessAfterRefreshInitialValue()
        {
            // Only the basic groups are repainted. For any group index at or past
            // basicParameterGroupNumber, nothing is done.
            if (curParGroupIndex >= basicParameterGroupNumber)
                return;

            ExcelTable.ExcelTableItem.ExcelTableSubItem subItem;
            ParameterListForm.Parameter[] pArrays = GetParameterArray();
            // pArrays is assumed to line up with the table rows, index for index. Only cells still
            // in default colour or red are touched, so any other custom colour is kept, and each
            // one becomes red if its changed flag is set or default otherwise.
            for (int i = 0; i < excelTable1.Items.Count; i++)
            {
                subItem = excelTable1.Items[i].SubItems[5];
                if (subItem.UseVisualStyleForeColor || subItem.ForeColor == Color.Red)
                {
                    if (parameterChangedFlags[pArrays[i].Group][pArrays[i].Number])
                    {
                        subItem.UseVisualStyleForeColor = false;
                        subItem.ForeColor = Color.Red;
                    }
                    else
                        subItem.UseVisualStyleForeColor = true;
                }
            }

        }


        /// <summary>
        /// Maps a position in the configured group write order to a group index. If the GrpWrtOdr
        /// entry at that position names a known group symbol, that symbol's index is returned.
        /// Otherwise the position itself is returned. The configuration file is read again on every
        /// call.
        /// </summary>
        private int toGrpWrtOdrIndex(int index)
        {
            int result = index;
            string path = CommunicationUtility.GetConfigurationFilePath();
            string[] GrpWrtOdr = CommunicationUtility.GetConfigurationItemValues(path, "ParameterList", "GrpWrtOdr");
            if (GrpWrtOdr != null && GrpWrtOdr.Length > index)
            {
                int iTemp = Array.IndexOf<string>(ParameterGroupSymbols, GrpWrtOdr[index]);
                if (iTemp >= 0) result = iTemp;
            }
            return result;
        }

        /// <summary>
        /// 確認轉態 True:Servo On狀態 False：Servo off狀態 
        /// </summary>
        private bool Check_ServoOnStatus()
        { 
            byte[] rBuffer = new byte[4];
            // The four reply bytes are compared as ASCII digit characters: "0000" means servo off
            // and "0001" means servo on.
            if (Communication.DSPtoPC(2, 0x0, ref rBuffer, 0x0, 4, ref errMsg))
            {
                if (rBuffer[0] == (int)'0' && rBuffer[1] == (int)'0' && rBuffer[2] == (int)'0' && rBuffer[3] == (int)'0')
                {
                    return false;
                }
                else if (rBuffer[0] == (int)'0' && rBuffer[1] == (int)'0' && rBuffer[2] == (int)'0' && rBuffer[3] == (int)'1')
                {
                    return true;
                }
                else
                {
                    // Any other reply shows a warning and returns false, so false covers both
                    // servo off and an unknown state.
                    errMsg = GlobalVariable.MessageString[3] + errMsg;
                    MessageBox.Show(this, errMsg, GlobalVariable.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    return false;
                }
            }
            else
            {
                // When the read itself fails, a different message is prefixed to the error text
                // and false is also returned.
                errMsg = GlobalVariable.MessageString[11] + errMsg;
                MessageBox.Show(this, errMsg, GlobalVariable.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);

                return false;
            }
        }

        private void Control_Click(object sender, EventArgs e)
        {
            // Clicking any control wired to this handler closes the pop-up.
            popManager.Hide();
        }

        protected override string Help_Path
        {
            // A fixed help key for this form.
            get { return "servo_manual_parameter"; }
        }

        /// <summary>
        /// True only when the first line of the file contains the header text. Any exception leaves
        /// the result false, including a missing file or an empty file whose null first line makes
        /// Contains throw.
        /// </summary>
        protected bool IsOldParFmt(string filename)
        {
            string header = "Synorel Drive";
            bool result = false;
            try {
                using (StreamReader reader = System.IO.File.OpenText(filename))
                {
                    if (reader.ReadLine().Contains(header))
                        result = true;
                    reader.Close();
                }
            } catch (System.Exception) {
                // Do nothing.
            }
            return result;
        }
    }
}
