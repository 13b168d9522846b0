/*
 * Handles the parameter list form's toolbar and grid actions: opening and saving parameter files,
 * comparing the current settings with factory values or with the drive, printing or previewing
 * parameters, and editing a single value in place. All of these work on the form's shared jagged
 * tables, indexed by group and zero-based number, such as settingValues, InitialValues, Ranges and
 * parameterAttributeFlags. The number of visible groups depends on the servo type and on the two
 * hidden-parameter switches. Grid rows built in cbGroup_SelectionChangeCommitted carry names like
 * "PA-05", and excelTable1_MouseDown parses these back into a group and number before placing
 * settingValueTextBox over the value column. A double click on that text box opens a per-parameter
 * dialog, found by type name through reflection.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using GalvoNor.Dialog;
using GalvoNor.PameForm;
using SDAControl;
using GalvoNor.Properties;



namespace GalvoNor.FunctionDlg
{
    internal partial class ParameterListForm : FunctionForm, IParameterSet
    {
        /// <summary>
        /// Lets the user pick a file, stores the chosen folder and filter in the user settings,
        /// resets the open-message tab, and reads the file with the old or new format reader, as
        /// IsOldParFmt decides. On success it refreshes the grid and the window title. On failure
        /// it shows errMsg in a message box only if errMsg is not empty. Returns false when the
        /// dialog is cancelled.
        /// </summary>
        bool OpenParameterFile()
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Filter = "Parameter File (*.par)|*.par|Excel File (*.xls)|*.xls|Text File (*.txt)|*.txt";
                dlg.RestoreDirectory = true;

                // The saved folder is applied only if it still exists; otherwise the dialog keeps
                // its own default.
                string dir = Settings.Default.OpenParameterFileDirectory;
                if (Directory.Exists(dir))
                {
                    dlg.InitialDirectory = dir;
                }
                // FilterIndex is 1-based, so 1 selects the .par filter in the list above.
                dlg.FilterIndex = Settings.Default.OpenParameterFileTypeIndex;
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    // Settings are saved as soon as a file is chosen and before it is read, so a
                    // later read failure still keeps the folder and filter for next time.
                    Settings.Default.OpenParameterFileDirectory = Path.GetDirectoryName(dlg.FileName);
                    Settings.Default.OpenParameterFileTypeIndex = dlg.FilterIndex;
                    Settings.Default.Save();


                    // clear tbOpenFileMessage text
                    tbOpenFileMessage.Text = "";
                    // listOpenMsgCode is cleared together with the text so both start fresh for
                    // this file. The popup manager is shown and tab 0 is selected so the read
                    // messages are visible.
                    listOpenMsgCode.Clear();
                    popManager.Show();
                    tabControl1.SelectedIndex = 0;

                    tbOpenFileMessage.AppendText(strFilePath + Environment.NewLine);
                    tbOpenFileMessage.AppendText(dlg.FileName + Environment.NewLine + Environment.NewLine);
                    tbOpenFileMessage.AppendText(strStartRead + Environment.NewLine + Environment.NewLine);

                    // errMsg is a form field filled by either reader. It is used below both for
                    // warnings after a successful read and for the failure message box.
                    bool IsOldFile = IsOldParFmt(dlg.FileName);


                    // read data from file and check it
                    bool bResult = false;
                    if (IsOldFile)
                        bResult = OpenParameterFile(dlg.FileName, out errMsg);
                    else
                        bResult = OpenParameterFileNewFmt(dlg.FileName, out errMsg);


                    if (bResult)
                    {

                        // Both hidden parameter sets are turned on only when group 0, index 41 of
                        // the newly read values is exactly the string "000000E8" and the
                        // extension, lowercased, is ".par". Otherwise only the first switch is
                        // cleared, and IsShowHideParameter2 keeps its previous value.
                        if (tempSettingValues[0][41] == "000000E8" && Path.GetExtension(dlg.FileName).ToLower() == ".par")
                        {
                            this.IsShowHideParameter1 = true;
                            this.IsShowHideParameter2 = true;
                        }
                        else
                        {
                            this.IsShowHideParameter1 = false;
                        }
                        // pa42 is reset before UpdateParameterContent(true) redraws the grid from
                        // the new values.
                        pa42 = 0;
                        UpdateParameterContent(true);

                        parameterFileName = Path.GetFileNameWithoutExtension(dlg.FileName);
                        Text = titleName + "-" + parameterFileName;
                        // After a successful read, a non-empty errMsg is appended as warnings in
                        // place of the normal end message.
                        if (!string.IsNullOrEmpty(errMsg))
                        {
                            tbOpenFileMessage.AppendText(errMsg);
                        }
                        else
                        {
                            // When listOpenMsgCode already has entries, an extra newline separates
                            // the end message from them.
                            if (listOpenMsgCode.Count == 0)
                            {
                                tbOpenFileMessage.AppendText(strReadEnd);
                            }
                            else
                            {
                                tbOpenFileMessage.AppendText(Environment.NewLine + strReadEnd);
                            }
                        }
                        // 0 is added only after a successful read; a failed read leaves the list
                        // as the reader left it.
                        listOpenMsgCode.Add(0);
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(errMsg))
                        {
                            MessageBox.Show(this, errMsg, GlobalVariable.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                    return bResult;
                }
            }
            return false;
        }

        private void tbSaveParameterFile_Click(object sender, EventArgs e)
        {
            SaveParameterFile();
        }

        /// <summary>
        /// Writes settingValues to a file the user chooses, through SaveParameterFileNewFmt, and
        /// returns true only if that write succeeds. With no file loaded the suggested name is
        /// "United"; otherwise the last opened or saved name is offered. A cancelled dialog, a bad
        /// .par name or a failed write all return false.
        /// </summary>
        private bool SaveParameterFile()
        {
            using (SaveFileDialog dlg = new SaveFileDialog())
            {
                if (parameterFileName == "")
                {
                    dlg.FileName = "United";
                }
                else
                {
                    dlg.FileName = parameterFileName;
                }
                dlg.AddExtension = true;
                dlg.RestoreDirectory = true;
                dlg.Filter = "Parameter File (*.par)|*.par|Excel File (*.xls)|*.xls|Text File (*.txt)|*.txt";
                string dir = Settings.Default.SaveParameterFileDirectory;
                if (Directory.Exists(dir))
                {
                    dlg.InitialDirectory = dir;
                }
                dlg.FilterIndex = Settings.Default.SaveParameterFileTypeIndex;
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    // When the first filter (.par) is selected, the extension must be exactly
                    // ".par". The check is case-sensitive, so a name ending in ".PAR" is rejected,
                    // and nothing is saved or remembered.
                    string extension = Path.GetExtension(dlg.FileName);

                    // 若保存格式为.par文件，需要判断文件路径名是否有效，否则弹出警告框
                    if (dlg.FilterIndex == 1 && extension != ".par")
                    {
                        MessageBox.Show(this, GlobalVariable.MessageString[21], // 文件名无效，重新选择或修改文件名
                            GlobalVariable.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                    }

                    // The folder and filter are stored before writing, so they are kept even if
                    // the write then fails.
                    Settings.Default.SaveParameterFileDirectory = Path.GetDirectoryName(dlg.FileName);
                    Settings.Default.SaveParameterFileTypeIndex = dlg.FilterIndex;
                    Settings.Default.Save();

                    if (SaveParameterFileNewFmt(dlg.FileName, settingValues, out errMsg))
                    {
                        // The saved name becomes parameterFileName, so it appears in the title and
                        // is offered by the next save.
                        parameterFileName = Path.GetFileNameWithoutExtension(dlg.FileName);
                        Text = titleName + "-" + parameterFileName;
                        MessageBox.Show(this, GlobalVariable.MessageString[22], // 存档成功。
                                GlobalVariable.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return true;
                    }

                    // A failed write with an empty errMsg returns false without any message.
                    if (!string.IsNullOrEmpty(errMsg))
                    {
                        MessageBox.Show(this, errMsg, GlobalVariable.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
            return false;
        }

        // 输出指定总字节数的字符串，中文字符看作两个字符
        // 参数count是总输出长度的字节数，非字符个数
        private string PadRightEx(string str, int totalByteCount, char c)
        {
            // Counts the characters that take two bytes in GB2312 and reduces the PadRight width
            // by that count, so each such character fills two columns. For example, "参数" with
            // totalByteCount 10 gives strCount 2, so it is padded to 8 chars: 2 characters plus 6
            // fill chars, which is 4 + 6 = 10 bytes. A string already at or past the width comes
            // back unchanged. totalByteCount minus strCount must not be negative, because PadRight
            // throws ArgumentOutOfRangeException for a negative width.
            System.Text.Encoding encoding = System.Text.Encoding.GetEncoding("gb2312");
            int strCount = 0;
            foreach (char ch in str.ToCharArray())
            {
                if (encoding.GetByteCount(ch.ToString()) == 2)    // 获取字节长度,1为非中文，2为为中文
                {
                    strCount++; ;
                }
            }
            return str.PadRight(totalByteCount - strCount, c);
        }

        // 输出指定总字节数的字符串，中文字符看作两个字符
        // 参数count是总输出长度的字节数，非字符个数
        private string PadLeftEx(string str, int totalByteCount, char c)
        {
            // Same byte counting as PadRightEx, but pads on the left so the text ends up
            // right-aligned. The same rule on a non-negative width applies.
            System.Text.Encoding encoding = System.Text.Encoding.GetEncoding("gb2312");
            int strCount = 0;
            foreach (char ch in str.ToCharArray())
            {
                if (encoding.GetByteCount(ch.ToString()) == 2)    // 获取字节长度,1为非中文，2为为中文
                {
                    strCount++; ;
                }
            }
            return str.PadLeft(totalByteCount - strCount, c);
        }


        /// <summary>
        /// Runs the comparison chosen in CompareParameterDlg. A comparison with initial values is
        /// done entirely here. A comparison with the drive only writes the header lines here and
        /// then hands over to timer1. Each line written to tbCompareMessage gets one code in
        /// listCompareMsgCode, so the two stay in step: 0 to 4 for header messages, and -1 for
        /// blank and detail lines.
        /// </summary>
        private void tbCompareParameter_Click(object sender, EventArgs e)
        {
            using (CompareParameterDlg dlg = new CompareParameterDlg())
            {
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    // The in-place editor is hidden first so it does not stay over the grid while
                    // the compare tab is shown.
                    HideSettingValueTextBox();  // 隐藏当前参数设置文本框

                    popManager.Show();
                    tabControl1.SelectedIndex = 1;	// 显示对照界面
                    tbCompareMessage.Text = "";    // 清空显示
                    listCompareMsgCode.Clear();    // 清空信息列表
                    // strMsg is reused for every lookup from the language file and is emptied
                    // after each use. Its capacity of 256 is passed as the buffer size, so
                    // GetPrivateProfileString truncates longer texts.
                    StringBuilder strMsg = new StringBuilder(256);
                    GlobalVariable.GetPrivateProfileString("ParameterListForm", "ParameterCompareStart", "", strMsg, strMsg.Capacity, GlobalVariable.LanguageFilePath);	// 开始对照参数
                    tbCompareMessage.Text = strMsg.ToString() + Environment.NewLine;
                    strMsg.Remove(0, strMsg.Length);
                    listCompareMsgCode.Add(0);


                    if (dlg.IsCompareInitialValue)		// 对照初始参数
                    {
                        GlobalVariable.GetPrivateProfileString("ParameterListForm", "CompareDefaultValue", "", strMsg, strMsg.Capacity, GlobalVariable.LanguageFilePath);	// 对照默认值参数
                        tbCompareMessage.AppendText(strMsg.ToString() + Environment.NewLine);
                        strMsg.Remove(0, strMsg.Length);
                        listCompareMsgCode.Add(1);


                        tbCompareMessage.AppendText(Environment.NewLine);
                        listCompareMsgCode.Add(-1);
                        int num = 0;
                        int numberOfParameterGroups;
                        // The group count is the normal groups for the servo type, plus hidden set
                        // 1 when it is shown, plus hidden set 2 only when set 1 is also shown.
                        // With 6 normal groups and 1 in each hidden set, this gives 6, 7 or 8
                        // groups.
                        numberOfParameterGroups = NormalParaGroNum_m[(int)GlobalVariable.ServoType];
                        if (bShowHideParameter1)
                        {
                            numberOfParameterGroups = numberOfParameterGroups + HideParaGroNum1_Matrix[(int)GlobalVariable.ServoType];
                            if (bShowHideParameter2)
                            {
                                numberOfParameterGroups = numberOfParameterGroups + HideParaGroNum2_Matrix[(int)GlobalVariable.ServoType];
                            }
                        }
                        string msg;
                        for (int group = 0; group < numberOfParameterGroups; group++)
                        {
                            for (int index = 0; index < ParameterNumbers[group]; index++)
                            {
                                // These entries are left out of the comparison: group 0 index 42
                                // for Type_D and Type_E, and group 2 index 92 for Type_E.
                                if ((group == 0 && index == 42 && GlobalVariable.ServoType == ServoTypes.Type_D) ||
                                    (group == 0 && index == 42 && GlobalVariable.ServoType == ServoTypes.Type_E) ||
                                    (group == 2 && index == 92 && GlobalVariable.ServoType == ServoTypes.Type_E))
                                {
                                    continue;
                                }

                                string valueText1 = settingValues[group][index];
                                string valueText2 = InitialValues[group][index];

                                {
                                    // A range ending in h or H marks a hexadecimal parameter, and
                                    // this flag is passed to GlobalVariable.Compare as its third
                                    // argument. Any non-zero result counts as a difference.
                                    if (GlobalVariable.Compare(valueText1, valueText2, Ranges[group][index].EndsWith("h", StringComparison.InvariantCultureIgnoreCase)) != 0)//不相同
                                    {
                                        string unitString = Ranges[group][index];
                                        // The index is zero-based, so group 0 index 4 is printed
                                        // as "PA-05:".
                                        msg = ParameterGroupSymbols[group] + "-" + (index + 1).ToString("D2") + ":";		//如 PA-01:

                                        // A difference whose range string is empty is neither
                                        // printed nor counted in num.
                                        if (unitString.Length > 0)
                                        {
                                            // Only a lowercase trailing 'h' selects the 0x form.
                                            // Each side is prefixed and padded on the left to 10
                                            // characters, so "0012" prints as "    0x0012". An
                                            // empty value prints as just "0x", padded.
                                            if (unitString[unitString.Length - 1] == 'h')
                                            {
                                                tbCompareMessage.AppendText(msg + ("0x" + (string.IsNullOrEmpty(valueText1) ? string.Empty : valueText1)).PadLeft(10) + " <==> " + ("0x" + (string.IsNullOrEmpty(valueText2) ? string.Empty : valueText2)).PadLeft(10) + Environment.NewLine);
                                            }
                                            else
                                            {
                                                tbCompareMessage.AppendText(msg + (string.IsNullOrEmpty(valueText1) ? string.Empty : valueText1).PadLeft(10) + " <==> " + (string.IsNullOrEmpty(valueText2) ? string.Empty : valueText2).PadLeft(10) + Environment.NewLine);
                                            }
                                            listCompareMsgCode.Add(-1);
                                            ++num;
                                        }
                                    }
                                }
                            }
                        }

                        // The trailing blank line is written only when at least one difference was
                        // listed.
                        if (num != 0)
                        {
                            tbCompareMessage.AppendText(Environment.NewLine);
                            listCompareMsgCode.Add(-1);
                        }

                        // The finished text, the different-count text and num share one line,
                        // which gets code 3.
                        GlobalVariable.GetPrivateProfileString("ParameterListForm", "CompareFinished", "", strMsg, strMsg.Capacity, GlobalVariable.LanguageFilePath);   //对照完毕
                        tbCompareMessage.AppendText(strMsg.ToString() + " ");
                        strMsg.Remove(0, strMsg.Length);
                        GlobalVariable.GetPrivateProfileString("ParameterListForm", "DifferentNumber", "", strMsg, strMsg.Capacity, GlobalVariable.LanguageFilePath);  // 不同参数有
                        tbCompareMessage.AppendText
                        (
                                                 strMsg.ToString() + " " + num + Environment.NewLine
                        );
                        strMsg.Remove(0, strMsg.Length);							 // 条

                        listCompareMsgCode.Add(3);
                    }
                    else
                    {
                        GlobalVariable.GetPrivateProfileString("ParameterListForm", "CompareCurrentValue", "", strMsg, strMsg.Capacity, GlobalVariable.LanguageFilePath);  // 与驱动器当前值对照
                        tbCompareMessage.AppendText(strMsg.ToString() + Environment.NewLine);
                        strMsg.Remove(0, strMsg.Length);
                        listCompareMsgCode.Add(2);

                        tbCompareMessage.AppendText(Environment.NewLine);
                        listCompareMsgCode.Add(-1);
                        GlobalVariable.GetPrivateProfileString("ParameterListForm", "StartReadDriverParameter", "", strMsg, strMsg.Capacity, GlobalVariable.LanguageFilePath);    // 开始读取驱动器参数
                        tbCompareMessage.AppendText(strMsg.ToString() + Environment.NewLine);
                        strMsg.Remove(0, strMsg.Length);
                        listCompareMsgCode.Add(4);

                        tbCompareMessage.AppendText(Environment.NewLine);
                        listCompareMsgCode.Add(-1);

                        // communicationType and ContinuingCommunicationFlag are set before timer1
                        // starts. While either is set, excelTable1_MouseDown will not open the
                        // editor.
                        communicationType = CommunicationType.CompareParameter;

                        (GlobalVariable.MainForm as MainForm).ContinuingCommunicationFlag = true;
                        timer1.Start();
                    }
                }
            }
        }

        /// <summary>
        /// Prints every parameter of the visible groups without a preview. printParameters is
        /// filled before PrintDocument.Print and cleared in finally, so it holds entries only
        /// during the call. A printing exception is shown as a warning.
        /// </summary>
        private void tbPrintAllParameter_Click(object sender, EventArgs e)
        {
            if (printDialog1.ShowDialog() == DialogResult.OK)
            {
                // bPreviewPrint is false here and true in the preview handlers.
                bPreviewPrint = false;
                printParameters.Clear();
                int numberOfParameterGroups;
                numberOfParameterGroups = NormalParaGroNum_m[(int)GlobalVariable.ServoType];
                if (bShowHideParameter1)
                {
                    numberOfParameterGroups = numberOfParameterGroups + HideParaGroNum1_Matrix[(int)GlobalVariable.ServoType];
                    if (bShowHideParameter2)
                    {
                        numberOfParameterGroups = numberOfParameterGroups + HideParaGroNum2_Matrix[(int)GlobalVariable.ServoType];
                    }
                }
                for (int group = 0; group < numberOfParameterGroups; group++)
                {
                    for (int index = 0; index < ParameterNumbers[group]; index++)
                    {
                        printParameters.Add(new Parameter(group, index));
                    }
                }

                try
                {
                    PrintDocument.Print();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(this, ex.Message, GlobalVariable.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                finally
                {
                    printParameters.Clear();
                }
            }
        }

        /// <summary>
        /// Works like printing all parameters, but keeps only entries whose setting differs from
        /// the initial value by plain string inequality, and skips no parameters.
        /// </summary>
        private void tbPrintDifferentParameter_Click(object sender, EventArgs e)
        {
            if (printDialog1.ShowDialog() == DialogResult.OK)
            {
                bPreviewPrint = false;
                printParameters.Clear();
                int numberOfParameterGroups;
                numberOfParameterGroups = NormalParaGroNum_m[(int)GlobalVariable.ServoType];
                if (bShowHideParameter1)
                {
                    numberOfParameterGroups = numberOfParameterGroups + HideParaGroNum1_Matrix[(int)GlobalVariable.ServoType];
                    if (bShowHideParameter2)
                    {
                        numberOfParameterGroups = numberOfParameterGroups + HideParaGroNum2_Matrix[(int)GlobalVariable.ServoType];
                    }

                }
                for (int group = 0; group < numberOfParameterGroups; group++)
                {
                    for (int index = 0; index < ParameterNumbers[group]; index++)
                    {
                        if (settingValues[group][index] != InitialValues[group][index])
                        {
                            printParameters.Add(new Parameter(group, index));
                        }
                    }
                }

                try
                {
                    PrintDocument.Print();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(this, ex.Message, GlobalVariable.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                finally
                {
                    printParameters.Clear();
                }
            }
        }

        /// <summary>
        /// Builds the same full list as tbPrintAllParameter_Click and shows it in
        /// printPreviewDialog1. Unlike printing, no print dialog comes first, and the try block
        /// also covers building the list.
        /// </summary>
        private void tbPreviewPrintAllParameter_Click(object sender, EventArgs e)
        {
            try
            {
                bPreviewPrint = true;
                printParameters.Clear();
                int numberOfParameterGroups;
                numberOfParameterGroups = NormalParaGroNum_m[(int)GlobalVariable.ServoType];
                if (bShowHideParameter1)
                {
                    numberOfParameterGroups = numberOfParameterGroups + HideParaGroNum1_Matrix[(int)GlobalVariable.ServoType];
                    if (bShowHideParameter2)
                    {
                        numberOfParameterGroups = numberOfParameterGroups + HideParaGroNum2_Matrix[(int)GlobalVariable.ServoType];
                    }

                }
                for (int group = 0; group < numberOfParameterGroups; group++)
                {
                    for (int index = 0; index < ParameterNumbers[group]; index++)
                    {
                        printParameters.Add(new Parameter(group, index));
                    }
                }
                printPreviewDialog1.ShowDialog();
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, GlobalVariable.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                printParameters.Clear();
            }
        }

        /// <summary>
        /// Previews only changed parameters, comparing strings as tbPrintDifferentParameter_Click
        /// does. It skips group 0 index 42 for Type_D, Type_E and Type_SDP2, and group 2 index 92
        /// for Type_E.
        /// </summary>
        private void tbPreviewPrintDifferentParameter_Click(object sender, EventArgs e)
        {
            try
            {
                bPreviewPrint = true;
                printParameters.Clear();
                int numberOfParameterGroups;
                numberOfParameterGroups = NormalParaGroNum_m[(int)GlobalVariable.ServoType];
                if (bShowHideParameter1)
                {
                    numberOfParameterGroups = numberOfParameterGroups + HideParaGroNum1_Matrix[(int)GlobalVariable.ServoType];
                    if (bShowHideParameter2)
                    {
                        numberOfParameterGroups = numberOfParameterGroups + HideParaGroNum2_Matrix[(int)GlobalVariable.ServoType];
                    }
                }
                for (int group = 0; group < numberOfParameterGroups; group++)
                {
                    for (int index = 0; index < ParameterNumbers[group]; index++)
                    {
                        if ((group == 0 && index == 42 && GlobalVariable.ServoType == ServoTypes.Type_D) ||
                            (group == 0 && index == 42 && GlobalVariable.ServoType == ServoTypes.Type_E) ||
                            (group == 2 && index == 92 && GlobalVariable.ServoType == ServoTypes.Type_E) ||
                            (group == 0 && index == 42 && GlobalVariable.ServoType == ServoTypes.Type_SDP2))
                        {
                            continue;
                        }

                        if (settingValues[group][index] != InitialValues[group][index])
                        {
                            printParameters.Add(new Parameter(group, index));
                        }
                    }
                }
                printPreviewDialog1.ShowDialog();
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, GlobalVariable.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                printParameters.Clear();
            }
        }

        /// <summary>
        /// Rebuilds the grid rows for the newly selected group after first checking the value being
        /// edited. If that value is invalid, the combo box goes back to curParGroupIndex and the
        /// grid is left as it was.
        /// </summary>
        private void cbGroup_SelectionChangeCommitted(object sender, EventArgs e)
        {

            if (GlobalVariable.ServoType == ServoTypes.Type_SDP2)
            {
                // For Type_SDP2, the shared NormalParaGroNum_m entry is set to 7 on every
                // selection change. The compare and print handlers read their group counts from
                // this same entry.
                NormalParaGroNum_m[(int)GlobalVariable.ServoType] = 7;
            }

            if (settingValueTextBox.AssignParameter && !ValidateSettingValue())
            {
                cbGroup.SelectedIndex = curParGroupIndex;
                return;
            }
            curParGroupIndex = cbGroup.SelectedIndex;

            excelTable1.Items.Clear();
            // Each row holds the parameter name followed by nine sub-items in a fixed order:
            // symbol, description, two attribute icons, read-only icon, setting, initial value,
            // unit and range. excelTable1_ScrollBarScroll relies on the setting being in column 6.
            foreach (Parameter parameter in GetParameterArray())
            {
                #region for j01 setting-pa and pc

                // 若当前为js01，滤过一部分pa和pc参数
                if (GlobalVariable.ServoType == ServoTypes.Type_B)
                {
                    if ((parameter.Group == 0 && parameter.Number == 3) ||   //pa4
                        (parameter.Group == 0 && (parameter.Number >= 7 && parameter.Number <= 10)) ||   //pa8~11
                        (parameter.Group == 0 && (parameter.Number >= 14 && parameter.Number <= 37)) ||   //pa15~38
                        (parameter.Group == 2 && parameter.Number == 13) ||   //pc14
                        (parameter.Group == 2 && (parameter.Number >= 27 && parameter.Number <= 30)))      //pc28~31
                    {
                        continue;
                    }
                }

                #endregion

                SDAControl.ExcelTable.ExcelTableItem item = new SDAControl.ExcelTable.ExcelTableItem();  // 新的行
                // Number is zero-based and printed with two digits, so group 0 number 4 becomes
                // "PA-05". excelTable1_MouseDown parses this text back, so the "symbol-number"
                // format must stay.
                item.Text = ParameterGroupSymbols[parameter.Group] + "-" + (parameter.Number + 1).ToString("D2");		// 参数名
                // for pl and pg
                if (GlobalVariable.ServoType == ServoTypes.Type_SDP2 && parameter.Group == 6)
                {
                    // For Type_SDP2, groups 6 and 7 are named PL and PG, matching the symbol array
                    // that excelTable1_MouseDown sets up for that type.
                    item.Text = "PL" + "-" + (parameter.Number + 1).ToString("D2");
                }
                if (GlobalVariable.ServoType == ServoTypes.Type_SDP2 && parameter.Group == 7)
                {
                    item.Text = "PG" + "-" + (parameter.Number + 1).ToString("D2");
                }


                SDAControl.ExcelTable.ExcelTableItem.ExcelTableSubItem subItem = new SDAControl.ExcelTable.ExcelTableItem.ExcelTableSubItem();
                subItem.Text = Symbols[parameter.Group][parameter.Number];	                            // 参数符号
                item.SubItems.Add(subItem);
                subItem = new SDAControl.ExcelTable.ExcelTableItem.ExcelTableSubItem();
                subItem.Text = Descriptions[parameter.Group][parameter.Number];	                        // 参数说明
                item.SubItems.Add(subItem);
                subItem = new SDAControl.ExcelTable.ExcelTableItem.ExcelTableSubItem();
                // parameterAttributeFlags holds two flags per parameter, at Number * 2 and Number
                // * 2 + 1; for Number 5 these are entries 10 and 11.
                if (parameterAttributeFlags[parameter.Group][parameter.Number * 2])		//	0-重新接通电源后有效 1-重新接通伺服ON后有效 0-无效				
                {
                    subItem.ImageIndex = 2;  // 12	 
                }
                item.SubItems.Add(subItem);
                subItem = new SDAControl.ExcelTable.ExcelTableItem.ExcelTableSubItem();
                if (parameterAttributeFlags[parameter.Group][parameter.Number * 2 + 1])		//	0-立即有效 1-运作指令为0、并且减速到停止时 3-运作指令为0并且保持指定时间时
                {
                    subItem.ImageIndex = 1;		// 11
                }
                item.SubItems.Add(subItem);
                bool isReadable = IsParameterRead(parameter);
                bool isWritable = IsParameterWrite(parameter);
                subItem = new SDAControl.ExcelTable.ExcelTableItem.ExcelTableSubItem();
                // The read-only icon appears only for parameters that can be read but not written.
                if (isReadable && !isWritable)
                {
                    subItem.ImageIndex = 0;		//	1-参数只读不可写
                }
                item.SubItems.Add(subItem);
                subItem = new SDAControl.ExcelTable.ExcelTableItem.ExcelTableSubItem();
                // Not being readable takes priority, so an unreadable value is gray even if it is
                // flagged as changed. Red needs both a writable parameter and the changed flag.
                if (!isReadable)	 // 读取无效
                {
                    subItem.UseVisualStyleForeColor = false;
                    subItem.ForeColor = Color.Gray;            // 灰色
                }
                else if (isWritable && parameterChangedFlags[parameter.Group][parameter.Number])
                {
                    subItem.UseVisualStyleForeColor = false;
                    subItem.ForeColor = Color.Red;             // 红色
                }
                subItem.Text = settingValues[parameter.Group][parameter.Number];	                        // 参数设定值
                item.SubItems.Add(subItem);
                subItem = new SDAControl.ExcelTable.ExcelTableItem.ExcelTableSubItem();
                subItem.Text = InitialValues[parameter.Group][parameter.Number];	                        // 参数出厂设定值
                item.SubItems.Add(subItem);
                subItem = new SDAControl.ExcelTable.ExcelTableItem.ExcelTableSubItem();
                subItem.Text = Units[parameter.Group][parameter.Number];	                                // 单位
                item.SubItems.Add(subItem);
                subItem = new SDAControl.ExcelTable.ExcelTableItem.ExcelTableSubItem();
                subItem.Text = Ranges[parameter.Group][parameter.Number];	                                // 设置范围
                item.SubItems.Add(subItem);
                excelTable1.Items.Add(item);
            }
            // When the selection came from the open drop-down list, focus moves to the grid.
            if (cbGroup.DroppedDown)
            {
                excelTable1.Focus();
            }
        }

        /// <summary>
        /// Opens the in-place editor on the clicked row. It stops when no parameter file is loaded,
        /// a communication is running, or the current editor holds an invalid value. It also
        /// ignores the title row, parameters that are not writable or have an empty range, an
        /// active continuing communication, and a click on the parameter already being edited.
        /// </summary>
        private void excelTable1_MouseDown(object sender, MouseEventArgs e)
        {
            popManager.Hide();

            if (!hasParameterFile)     // 未打开参数文件
            {
                return;
            }

            if (communicationType != CommunicationType.None)
            {
                return;
            }

            // The old parameter is captured before validation so that a click on the same row can
            // be recognised below.
            Parameter oldParameter = settingValueTextBox.Parameter;		// 保存当前参数设置文本框指定的参数	

            if (settingValueTextBox.AssignParameter)
            {
                if (!ValidateSettingValue())	// 检验当前参数设置文本框中的值
                {
                    return;
                }
            }

            SDAControl.ExcelTable.ExcelTableHitTestInfo htInfo = excelTable1.HitTest(e.Location);
            if (htInfo.IsTitleRow)
            {
                return;
            }
            // 行
            if (htInfo.Item != null)
            {
                Parameter newParameter = new Parameter(-1, -1);
                // Row text such as "PA-05" is split at the first '-'. The part before it is
                // matched against ParameterGroupSymbols, and the part after it, 5, becomes Number
                // 4.
                int valueIndex1 = htInfo.Item.Text.IndexOf('-');
                string groupSymbol = htInfo.Item.Text.Substring(0, valueIndex1);
                for (int group = 0; group < TotalParameterGroupNumber; group++)
                {
                    if (GlobalVariable.ServoType == ServoTypes.Type_SDP2)
                    {
                        // For Type_SDP2, the symbol array is replaced with nine names that include
                        // PL and PG, so the row names written for groups 6 and 7 can be matched.
                        // It stays assigned afterwards.
                        ParameterGroupSymbols = new string[] { "PA", "PB", "PC", "PD", "PE", "PF", "PL", "PG", "PH" };
                    }
                    if (groupSymbol == ParameterGroupSymbols[group])
                    {
                        newParameter.Group = group;
                        break;
                    }
                }
                newParameter.Number = int.Parse(htInfo.Item.Text.Substring(valueIndex1 + 1, htInfo.Item.Text.Length - valueIndex1 - 1)) - 1;   // 新的参数
                if (!IsParameterWrite(newParameter) ||
                    Ranges[newParameter.Group][newParameter.Number] == "")   // 此参数不可写
                {
                    return;
                }

                if ((GlobalVariable.MainForm as MainForm).ContinuingCommunicationFlag)       // 通信界面被激活
                {
                    return;
                }

                if (oldParameter.Group != -1)  // 若以前指定过参数						
                {
                    if (newParameter.Group == oldParameter.Group && newParameter.Number == oldParameter.Number)	// 若新旧参数相同
                    {
                        return;
                    }

                }


                // The editor receives both the parameter and the grid row index before it is shown
                // at the table's current scroll position.
                settingValueTextBox.Parameter = newParameter;
                settingValueTextBox.ParameterIndex = htInfo.ItemIndex;

                ShowSettingValueTextBox(excelTable1.ScrollPosition);
                settingValueTextBox.Focus();
                // Decimal values are fully selected so that typing replaces them; hexadecimal
                // values get the caret at the end instead.
                if (settingValueTextBox.ParameterType == NumericalType.Decimalism)
                {
                    settingValueTextBox.SelectionStart = 0;
                    settingValueTextBox.SelectionLength = settingValueTextBox.TextLength;

                }
                else									// 十六进制
                {
                    settingValueTextBox.SelectionStart = settingValueTextBox.TextLength;
                }
            }
        }

        /// <summary>
        /// Opens a detail dialog for the edited parameter, created by name through reflection from
        /// the GalvoNorPameForm assembly and namespace. Nothing opens when the editor is unassigned
        /// (negative group or number) or when the parameter is PA01.
        /// </summary>
        private void settingValueTextBox_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                SetValueTextBox comp = (SetValueTextBox)sender;

                if (comp.Parameter.Group < 0 || comp.Parameter.Number < 0)
                {
                    return;
                }

                // Dialog names take the form "{type}_{name}". The type is the ServoTypes name,
                // with Type_SDP2 shortened to "SDP2", and the name has no dash, such as "PB05".
                string typeStr = GlobalVariable.ServoType.ToString();
                typeStr = typeStr == ServoTypes.Type_SDP2.ToString() ? "SDP2" : typeStr;
                
                string paraName = string.Format("{0}{1:D2}", ParameterGroupSymbols[comp.Parameter.Group], comp.Parameter.Number + 1);

                if (paraName == "PA01")
                {
                    return;
                }

                string currDlgName = string.Format("{0}_{1}", typeStr, paraName);
                // Lookup order: PE05 and above (Number greater than 3) all share "{type}_PE0n".
                // Otherwise the exact name is tried first, then the name plus "n", then the group
                // plus "0n". For Type_B and PB05 with neither specific class present, this gives
                // "Type_B_PB0n".
                if (paraName.Contains("PE") && comp.Parameter.Number > 3)
                {
                    currDlgName = string.Format("{0}_{1}", typeStr, "PE0n");
                }
                else
                {
                    currDlgName = string.Format("{0}_{1}", typeStr, paraName);
                    if (!GlobalVariable.HasType(typeof(GalvoNorPameForm).Assembly, currDlgName))
                    {
                        currDlgName = string.Format("{0}_{1}n", typeStr, paraName);
                    }
                    if (!GlobalVariable.HasType(typeof(GalvoNorPameForm).Assembly, currDlgName))
                    {
                        currDlgName = string.Format("{0}_{1}0n", typeStr, ParameterGroupSymbols[comp.Parameter.Group]);
                    }
                }
                // A shared "n" dialog gets an "h" suffix for hexadecimal parameters, for example
                // "Type_B_PB0nh". This name is not checked with HasType first.
                if (currDlgName.EndsWith("n") && comp.ParameterType == NumericalType.Hexadecimal)
                {
                    currDlgName = string.Format("{0}h", currDlgName);
                }
                // If no class with that name exists, CreateInstance throws, and the handler ends
                // in the catch below without showing a dialog.
                GalvoNorPameForm pameForm = Activator.CreateInstance(
                              typeof(GalvoNorPameForm).Assembly.FullName,
                              string.Format("{0}.{1}", typeof(GalvoNorPameForm).Namespace, currDlgName)
                 ).Unwrap() as GalvoNorPameForm;


                if (pameForm != null)
                {
                    pameForm.PameName = paraName;
                    pameForm.PameSymbol = Symbols[comp.Parameter.Group][comp.Parameter.Number];
                    pameForm.PameInitialValue = InitialValues[comp.Parameter.Group][comp.Parameter.Number];
                    pameForm.PameRange = Ranges[comp.Parameter.Group][comp.Parameter.Number];
                    pameForm.PameUnits = Units[comp.Parameter.Group][comp.Parameter.Number];
                    pameForm.PameDescription = Descriptions[comp.Parameter.Group][comp.Parameter.Number];
                    pameForm.PameValue = comp.Text;
                    pameForm.PameReset = parameterAttributeFlags[comp.Parameter.Group][comp.Parameter.Number * 2];
                    pameForm.PameServoOn = parameterAttributeFlags[comp.Parameter.Group][comp.Parameter.Number * 2 + 1];
                    pameForm.PameCanRead = IsParameterRead(new Parameter(comp.Parameter.Group, comp.Parameter.Number)); // 此参数可读
                    pameForm.PameCanWrite = IsParameterWrite(new Parameter(comp.Parameter.Group, comp.Parameter.Number)); // 此参数可写							
                    // CurrentValues receives a reference to the settingValues array itself, not a
                    // copy, because arrays are reference types.
                    pameForm.CurrentValues = settingValues; //传

                    DialogResult ret = pameForm.ShowDialog(this);
                    // Yes writes the value back and then clicks btnWriteSingleParameter to send
                    // it. OK only writes the value back into the editor. Any other result discards
                    // it.
                    if (ret == DialogResult.Yes)
                    {
                        comp.Text = pameForm.PameValue;
                        btnWriteSingleParameter.PerformClick();
                    }
                    else if (ret == DialogResult.OK)
                    {
                        comp.Text = pameForm.PameValue;
                    }
                    // Dispose is called explicitly because a form shown with ShowDialog is not
                    // disposed when it closes.
                    pameForm.Dispose();
                }
            }
            catch (Exception ex)
            {
                
                ex.ToString();
            }
        }

        private void excelTable1_MouseDoubleClick(object sender, MouseEventArgs e)
        {

        }

        /// <summary>
        /// Keeps the in-place editor aligned with the grid while a parameter is assigned. A
        /// vertical scroll repositions it using the negative scroll offset. A horizontal scroll
        /// puts the panel at the left edge of column 6, the setting column, minus the offset. For
        /// example, with column widths 60, 80, 200, 30, 30 and 30 and an offset of 50, the panel
        /// goes to 430 - 50 = 380.
        /// </summary>
        private void excelTable1_ScrollBarScroll(object sender, ScrollEventArgs e)
        {
            if (settingValueTextBox.AssignParameter)
            {
                if (e.ScrollOrientation == ScrollOrientation.VerticalScroll)
                {
                    ShowSettingValueTextBox(new Point(0, -e.NewValue));
                }
                else if (e.ScrollOrientation == ScrollOrientation.HorizontalScroll)
                {
                    settingValuePanel.Left = excelTable1.Columns[0].Width +
                                             excelTable1.Columns[1].Width +
                                             excelTable1.Columns[2].Width +
                                             excelTable1.Columns[3].Width +
                                             excelTable1.Columns[4].Width +
                                             excelTable1.Columns[5].Width -
                                             e.NewValue;
                }
            }
        }

        private void settingValueTextBox_ParameterChanged(object sender, EventArgs e)
        {
            // The small helper is refreshed each time the editor is given a different parameter.
            UpdateSmallHelper();
        }

        private void settingValuePanel_VisibleChanged(object sender, EventArgs e)
        {
            // With the helper option on, the helper is pulled back inside the form's top and left
            // edges and inside the grid's right and bottom edges, then shown only for hexadecimal
            // parameters. The right and bottom checks run last, so a helper that does not fit ends
            // up aligned to the grid's right or bottom edge.
            if (ckSmallHelper.Checked)
            {
                if (settingValuePanel.Visible)
                {
                    if (smallHelper.Top < ClientRectangle.Top)
                    {
                        smallHelper.Top = ClientRectangle.Top;
                    }
                    if (smallHelper.Left < ClientRectangle.Left)
                    {
                        smallHelper.Left = ClientRectangle.Left;
                    }
                    if (smallHelper.Right > excelTable1.Right)
                    {
                        smallHelper.Left = excelTable1.Right - smallHelper.Width;
                    }
                    if (smallHelper.Bottom > excelTable1.Bottom)
                    {
                        smallHelper.Top = excelTable1.Bottom - smallHelper.Height;
                    }

                    smallHelper.Visible = (settingValueTextBox.ParameterType == NumericalType.Hexadecimal);
                }
                else
                {
                    smallHelper.Visible = false;
                }
            }
        }

        private void ckSmallHelper_CheckedChanged(object sender, EventArgs e)
        {
            // Applies the same rule as settingValuePanel_VisibleChanged when the option is
            // toggled: the helper is visible only with the option on, the editor showing and a
            // hexadecimal parameter.
            if (ckSmallHelper.Checked)
            {
                if (settingValuePanel.Visible)
                {
                    smallHelper.Visible = (settingValueTextBox.ParameterType == NumericalType.Hexadecimal);
                }
                else
                {
                    smallHelper.Visible = false;
                }
            }
            else
            {
                smallHelper.Visible = false;
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
