using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using GalvoNor.Properties;

namespace GalvoNor.FunctionDlg
{
    /// <summary>
    /// The parameter list's group lookup, its transfers with the drive (run on a pool thread by
    /// timer1 through ParameterCommunicationDelegate) and the message codes its panes are rebuilt
    /// from.
    /// </summary>
    internal partial class ParameterListForm : FunctionForm, IParameterSet
    {
        /// <summary>
        /// Codes of the lines in tbOpenFileMessage (listOpenMsgCode).
        /// </summary>
        internal enum Code
        {
            Success, ReadFailed, NotCyvalorFile, OtherError, HeadetInfoNotMatch, ParameterRepeat, HexFormatFalse,
            DecFormatFalse, ParameterOverRange, ParameterLack, ExcelNotExe, CellBlankSpace, WordNotExe, NotSDEpar
        }

        /// <summary>
        /// Codes of the lines in tbCompareMessage (listCompareMsgCode); TitleInfo is a data line.
        /// </summary>
        internal enum CodeCompare
        {
            TitleInfo = -1, ParameterCompareStart, CompareDefaultValue, CompareCurrentValue, ValueSame,
            StartReadDriverParameter, CompareFailedNotRead, CompareFailedDifferent, CompareCommunicationFailed
        }

        /// <summary>
        /// The old-format reader's names for the Code values it reports.
        /// </summary>
        private enum messageBoxCode
        {
            codeInputUnfit = 1, codeNotBraroro = 2, codeException = 3, codeWrongHead = 4, codeParRepeat = 5,
            codeMissPara = 9, codeNotEXCE = 10, codeTableBlank = 11, codeNotWORD = 12
        }

        /// <summary>
        /// Kind of value in the inline editor: Char values are edited whole (selected on entry).
        /// </summary>
        private static class SetValueType
        {
            public const NumericalType Char = NumericalType.Decimalism;
        }

        private FunctionForm.ServoSeriesChangedEventHandler ai;

        /// <summary>
        /// The drive's values read by the last compare with the drive.
        /// </summary>
        private string[][] driveValues;

        /// <summary>
        /// Pads a table given for SDA to SDP_A to every ServoTypes member: the later models (the
        /// SDC family, SDP_E2 and the unlisted names) have SDP_A's group layout.
        /// </summary>
        private static T[] PerServoType<T>(params T[] values)
        {
            T[] table = new T[Enum.GetValues(typeof(ServoTypes)).Length];
            for (int i = 0; i < table.Length; i++)
                table[i] = values[Math.Min(i, values.Length - 1)];
            return table;
        }

        /// <summary>
        /// The parameters of the group chosen in cbGroup: a group of the configuration, one of the
        /// related-parameter views that follow them in the list, or an unlocked hidden group.
        /// </summary>
        private Parameter[] GetParameterArray()
        {
            int index = Math.Max(cbGroup.SelectedIndex, 0);
            int normal = NormalParaGroNum_m[(int)GlobalVariable.ServoType];
            if (index >= basicParameterGroupNumber)
                index = normal + index - basicParameterGroupNumber;
            else if (index >= normal)
            {
                // The bigger drives (with PE and PF) use the second variant of a view.
                int variant = normal > 4 ? 1 : 0;
                Parameter[][] views = { VelocityParameters, TorqueParameters[variant], PositionParameters[variant],
                    SuppressParameters[variant], GainParameters[variant], IOPinParameters[variant], CommunicationParameters,
                    MonitorParameters, OtherParameters[variant], AutoNotchParameters, CloseLoopParameters, GantryParameters };
                return views[index - normal].Where(p => p.Group < ParameterNumbers.Length && p.Number < ParameterNumbers[p.Group]).ToArray();
            }
            if (index >= ParameterNumbers.Length)
                return new Parameter[0];
            return Enumerable.Range(0, ParameterNumbers[index]).Select(n => new Parameter(index, n)).ToArray();
        }

        /// <summary>
        /// Shows the values now in memory: from a file or a new set (tempSettingValues, fromFile
        /// true) or as read from the drive (settingValues). Nothing is marked changed afterwards.
        /// </summary>
        protected void UpdateParameterContent(bool fromFile)
        {
            HideSettingValueTextBox();
            for (int i = 0; i < settingValues.Length; i++)
            {
                if (fromFile && settingValues[i] != null && tempSettingValues[i] != null)
                    Array.Copy(tempSettingValues[i], settingValues[i], Math.Min(settingValues[i].Length, tempSettingValues[i].Length));
                if (parameterChangedFlags[i] != null)
                    parameterChangedFlags[i].SetAll(false);
            }
            HasParameterFile = true;
            cbGroup_SelectionChangeCommitted(cbGroup, EventArgs.Empty);
        }

        private void HideSettingValueTextBox()
        {
            settingValueTextBox.Parameter = new Parameter(-1, -1);
            settingValuePanel.Visible = false;
            btnWriteSingleParameter.Enabled = false;
        }

        /// <summary>
        /// A parameter can be read when this drive has it at an address.
        /// </summary>
        private bool IsParameterRead(Parameter parameter)
        {
            return parameter.Group >= 0 && parameter.Group < Address.Length && parameter.Number >= 0
                && parameter.Number < Address[parameter.Group].Length && !string.IsNullOrEmpty(Address[parameter.Group][parameter.Number]);
        }

        /// <summary>
        /// A parameter can be written when it can be read and has a setting range.
        /// </summary>
        private bool IsParameterWrite(Parameter parameter)
        {
            return IsParameterRead(parameter) && !string.IsNullOrEmpty(Ranges[parameter.Group][parameter.Number]);
        }

