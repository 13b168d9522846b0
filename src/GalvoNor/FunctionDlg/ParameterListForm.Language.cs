/*
 * Handles the parameter list form's language switch, online/offline and continuous-communication
 * state changes, closing, and the New and Open file buttons. LanguageChanged pulls every caption,
 * tooltip, column header, parameter description, unit and message template from the language file,
 * one key at a time, through a single reused StringBuilder. It then rebuilds the open-file and
 * compare message boxes. It replays the stored codes in listOpenMsgCode and listCompareMsgCode,
 * keeping parameter-specific fragments from the old lines. OnlineModeChanged is the shared switch
 * for the communication buttons, which the continuous-communication handlers call before toggling
 * the file buttons.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Printing;
using System.Text;
using System.Windows.Forms;
using CustomPopManager;
using SDAControl;
using Microsoft.Win32;


namespace GalvoNor.FunctionDlg
{
    internal partial class ParameterListForm : FunctionForm, IParameterSet
    {
        #region LanguageChanged
        public override void LanguageChanged(string filePath)
        {
            // The base class runs first, and Text is read afterwards, so the current caption
            // becomes the bare title that the file name is appended to.
            base.LanguageChanged(filePath);

            titleName = Text;
            // With a loaded file the caption becomes "title-file", e.g. title "Parameters" and
            // file "a.par" give "Parameters-a.par"; with no file the bare title is kept.
            if (parameterFileName != "")
            {
                Text = titleName + "-" + parameterFileName;
            }

            // One buffer serves every lookup below; each value read is limited to the
            // 256-character capacity passed in, and the buffer is emptied after each read so
            // values never run together.
            StringBuilder stringBuilder = new StringBuilder(256);

            foreach (ToolStripItem item in toolStrip1.Items)
            {
                // Only items whose ToolTipText is non-null are relabelled; the lookup key is the
                // item's Name, and a missing key yields the empty default.
                if (item.ToolTipText != null)
                {
                    GlobalVariable.GetPrivateProfileString("ParameterListForm", item.Name, "", stringBuilder, stringBuilder.Capacity, GlobalVariable.LanguageFilePath);
                    item.ToolTipText = stringBuilder.ToString();
                    stringBuilder.Remove(0, stringBuilder.Length);
                }
            }

            foreach (ToolStripItem item in statusStrip1.Items)
            {
                // Status strip items are keyed by their Tag rather than their Name, so items
                // without a string Tag keep their current text.
                string s = item.Tag as string;
                if (s != null)
                {
                    GlobalVariable.GetPrivateProfileString("ParameterListForm", s, "", stringBuilder, stringBuilder.Capacity, GlobalVariable.LanguageFilePath);
                    item.Text = stringBuilder.ToString();
                    stringBuilder.Remove(0, stringBuilder.Length);
                }
            }

            // The seven column header captions are cached in fields here and applied to
            // excelTable1 further down.
            GlobalVariable.GetPrivateProfileString("ParameterListForm", "Parameter", "", stringBuilder, stringBuilder.Capacity, GlobalVariable.LanguageFilePath);
            strParameter = stringBuilder.ToString();
            stringBuilder.Remove(0, stringBuilder.Length);

            GlobalVariable.GetPrivateProfileString("ParameterListForm", "Symbol", "", stringBuilder, stringBuilder.Capacity, GlobalVariable.LanguageFilePath);
            strSymbol = stringBuilder.ToString();
            stringBuilder.Remove(0, stringBuilder.Length);

            GlobalVariable.GetPrivateProfileString("ParameterListForm", "Description", "", stringBuilder, stringBuilder.Capacity, GlobalVariable.LanguageFilePath);
            strDescription = stringBuilder.ToString();
            stringBuilder.Remove(0, stringBuilder.Length);

            GlobalVariable.GetPrivateProfileString("ParameterListForm", "SetValue", "", stringBuilder, stringBuilder.Capacity, GlobalVariable.LanguageFilePath);
            strSetValue = stringBuilder.ToString();
            stringBuilder.Remove(0, stringBuilder.Length);

            GlobalVariable.GetPrivateProfileString("ParameterListForm", "InitialValue", "", stringBuilder, stringBuilder.Capacity, GlobalVariable.LanguageFilePath);
            strInitialValue = stringBuilder.ToString();
            stringBuilder.Remove(0, stringBuilder.Length);

            GlobalVariable.GetPrivateProfileString("ParameterListForm", "Unit", "", stringBuilder, stringBuilder.Capacity, GlobalVariable.LanguageFilePath);
            strUnit = stringBuilder.ToString();
            stringBuilder.Remove(0, stringBuilder.Length);

            GlobalVariable.GetPrivateProfileString("ParameterListForm", "Range", "", stringBuilder, stringBuilder.Capacity, GlobalVariable.LanguageFilePath);
            strRange = stringBuilder.ToString();
            stringBuilder.Remove(0, stringBuilder.Length);

            // Descriptions are keyed by group symbol plus parameter number, e.g. symbol "A" and j
            // = 12 give key "A12", under the ParameterDescription section.
            for (int i = 0; i < TotalParameterGroupNumber; i++)
            {
                for (int j = 0; j < ParameterNumbers[i]; j++)
                {
                    GlobalVariable.GetPrivateProfileString("ParameterDescription", ParameterGroupSymbols[i] + j, "", stringBuilder, stringBuilder.Capacity, GlobalVariable.LanguageFilePath);
                    Descriptions[i][j] = stringBuilder.ToString();
                    stringBuilder.Remove(0, stringBuilder.Length);
                }
            }

            for (int i = 0; i < TotalParameterGroupNumber; i++)
            {
                for (int j = 0; j < ParameterNumbers[i]; j++)
                {
                    // Only entries holding one of these three fixed placeholder strings are
                    // replaced, with the single shared "unit" key; real units are left alone, and
                    // an entry already replaced is matched again only if the looked-up text is
                    // itself one of the three strings.
                    if (Units[i][j] == "無" || Units[i][j] == "None" || Units[i][j] == "无")
                    {
                        GlobalVariable.GetPrivateProfileString("ParameterDescription", "unit", "", stringBuilder, stringBuilder.Capacity, GlobalVariable.LanguageFilePath);
                        Units[i][j] = stringBuilder.ToString();
                        stringBuilder.Remove(0, stringBuilder.Length);
                    }
                }
            }

            // The selection is saved because clearing Items resets it; it is restored once the
            // list has been rebuilt.
            int selectedIndex = cbGroup.SelectedIndex;
            cbGroup.Items.Clear();
            // Basic groups come first, from keys ParameterGroup0 up to basicParameterGroupNumber -
            // 1, so their indices never move.
            for (int i = 0; i < basicParameterGroupNumber; i++)
            {
                GlobalVariable.GetPrivateProfileString("ParameterListForm", "ParameterGroup" + i, "", stringBuilder, stringBuilder.Capacity, GlobalVariable.LanguageFilePath);
                cbGroup.Items.Add(stringBuilder.ToString());
                stringBuilder.Remove(0, stringBuilder.Length);
            }

            // All four hidden group names are read whether or not they will be shown, so
            // HideParameterGroupNames stays current for later use.
            int proParametersNum = 4;

            for (int i = 0; i < proParametersNum; i++)
            {
                GlobalVariable.GetPrivateProfileString("ParameterListForm", "HideParameterGroup" + i, "", stringBuilder, stringBuilder.Capacity, GlobalVariable.LanguageFilePath);
                HideParameterGroupNames[i] = stringBuilder.ToString();
                stringBuilder.Remove(0, stringBuilder.Length);
            }

            // Hidden group 0 is listed only when bShowHideParameter1 is set, and groups 1 to 3
            // only when both flags are set. Names that are null, empty or a single space are
            // skipped, so the list position of a hidden group can differ from its index.
            if (bShowHideParameter1)
            {
                for (int i = 0; i < 1; i++)
                {
                    //跳过空白组
                    if (string.IsNullOrEmpty(HideParameterGroupNames[i]) || HideParameterGroupNames[i] == " ") continue;
                    cbGroup.Items.Add(HideParameterGroupNames[i]);
                }

                if (bShowHideParameter2)
                {
                    for (int i = 1; i < proParametersNum; i++)
                    {
                        //跳过空白组
                        if (string.IsNullOrEmpty(HideParameterGroupNames[i]) || HideParameterGroupNames[i] == " ") continue;
                        cbGroup.Items.Add(HideParameterGroupNames[i]);
                    }
                }
            }
            // The restored index must still exist in the rebuilt list; assigning an index past the
            // end makes the ComboBox throw ArgumentOutOfRangeException, and -1 leaves nothing
            // selected.
            cbGroup.SelectedIndex = selectedIndex;

            // Headers are relabelled only after columns exist; columns 3 to 5 keep their text.
            if (excelTable1.Columns.Count > 0)
            {
                excelTable1.Columns[0].Text = strParameter;
                excelTable1.Columns[1].Text = strSymbol;
                excelTable1.Columns[2].Text = strDescription;
                excelTable1.Columns[6].Text = strSetValue;
                excelTable1.Columns[7].Text = strInitialValue;
                excelTable1.Columns[8].Text = strUnit;
                excelTable1.Columns[9].Text = strRange;

                // Row i of the table is treated as parameters[i], so the table rows must follow
                // GetParameterArray's order and be at least as many. Each row's description and
                // unit are re-read from the arrays refreshed above.
                Parameter[] parameters = GetParameterArray();

                for (int i = 0; i < parameters.Length; i++)
                {
                    Parameter parameter = parameters[i];

                    excelTable1.Items[i].SubItems[1].Text = Descriptions[parameter.Group][parameter.Number];
                    excelTable1.Items[i].SubItems[7].Text = Units[parameter.Group][parameter.Number];
                }
            }

            GlobalVariable.GetPrivateProfileString("ParameterHelper", "HelperTitle", "", stringBuilder, stringBuilder.Capacity, GlobalVariable.LanguageFilePath);
            smallHelper.Text = stringBuilder.ToString();
            stringBuilder.Remove(0, stringBuilder.Length);
            // UpdateSmallHelper is called only after the helper title is set, so it works with the
            // new language.
            UpdateSmallHelper();

            GlobalVariable.GetPrivateProfileString("ParameterListForm", "OpenFileToolTipText", "", stringBuilder, stringBuilder.Capacity, GlobalVariable.LanguageFilePath);
            tabPage1.ToolTipText = stringBuilder.ToString();
            stringBuilder.Remove(0, stringBuilder.Length);

            GlobalVariable.GetPrivateProfileString("ParameterListForm", "CompareParameterToolTipText", "", stringBuilder, stringBuilder.Capacity, GlobalVariable.LanguageFilePath);
            tabPage2.ToolTipText = stringBuilder.ToString();
            stringBuilder.Remove(0, stringBuilder.Length);

            GlobalVariable.GetPrivateProfileString("ParameterListForm", "MessageForm", "", stringBuilder, stringBuilder.Capacity, GlobalVariable.LanguageFilePath);
            // The pop-up manager's caption and its two button tooltips are relabelled here as
            // well.
            popManager.Text = stringBuilder.ToString();
            stringBuilder.Remove(0, stringBuilder.Length);

            GlobalVariable.GetPrivateProfileString("ParameterListForm", "TSbtnHide", "", stringBuilder, stringBuilder.Capacity, GlobalVariable.LanguageFilePath);
            popManager.HideToopTipText = stringBuilder.ToString();
            stringBuilder.Remove(0, stringBuilder.Length);

            GlobalVariable.GetPrivateProfileString("ParameterListForm", "TSbtnAnchor", "", stringBuilder, stringBuilder.Capacity, GlobalVariable.LanguageFilePath);
            popManager.AutoHideToopTipText = stringBuilder.ToString();
            stringBuilder.Remove(0, stringBuilder.Length);

            // The strings from here down are message templates used when reporting file reads, and
            // by the rebuild of the message box below.
            GlobalVariable.GetPrivateProfileString("ParameterListForm", "NotCyvalorFile", "", stringBuilder, stringBuilder.Capacity, GlobalVariable.LanguageFilePath);
            strNotCyvalorFile = stringBuilder.ToString();
            stringBuilder.Remove(0, stringBuilder.Length);

            GlobalVariable.GetPrivateProfileString("ParameterListForm", "ReadEnd", "", stringBuilder, stringBuilder.Capacity, GlobalVariable.LanguageFilePath);
            strReadEnd = stringBuilder.ToString();
            stringBuilder.Remove(0, stringBuilder.Length);

            GlobalVariable.GetPrivateProfileString("ParameterListForm", "ReadFailed", "", stringBuilder, stringBuilder.Capacity, GlobalVariable.LanguageFilePath);
            strReadFailed = stringBuilder.ToString();
            stringBuilder.Remove(0, stringBuilder.Length);

            GlobalVariable.GetPrivateProfileString("ParameterListForm", "FilePath", "", stringBuilder, stringBuilder.Capacity, GlobalVariable.LanguageFilePath);
            strFilePath = stringBuilder.ToString();
            stringBuilder.Remove(0, stringBuilder.Length);

            GlobalVariable.GetPrivateProfileString("ParameterListForm", "StartRead", "", stringBuilder, stringBuilder.Capacity, GlobalVariable.LanguageFilePath);
            strStartRead = stringBuilder.ToString();
            stringBuilder.Remove(0, stringBuilder.Length);

            GlobalVariable.GetPrivateProfileString("ParameterListForm", "Exception", "", stringBuilder, stringBuilder.Capacity, GlobalVariable.LanguageFilePath);
            strException = stringBuilder.ToString();
            stringBuilder.Remove(0, stringBuilder.Length);

            GlobalVariable.GetPrivateProfileString("ParameterListForm", "HeadetInfoNotMatch", "", stringBuilder, stringBuilder.Capacity, GlobalVariable.LanguageFilePath);
            strHeadetInfoNotMatch = stringBuilder.ToString();
            stringBuilder.Remove(0, stringBuilder.Length);

            GlobalVariable.GetPrivateProfileString("ParameterListForm", "ParameterRepeat", "", stringBuilder, stringBuilder.Capacity, GlobalVariable.LanguageFilePath);
            strParameterRepeat = stringBuilder.ToString();
            stringBuilder.Remove(0, stringBuilder.Length);

            GlobalVariable.GetPrivateProfileString("ParameterListForm", "HexFormatFalse", "", stringBuilder, stringBuilder.Capacity, GlobalVariable.LanguageFilePath);
            strHexFormatFalse = stringBuilder.ToString();
            stringBuilder.Remove(0, stringBuilder.Length);

            GlobalVariable.GetPrivateProfileString("ParameterListForm", "DecFormatFalse", "", stringBuilder, stringBuilder.Capacity, GlobalVariable.LanguageFilePath);
            strDecFormatFalse = stringBuilder.ToString();
            stringBuilder.Remove(0, stringBuilder.Length);

            GlobalVariable.GetPrivateProfileString("ParameterListForm", "ParameterOverRange", "", stringBuilder, stringBuilder.Capacity, GlobalVariable.LanguageFilePath);
            strParameterOverRange = stringBuilder.ToString();
            stringBuilder.Remove(0, stringBuilder.Length);

            GlobalVariable.GetPrivateProfileString("ParameterListForm", "ParameterLack", "", stringBuilder, stringBuilder.Capacity, GlobalVariable.LanguageFilePath);
            strParameterLack = stringBuilder.ToString();
            stringBuilder.Remove(0, stringBuilder.Length);

            GlobalVariable.GetPrivateProfileString("ParameterListForm", "ExcelNotExe", "", stringBuilder, stringBuilder.Capacity, GlobalVariable.LanguageFilePath);
            strExcelNotExe = stringBuilder.ToString();
            stringBuilder.Remove(0, stringBuilder.Length);

            GlobalVariable.GetPrivateProfileString("ParameterListForm", "BuildExcelSheetFailed", "", stringBuilder, stringBuilder.Capacity, GlobalVariable.LanguageFilePath);
            strBuildExcelSheetFailed = stringBuilder.ToString();
            stringBuilder.Remove(0, stringBuilder.Length);

            GlobalVariable.GetPrivateProfileString("ParameterListForm", "CellBlankSpace", "", stringBuilder, stringBuilder.Capacity, GlobalVariable.LanguageFilePath);
            strCellBlankSpace = stringBuilder.ToString();
            stringBuilder.Remove(0, stringBuilder.Length);

            GlobalVariable.GetPrivateProfileString("ParameterListForm", "WordNotExe", "", stringBuilder, stringBuilder.Capacity, GlobalVariable.LanguageFilePath);
            strWordNotExe = stringBuilder.ToString();
            stringBuilder.Remove(0, stringBuilder.Length);

            GlobalVariable.GetPrivateProfileString("ParameterListForm", "NotSDEpar_0", "", stringBuilder, stringBuilder.Capacity, GlobalVariable.LanguageFilePath);
            strNotSDEpar_0 = stringBuilder.ToString();
            stringBuilder.Remove(0, stringBuilder.Length);

            GlobalVariable.GetPrivateProfileString("ParameterListForm", "NotSDEpar_1", "", stringBuilder, stringBuilder.Capacity, GlobalVariable.LanguageFilePath);
            strNotSDEpar_1 = stringBuilder.ToString();
            stringBuilder.Remove(0, stringBuilder.Length);

            GlobalVariable.GetPrivateProfileString("ParameterListForm", "NotSDEpar_2", "", stringBuilder, stringBuilder.Capacity, GlobalVariable.LanguageFilePath);
            strNotSDEpar_2 = stringBuilder.ToString();
            stringBuilder.Remove(0, stringBuilder.Length);

            if (tbOpenFileMessage.Text != "")
            {
                string[] value = tbOpenFileMessage.Lines;
                tbOpenFileMessage.Text = "";
                tbOpenFileMessage.AppendText(strFilePath + Environment.NewLine);
                tbOpenFileMessage.AppendText(value[1] + Environment.NewLine + Environment.NewLine);
                tbOpenFileMessage.AppendText(strStartRead + Environment.NewLine + Environment.NewLine);
                int i = 0;
                foreach (int code in listOpenMsgCode)
                {
                    switch (code)
                    {
                        case (int)Code.Success:
                            {
                                // When success is the only code it follows the header directly;
                                // after other messages it is set off by a newline.
                                if (listOpenMsgCode.Count == 1)
                                {
                                    tbOpenFileMessage.AppendText(strReadEnd);
                                }
                                else
                                {
                                    tbOpenFileMessage.AppendText(Environment.NewLine + strReadEnd);
                                }
                                break;
                            }
                        case (int)Code.ReadFailed:
                            {
                                tbOpenFileMessage.AppendText(Environment.NewLine + strReadFailed);
                                break;
                            }
                        case (int)Code.NotCyvalorFile:
                            {
                                tbOpenFileMessage.AppendText(strNotCyvalorFile + Environment.NewLine + Environment.NewLine + strReadFailed);
                                break;
                            }
                        case (int)Code.OtherError:
                            {
                                // The exception detail is taken from the third-to-last old line,
                                // because this message ends with detail, a blank line and the
                                // failed text.
                                tbOpenFileMessage.AppendText(strException + Environment.NewLine + value[value.Length - 3] + Environment.NewLine + Environment.NewLine + strReadFailed);
                                break;
                            }
                        case (int)Code.HeadetInfoNotMatch:
                            {
                                tbOpenFileMessage.AppendText(strHeadetInfoNotMatch + Environment.NewLine + Environment.NewLine + strReadFailed);
                                break;
                            }
                        case (int)Code.ParameterRepeat:
                            {
                                // Only the old line's prefix up to and including the first ':'
                                // (the parameter label) is kept, and the new message text is
                                // appended to it. If the line has no ':', IndexOf gives -1 and the
                                // prefix is empty.
                                tbOpenFileMessage.AppendText(value[i + 5].Substring(0, value[i + 5].IndexOf(':') + 1) + " " + strParameterRepeat + Environment.NewLine);
                                break;
                            }
                        case (int)Code.HexFormatFalse:
                            {
                                tbOpenFileMessage.AppendText(value[i + 5].Substring(0, value[i + 5].IndexOf(':') + 1) + " " + strHexFormatFalse + Environment.NewLine);
                                break;
                            }
                        case (int)Code.DecFormatFalse:
                            {
                                tbOpenFileMessage.AppendText(value[i + 5].Substring(0, value[i + 5].IndexOf(':') + 1) + " " + strDecFormatFalse + Environment.NewLine);
                                break;
                            }
                        case (int)Code.ParameterOverRange:
                            {
                                // Besides the label, the span from '(' through ')' is carried
                                // over. For example, "A01: old (0~100)" becomes "A01: <new text>
                                // (0~100)".
                                string temp1 = value[i + 5];
                                int tempIndex1 = temp1.IndexOf('(');
                                int tempLength1 = temp1.IndexOf(')') - tempIndex1 + 1;
                                tbOpenFileMessage.AppendText(temp1.Substring(0, temp1.IndexOf(':') + 1) + " " + strParameterOverRange + " " + temp1.Substring(tempIndex1, tempLength1) + Environment.NewLine);
                                break;
                            }
                        case (int)Code.ParameterLack:
                            {
                                tbOpenFileMessage.AppendText(strParameterLack + Environment.NewLine + Environment.NewLine + strReadFailed);
                                break;
                            }
                        case (int)Code.ExcelNotExe:
                            {
                                tbOpenFileMessage.AppendText(strExcelNotExe + Environment.NewLine + Environment.NewLine + strReadFailed);
                                break;
                            }
                        case (int)Code.CellBlankSpace:
                            {
                                // Same rebuild as the over-range case: label prefix plus the
                                // parenthesized part of the old line, around the blank-cell text.
                                string temp2 = value[i + 5];
                                int tempIndex2 = temp2.IndexOf('(');
                                int tempLength2 = temp2.IndexOf(')') - tempIndex2 + 1;
                                tbOpenFileMessage.AppendText(temp2.Substring(0, temp2.IndexOf(':') + 1) + " " + strCellBlankSpace + " " + temp2.Substring(tempIndex2, tempLength2) + Environment.NewLine);
                                break;
                            }
                        case (int)Code.WordNotExe:
                            {
                                tbOpenFileMessage.AppendText(strWordNotExe + Environment.NewLine + Environment.NewLine + strReadFailed);
                                break;
                            }
                        case (int)Code.NotSDEpar:
                            {
                                // The servo type text is placed between the first two template
                                // parts of this message.
                                tbOpenFileMessage.AppendText(strNotSDEpar_0 + strServoType + strNotSDEpar_1 + Environment.NewLine + strNotSDEpar_2 + Environment.NewLine + Environment.NewLine + strReadFailed);
                                break;
                            }
                        default:
                            break;
                    }
                    // The counter moves once per code, not per printed line, which is what ties
                    // each code to its old line at value[i + 5].
                    i += 1;
                }
            }

            // The compare log has no header, so the i-th code maps straight to old line value[i];
            // each template is looked up only when its code appears.
            if (tbCompareMessage.Text != "")
            {
                string[] value = tbCompareMessage.Lines;
                tbCompareMessage.Text = "";
                int i = 0;
                foreach (int code in listCompareMsgCode)
                {
                    switch (code)
                    {
                        case (int)CodeCompare.TitleInfo:
                            {
                                // Title lines are copied unchanged from the old text, since they
                                // hold no translatable template.
                                tbCompareMessage.AppendText(value[i] + Environment.NewLine);
                                break;
                            }
                        case (int)CodeCompare.ParameterCompareStart:
                            {
                                GlobalVariable.GetPrivateProfileString("ParameterListForm", "ParameterCompareStart", "", stringBuilder, stringBuilder.Capacity, GlobalVariable.LanguageFilePath);
                                tbCompareMessage.AppendText(stringBuilder.ToString() + Environment.NewLine);
                                stringBuilder.Remove(0, stringBuilder.Length);
                                break;
                            }
                        case (int)CodeCompare.CompareDefaultValue:
                            {

                                GlobalVariable.GetPrivateProfileString("ParameterListForm", "CompareDefaultValue", "", stringBuilder, stringBuilder.Capacity, GlobalVariable.LanguageFilePath);
                                tbCompareMessage.AppendText(stringBuilder.ToString() + Environment.NewLine);
                                stringBuilder.Remove(0, stringBuilder.Length);
                                break;
                            }
                        case (int)CodeCompare.CompareCurrentValue:
                            {
                                GlobalVariable.GetPrivateProfileString("ParameterListForm", "CompareCurrentValue", "", stringBuilder, stringBuilder.Capacity, GlobalVariable.LanguageFilePath);
                                tbCompareMessage.AppendText(stringBuilder.ToString() + Environment.NewLine);
                                stringBuilder.Remove(0, stringBuilder.Length);
                                break;
                            }
                        case (int)CodeCompare.ValueSame:
                            {
                                // The line is rebuilt as finished text, a space, the
                                // different-count label, then whatever followed the first ':' of
                                // the old line. For example, old "...: 0" ends with " 0"; without
                                // a ':' only a line break is written.
                                GlobalVariable.GetPrivateProfileString("ParameterListForm", "CompareFinished", "", stringBuilder, stringBuilder.Capacity, GlobalVariable.LanguageFilePath);
                                tbCompareMessage.AppendText(stringBuilder.ToString() + " ");
                                stringBuilder.Remove(0, stringBuilder.Length);       
                                GlobalVariable.GetPrivateProfileString("ParameterListForm", "DifferentNumber", "", stringBuilder, stringBuilder.Capacity, GlobalVariable.LanguageFilePath);
                                tbCompareMessage.AppendText(stringBuilder.ToString());
                                stringBuilder.Remove(0, stringBuilder.Length);
                                string temp3 = value[i];
                                int tempIndex3 = temp3.IndexOf(':');
                                if (tempIndex3 != -1)
                                {
                                    temp3 = temp3.Substring(tempIndex3 + 1, temp3.Length - tempIndex3 - 1);
                                    tbCompareMessage.AppendText(temp3 + Environment.NewLine);
                                }
                                else
                                {
                                    tbCompareMessage.AppendText(Environment.NewLine);
                                }
                                break;
                            }
                        case (int)CodeCompare.StartReadDriverParameter:
                            {
                                GlobalVariable.GetPrivateProfileString("ParameterListForm", "StartReadDriverParameter", "", stringBuilder, stringBuilder.Capacity, GlobalVariable.LanguageFilePath);
                                tbCompareMessage.AppendText(stringBuilder.ToString() + Environment.NewLine);
                                stringBuilder.Remove(0, stringBuilder.Length);
                                break;
                            }
                        case (int)CodeCompare.CompareFailedNotRead:
                            {
                                string temp4 = value[i];
                                GlobalVariable.GetPrivateProfileString("ParameterListForm", "CompareFailedNotRead", "", stringBuilder, stringBuilder.Capacity, GlobalVariable.LanguageFilePath);
                                // Keeps the old line's label through its first ':' and appends the
                                // not-read text after it.
                                tbCompareMessage.AppendText(temp4.Substring(0, temp4.IndexOf(':') + 1) + stringBuilder.ToString() + Environment.NewLine);
                                stringBuilder.Remove(0, stringBuilder.Length);
                                break;
                            }
                        case (int)CodeCompare.CompareFailedDifferent:
                            {
                                // The not-read count line starts with its own label, as the
                                // compare writes it.
                                GlobalVariable.GetPrivateProfileString("ParameterListForm", "CompareFailedNumber", "", stringBuilder, stringBuilder.Capacity, GlobalVariable.LanguageFilePath);
                                tbCompareMessage.AppendText(stringBuilder.ToString());
                                stringBuilder.Remove(0, stringBuilder.Length);

                                // The count is recovered the same way as for ValueSame: everything
                                // after the first ':' of the old line, or just a line break if
                                // there is none.
                                string temp5 = value[i];
                                int tempIndex5 = temp5.IndexOf(':');
                                if (tempIndex5 != -1)
                                {
                                    temp5 = temp5.Substring(tempIndex5 + 1, temp5.Length - tempIndex5 - 1);
                                    tbCompareMessage.AppendText(temp5 + Environment.NewLine);
                                }
                                else
                                {
                                    tbCompareMessage.AppendText(Environment.NewLine);
                                }
                                break;
                            }
                        case (int)CodeCompare.CompareCommunicationFailed:
                            {
                                GlobalVariable.GetPrivateProfileString("ParameterListForm", "CompareCommunicationFailed", "", stringBuilder, stringBuilder.Capacity, GlobalVariable.LanguageFilePath);
                                tbCompareMessage.AppendText(stringBuilder.ToString() + Environment.NewLine);
                                stringBuilder.Remove(0, stringBuilder.Length);
                                break;
                            }
                        default:
                            break;
                    }
                    i += 1;
                }
            }
        }
        #endregion

        public override void OnlineModeChanged(bool bOnline)
        {
            base.OnlineModeChanged(bOnline);
            // Online, reading is always allowed. Single-parameter writing follows
            // settingValueTextBox.AssignParameter, and writing all parameters needs a loaded
            // parameter file. Offline, all four are disabled.
            if (bOnline)
            {
                btnReadAllParameter.Enabled = tbReadAllParameter.Enabled = true;
                btnWriteSingleParameter.Enabled = settingValueTextBox.AssignParameter;
                btnWriteParameters.Enabled = tbWriteParameters.Enabled = hasParameterFile;
                btnRefreshInitialValue.Enabled = true;
            }
            else
            {
                btnReadAllParameter.Enabled = tbReadAllParameter.Enabled = false;
                btnWriteSingleParameter.Enabled = false;
                btnWriteParameters.Enabled = tbWriteParameters.Enabled = false;
                btnRefreshInitialValue.Enabled = false;
            }
        }
        public override void ContinuingCommunicationFlagIsSet()
        {
            base.ContinuingCommunicationFlagIsSet();
            // Reuses the offline state to lock the communication buttons, then also locks New,
            // Open and Save so no file operation runs while the flag is set.
            OnlineModeChanged(false);
            tbNewParameterFile.Enabled = tbOpenParameterFile.Enabled = tbSaveParameterFile.Enabled = false;
        }
        public override void ContinuingCommunicationFlagIsCleared()
        {
            base.ContinuingCommunicationFlagIsCleared();
            // Unlocking treats the form as online again, and Save comes back only when a parameter
            // file is loaded.
            OnlineModeChanged(true);
            tbNewParameterFile.Enabled = tbOpenParameterFile.Enabled = true;
            tbSaveParameterFile.Enabled = hasParameterFile;
        }
        
        /// <summary>
        /// 关闭参数列表时取消print事件
        /// </summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            // The print handlers are removed so PrintDocument no longer calls back into the closed
            // form.
            PrintDocument.BeginPrint -= PrintDocument_BeginPrint;
            PrintDocument.PrintPage -= PrintDocument_PrintPage;
            PrintDocument.EndPrint -= PrintDocument_EndPrint;

            // When a parameter transfer is running, EndInvoke blocks until the asynchronous
            // delegate has finished. Its error code is discarded. The timer is then stopped and
            // the main form's continuous-communication flag is cleared, so the rest of the
            // application is unlocked.
            if (communicationType != CommunicationType.None)
            {
                if (asyncResult != null)
                {
                    int errorCode;
                    parameterCommunicationDelegate.EndInvoke(out errorCode, asyncResult);
                }

                timer1.Stop();
                ((MainForm)GlobalVariable.MainForm).ContinuingCommunicationFlag = false;
            }
        }

        private void tbNewParameterFile_Click(object sender, EventArgs e)
        {
            // With a loaded file the user chooses Yes, No or Cancel. Cancel aborts. Yes saves
            // first and aborts if SaveParameterFile returns false. No discards the current values.
            if (hasParameterFile)
            {
                DialogResult dialogResult = MessageBox.Show(this, GlobalVariable.MessageString[20], GlobalVariable.MessageBoxTitle, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

                if (dialogResult == DialogResult.Cancel || (dialogResult == DialogResult.Yes && !SaveParameterFile()))
                {
                    return;
                }
            }
            // Only the normal groups, 0 to NormalParameterGroupNumber - 1, are reset to their
            // initial values; other groups keep their pending values.
            for (int i = 0; i < NormalParameterGroupNumber; i++)
            {
                for (int j = 0; j < ParameterNumbers[i]; j++)
                {
                    tempSettingValues[i][j] = InitialValues[i][j];
                }
            }

            // Hidden groups are turned off and pa42 is zeroed before UpdateParameterContent(true)
            // refreshes the display. The file name is then cleared, so the caption reverts to the
            // bare title.
            IsShowHideParameter1 = false;
            pa42 = 0;
            UpdateParameterContent(true);
            parameterFileName = "";
            this.Text = titleName;
        }

        private void tbOpenParameterFile_Click(object sender, EventArgs e)
        {
            // All open-file work, including any prompts, happens in OpenParameterFile.
            OpenParameterFile();
        }
    }
}