        /// <summary>
        /// The groups a transfer covers: the normal ones, then the hidden ones that are unlocked.
        /// </summary>
        private int GetShownGroupCount(bool showHide1, bool showHide2)
        {
            int type = (int)GlobalVariable.ServoType;
            int count = NormalParaGroNum_m[type];
            if (showHide1)
                count += HideParaGroNum1_Matrix[type] + (showHide2 ? HideParaGroNum2_Matrix[type] : 0);
            return Math.Min(count, ParameterNumbers.Length);
        }

        /// <summary>
        /// Runs one transfer with the drive. plus returns PA-42 as read (0x75 or 0xE8 unlock the
        /// hidden groups); errMsg holds the first failure.
        /// </summary>
        private bool ParameterCommunication(CommunicationType type, out int plus)
        {
            plus = 0;
            errMsg = "";
            switch (type)
            {
                case CommunicationType.ReadAllParameter:
                case CommunicationType.CompareParameter:
                    string[][] values = settingValues.Select(g => g == null ? null : (string[])g.Clone()).ToArray();
                    if (!ReadParameters(values, 0, GetShownGroupCount(false, false)))
                        return false;
                    int.TryParse(values[0].Length > 41 ? values[0][41] : "", NumberStyles.HexNumber, null, out plus);
                    if (!ReadParameters(values, GetShownGroupCount(false, false), GetShownGroupCount(plus == 0x75 || plus == 0xE8, plus == 0xE8)))
                        return false;
                    if (type == CommunicationType.CompareParameter)
                    {
                        driveValues = values;
                        return true;
                    }
                    settingValues = values;
                    for (int k = 0; k < values.Length; k++)
                    {
                        if (values[k] != null)
                            tempSettingValues[k] = (string[])values[k].Clone();
                    }
                    return true;
                case CommunicationType.WriteChangedParameter:
                case CommunicationType.WriteAllParameter:
                    return WriteParameters(type == CommunicationType.WriteChangedParameter);
                case CommunicationType.RefreshInitialValue:
                    string[][] setValues = settingValues;
                    settingValues = InitialValues;
                    try
                    {
                        if (!WriteParameters(false))
                            return false;
                    }
                    finally
                    {
                        settingValues = setValues;
                    }
                    // The drive now holds the defaults, so each set value that differs is marked
                    // as not yet written.
                    for (int k = 0; k < GetShownGroupCount(bShowHideParameter1, bShowHideParameter2); k++)
                    {
                        for (int i = 0; i < ParameterNumbers[k]; i++)
                        {
                            parameterChangedFlags[k][i] = !string.IsNullOrEmpty(settingValues[k][i])
                                && GlobalVariable.Compare(settingValues[k][i], InitialValues[k][i], Ranges[k][i].EndsWith("h")) != 0;
                        }
                    }
                    return true;
            }
            return true;
        }

        /// <summary>
        /// Reads groups first to last - 1 from the drive into values, each value as the list shows
        /// it: hex digits for a hex parameter, else a decimal number (signed when its range is).
        /// </summary>
        private bool ReadParameters(string[][] values, int first, int last)
        {
            for (int k = first; k < last; k++)
            {
                for (int i = 0; i < ParameterNumbers[k]; i++)
                {
                    string range = Ranges[k][i];
                    if (range == "" || !IsParameterRead(new Parameter(k, i)))
                        continue;
                    string address = Address[k][i];
                    int word = int.Parse(Word[k][i]);
                    string message;
                    string hex = Communication.ReadParameter(int.Parse(address.Substring(2, 2), NumberStyles.HexNumber),
                        int.Parse(address.Substring(4, 2), NumberStyles.HexNumber), word, 4 * word, false, false, out message);
                    if (hex == null)
                    {
                        errMsg = ParameterGroupSymbols[k] + "-" + (i + 1).ToString("D2") + " " + GlobalVariable.MessageString[11] + "==>" + message;
                        return false;
                    }
                    if (range.EndsWith("h"))
                        values[k][i] = hex;
                    else if (word == 2)
                        values[k][i] = range[0] == '-' ? int.Parse(hex, NumberStyles.HexNumber).ToString() : uint.Parse(hex, NumberStyles.HexNumber).ToString();
                    else
                        values[k][i] = range[0] == '-' ? short.Parse(hex, NumberStyles.HexNumber).ToString() : ushort.Parse(hex, NumberStyles.HexNumber).ToString();
                }
            }
            return true;
        }

        /// <summary>
        /// Writes the shown groups in the configuration's write order: every parameter, or only
        /// the changed ones. A written parameter is no longer marked changed.
        /// </summary>
        private bool WriteParameters(bool changedOnly)
        {
            int count = GetShownGroupCount(bShowHideParameter1, bShowHideParameter2);
            for (int g = 0; g < count; g++)
            {
                int k = toGrpWrtOdrIndex(g);
                for (int i = 0; i < ParameterNumbers[k]; i++)
                {
                    if (changedOnly && !parameterChangedFlags[k][i])
                        continue;
                    errMsg = "";
                    if (writeParameter(k, i))
                    {
                        parameterChangedFlags[k][i] = false;
                        tempSettingValues[k][i] = settingValues[k][i];
                    }
                    else if (errMsg != "")
                        return false;
                }
            }
            return true;
        }

        private void ParameterListForm_ServoSeriesChanged(object sender, ServoSeriesChangedEventArgs e)
        {
            // Offline the load reads no series and reports the list's first; the chosen model stays.
            if (Settings.Default.Online)
                Settings.Default.CurrentServoSeries = e.ServoSeries;
        }
    }
}
