namespace GalvoNor.FunctionDlg
{
    using GalvoNor;
    using GalvoNor.FunctionDlg;
    using System;
    using System.Collections;
    using System.Data;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Text;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;

    internal partial class ParameterListForm : FunctionForm, IParameterSet
    {
        /// <summary>
        /// Returns true only when a branch reaches its end without a fatal problem. Problems are
        /// reported on two channels: checks that refuse the file set errorMessage and return early,
        /// while exceptions and values that fail their range check go to tbOpenFileMessage and
        /// leave errorMessage empty. Every path that returns false adds a code to listOpenMsgCode,
        /// except an empty name and an unknown extension. A return inside a try block still runs
        /// its finally block, so streams and COM objects are released on early refusals too.
        /// </summary>
        protected bool OpenParameterFileNewFmt(string filename, out string errorMessage)
        {
            errorMessage = string.Empty;

            // A null or empty name returns false with no message and no code.
            if (string.IsNullOrEmpty(filename))
            {
                return false;
            }

            // flag becomes true only at the end of a branch that completes; an extension outside
            // the four cases leaves it false, so the method returns false without any message.
            bool flag = false;
            // p holds the Parameter built for each cell in the .xls branch, where it decides the
            // SDAH blanking below; the other branches don't use it.
            Parameter p;
            string str = Path.GetExtension(filename);
            // Lowercasing makes ".PAR" and ".par" take the same case. str is checked again after
            // loading, where only ".par" can switch on both hidden-parameter flags.
            str = str.ToLower();
            switch (str)
            {
                case ".pr":
                case ".par":
                    {
                        FileStream input = null;
                        BinaryReader reader = null;
                        try
                        {
                            // FileShare.ReadWrite lets the file be opened even while another
                            // handle has it open for writing; FileMode.Open throws if the file is
                            // missing, which ends in the catch below.
                            input = new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                            reader = new BinaryReader(input);
                            // The first BinaryReader string is the header line; its wording
                            // decides whether the file came from the drive tool ("Synorel
                            // Driver:") or this PC software ("PcSoft Version:").
                            string fileServoTypeVersion = reader.ReadString();
                            // pcSoft selects how per-group counts are stored: as marker strings in
                            // PC-software files, as Int32 values otherwise. soft receives the
                            // file's software version, which decides both the count layout and the
                            // old/new conversion below.
                            bool pcSoft = false;
                            string soft = "";
                            if (fileServoTypeVersion.Contains("Synorel Driver:"))
                            {
                                // The prefix contains one space, so splitting the whole header on
                                // spaces puts the prefix and type in tokens 0 and 1 and the
                                // version in token 2. strServoType instead takes the text right
                                // after the prefix, up to the first space. A header with fewer
                                // than three words throws IndexOutOfRangeException, which the
                                // outer catch reports.
                                this.strServoType = fileServoTypeVersion.Replace("Synorel Driver:", "").Split(new char[] { ' ' })[0];
                                pcSoft = false;
                                soft = fileServoTypeVersion.Split(new char[] { ' ' })[2];
                            }
                            else if (fileServoTypeVersion.Contains("PcSoft Version:"))
                            {
                                // PC-software headers are comma-separated: field 0 yields the
                                // servo type, field 1 the version, and field 2 goes to the status
                                // strip. A header with fewer than three fields throws here and
                                // ends in the outer catch.
                                string[] cur_info = fileServoTypeVersion.Split(new char[] { ',' });
                                // By default the first three characters of field 0 are dropped;
                                // for an SDPH2 application the first five characters are kept
                                // instead.
                                this.strServoType = cur_info[0].Substring(3);
                                if (GlobalVariable.ServoType == ServoTypes.SDPH2)
                                {
                                    this.strServoType = cur_info[0].Substring(0, 5);
                                }

                                // The first 16 characters (0x10) of field 1 are skipped and the
                                // rest is trimmed; a field shorter than that throws
                                // ArgumentOutOfRangeException.
                                soft = cur_info[1].Substring(0x10).Trim();
                                this.toolStripStatusLabel1.Text = cur_info[2];
                                pcSoft = true;
                            }

                            // SDH-type files skip the type check below and get their own handling:
                            // count headers are always read, groups are limited to the SDEH group
                            // count, and PA index 20 is reset. If the header matched neither
                            // prefix, strServoType still holds its earlier value, and this test
                            // uses that value.
                            bool bshow = this.strServoType.Contains("SDH");
                            if (!bshow)
                            {
                                // Other files must contain the running servo type's enum name
                                // somewhere in the header. Otherwise code 2 is recorded and the
                                // load is refused, with the finally block still closing the
                                // reader.
                                if (!fileServoTypeVersion.Contains(GlobalVariable.ServoType.ToString()))
                                {
                                    listOpenMsgCode.Add(2);
                                    errorMessage = strNotSDEpar_0 + strServoType + strNotSDEpar_1 + Environment.NewLine + strNotSDEpar_2 + Environment.NewLine + Environment.NewLine + strReadFailed;
                                    return false;
                                }
                            }

                            // The second string is read so that the reader moves past it to the
                            // parameter data; its text is not checked.
                            string str3 = reader.ReadString();
                            // Files whose version compares at or above this string store a
                            // per-group count before the values. Versions are compared by their
                            // numeric parts when both parse, so "10.0.0" sorts above "4.0.1".
                            string fmtUpdateVer = "4.0.1";
                            string[] oldParNames = null;
                            string softOrig = string.Empty;
                            // These snapshots let the branches below reshape
                            // NormalParameterGroupNumber and ParameterNumbers to the file's layout
                            // while reading, and then put them back. ToArray copies only the outer
                            // arrays, so the rows inside tempSettingValues stay the same objects
                            // and the values read into them survive the restore.
                            int tempNormalParameterGroupNumber = NormalParameterGroupNumber;
                            int[] tempParameterNumbers = ParameterNumbers.ToArray();
                            string[][] tempForshowsettingValues = settingValues.ToArray();
                            string[][] tempForcheck_m_arraysettingValues = tempSettingValues.ToArray();
                            // At most one conversion applies: new firmware reading an old-format
                            // file, or old firmware reading a new-format file. When neither holds,
                            // oldParNames stays null and the group loop reads with the form's
                            // current layout.
                            if (isOldFirmware() == false && isOldPar(soft, out softOrig))
                            {
                                // file is in the old format: read it into the old parameter table
                                initializeParTable(ref oldpars, getCfgFilepath(oldcfgs, softOrig));
                                oldParNames = oldpars.Keys.ToArray();

                                // getGrpCount and resetParNbrs take the group count and the
                                // per-group counts from the name table, so the loop below walks
                                // the file's layout rather than the form's.
                                NormalParameterGroupNumber = getGrpCount(oldpars);
                                resetParNbrs(oldpars);
                            }
                            else if (isOldFirmware() && isOldPar(soft, out softOrig) == false)
                            {
                                // file is in the new format: read it into the new parameter table
                                oldParNames = newpars.Keys.ToArray();
                                NormalParameterGroupNumber = getGrpCount(newpars);
                                resetParNbrs(newpars);
                            }

                            // itemIndex is shared by all groups, so the n-th value read from the
                            // file lands on the n-th key of the chosen name table, whichever group
                            // it came from.
                            int itemIndex = 0;
                            // groupError keeps the group's exception so that the restore below
                            // runs before the exception is raised again.
                            Exception groupError = null;

                            for (int group = 0; group < NormalParameterGroupNumber; group++)
                            {
                                // An exception inside a group stops reading; it is raised again
                                // once the tables are restored, so the load fails.
                                try
                                {
                                    // For SDH files, groups at or past the SDEH group count are
                                    // not read; they keep their current values.
                                    if (bshow && group >= NormalParaGroNum_m[(int)ServoTypes.SDEH])
                                    {
                                        break;
                                    }
                                    // num3 is the number of slots the loop fills and num4 is the
                                    // number of values the file holds. Both start at the table
                                    // count, so a file without counts has every slot read.
                                    int num3 = ParameterNumbers[group];
                                    string s = "";
                                    int num4 = num3;
                                    // Only SDH files and files whose version compares at or above
                                    // 4.0.1 carry a count per group; older files rely on the
                                    // table's count.
                                    if (bshow || CompareSoftVersion(soft, fmtUpdateVer) >= 0)
                                    {
                                        if (pcSoft)
                                        {
                                            // PC-software files may hold other strings before the
                                            // count, so strings are skipped until one contains
                                            // "P". If the stream ends first, ReadString throws and
                                            // the load fails.
                                            while (!s.Contains("P"))
                                            {
                                                s = reader.ReadString();
                                            }

                                            // The first two characters of the marker are dropped
                                            // and the rest is parsed as the file's count for this
                                            // group; a non-numeric remainder throws
                                            // FormatException.
                                            num4 = int.Parse(s.Substring(2));
                                        }
                                        else
                                        {
                                            // Here the file's own Int32 count replaces the table
                                            // count, so the loop fills exactly as many slots as
                                            // the file declares.
                                            num3 = reader.ReadInt32();// how many parameters
                                            num4 = num3;
                                        }
                                    }
                                    for (int i = 0; i < num3; i++)
                                    {
                                        //Read parameters values from file
                                        if (reader.PeekChar() < 0 || num4 < num3)
                                        {
                                            // Slots past the file's count get the default from
                                            // ensureInitValue without reading. For example, a
                                            // table expecting 40 values with a marker of 35
                                            // defaults slots 35 to 39. When the stream has ended
                                            // but i is still below num4, this test is false and
                                            // the ReadString below throws EndOfStreamException.
                                            if (i >= num4)
                                            {
                                                tempSettingValues[group][i] = ensureInitValue(group, i);
                                                continue;
                                            }
                                        }

                                        // Values are length-prefixed BinaryReader strings, stored
                                        // in table order.
                                        tempSettingValues[group][i] = reader.ReadString();

                                        // This repeats the test that built oldParNames, so values
                                        // go to the same table whose keys were taken. It requires
                                        // that the file holds no more values than that table has
                                        // keys.
                                        if (isOldFirmware() == false && isOldPar(soft))
                                        {
                                            oldpars[oldParNames[itemIndex++]] = tempSettingValues[group][i];
                                        }
                                        else if (isOldFirmware() && isOldPar(soft) == false)
                                        {
                                            newpars[oldParNames[itemIndex++]] = tempSettingValues[group][i];
                                        }

                                        // An empty string from the file is replaced by the default
                                        // in the form's table, but the name table has already
                                        // received the empty value.
                                        if (string.IsNullOrEmpty(tempSettingValues[group][i]))
                                        {
                                            tempSettingValues[group][i] = ensureInitValue(group, i);
                                        }

                                        if (bshow == true)
                                        {
                                            // In SDH files, the PA entry at index 20 (the 21st) is
                                            // always reset to its default, whatever the file
                                            // holds.
                                            if ((ParameterGroupSymbols[group] == "PA")
                                                && (i == 20))
                                            {
                                                tempSettingValues[group][i] = ensureInitValue(group, i);
                                            }
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // Stops reading all later groups as well; the values read so
                                    // far stay in tempSettingValues.
                                    groupError = ex;
                                    break;
                                }
                            }
                            //restore resource
                            NormalParameterGroupNumber = tempNormalParameterGroupNumber;
                            // Restores the group layout that was in force before the conversion
                            // branches reshaped it.
                            ParameterNumbers = tempParameterNumbers;
                            settingValues = tempForshowsettingValues;
                            // Each row of tempSettingValues is resized back to its pre-load
                            // length, keeping the values at the front; Array.Resize builds a new
                            // array only when the length changes. The loop stops at the first row
                            // that was null in the snapshot.
                            for (int restore = 0; restore < tempForcheck_m_arraysettingValues.Length; restore++)
                            {
                                if (tempForcheck_m_arraysettingValues[restore] == null)
                                {
                                    break;
                                }
                                Array.Resize(ref tempSettingValues[restore], tempForcheck_m_arraysettingValues[restore].Length);
                            }

                            // The exception is raised again only after the restore, so a failed
                            // read never leaves the reshaped counts in place; the outer catch then
                            // records code 3.
                            if (groupError != null)
                            {
                                throw groupError;
                            }

                            // previousCfgPath is the configuration found for the file's version
                            // and the driver version, and currentCfgPath is the configuration
                            // returned by CommunicationUtility. Translation is skipped when either
                            // path is empty, and the directly read values then remain.
                            string previousCfgPath = getCfgFilepath(oldcfgs, soft, GlobalVariable.driverVersion);
                            string currentCfgPath = CommunicationUtility.GetConfigurationFilePath();
                            if (isOldFirmware() == false && isOldPar(soft) == true)
                            {
                                if (!string.IsNullOrEmpty(previousCfgPath) && !string.IsNullOrEmpty(currentCfgPath))
                                {
                                    // For an old file on new firmware, items are matched by name
                                    // between the two configurations and translated with the file
                                    // that getParTransFilepath returns for the old configuration.
                                    // setItemByTable then writes the new table back into the form.
                                    matchItemByName(oldpars, newpars, previousCfgPath, currentCfgPath);
                                    transPars(oldpars, newpars, getParTransFilepath(previousCfgPath), false);
                                    setItemByTable(newpars);
                                }
                            }
                            else if (isOldFirmware() && isOldPar(soft) == false && (!string.IsNullOrEmpty(previousCfgPath) && !string.IsNullOrEmpty(currentCfgPath)))
                            {
                                // The reverse direction first fills the old table from the old
                                // configuration if it is still empty, then maps the new-format
                                // values into it with the direction flag set to true.
                                if(oldpars == null || oldpars.Count <= 0)
                                    initializeParTable(ref oldpars, previousCfgPath);
                                matchItemByName(newpars, oldpars, currentCfgPath, previousCfgPath);
                                transPars(newpars, oldpars, getParTransFilepath(previousCfgPath), true);
                                setItemByTable(oldpars);
                            }

                            // Reached only when nothing threw; type mismatches returned earlier
                            // with flag still false.
                            flag = true;
                        }
                        catch (Exception ex)
                        {
                            // Any exception, including group errors raised again, short headers
                            // and parse failures, is reported in tbOpenFileMessage rather than
                            // errorMessage, and flag stays false.
                            listOpenMsgCode.Add(3);
                            tbOpenFileMessage.AppendText(strException + Environment.NewLine + ex.Message + Environment.NewLine + Environment.NewLine + strReadFailed);
                        }
                        finally
                        {
                            // Closing the reader closes the stream under it; the stream is then
                            // closed and disposed on its own as well.
                            if (reader != null)
                            {
                                reader.Close();
                            }

                            if (input != null)
                            {
                                input.Close();
                                input.Dispose();
                            }
                        }
                        break;
                    }

                // Text files are read in two passes over one reader: first the info header block,
                // then one parameter per line until the end of the file.
                case ".txt":
                    {
                        FileStream stream2 = null;
                        StreamReader reader2 = null;
                        try
                        {
                            stream2 = new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                            reader2 = new StreamReader(stream2);
                            // headerIndex counts how many infoHeader rows have matched on
                            // consecutive lines. Any mismatch starts over from row 0, so the
                            // header block must appear unbroken.
                            int headerIndex = 0;
                            string input;
                            while (true)
                            {
                                input = reader2.ReadLine();
                                // Running out of lines before the whole header block has matched
                                // refuses the file with code 4.
                                if (input == null)
                                {
                                    listOpenMsgCode.Add(4);
                                    errorMessage = strHeadetInfoNotMatch + Environment.NewLine + Environment.NewLine + strReadFailed;
                                    return false;
                                }
                                // A line that names a drive type is checked against the running
                                // servo type before the header comparison. A line containing
                                // "SDP-A" is replaced outright by "SDP_A", so that the Contains
                                // test can match an enum name written with an underscore.
                                if ((input.Contains("SDP-A") || input.Contains("SDH") || input.Contains("SDE") || input.Contains("SDP") || input.Contains("SDE_P")) || input.Contains("Synorel Driver 1."))
                                {
                                    if (input.Contains("SDP-A"))
                                    {
                                        input = "SDP_A";
                                    }
                                    // The nested tests exempt an SDE application reading an "SDE"
                                    // type and an SDEP application reading "SDE_P". strServoType
                                    // is not assigned in this branch, so it keeps the value it
                                    // already had. Any other line must contain the enum name, or
                                    // code 13 is recorded and the file is refused.
                                    if ((GlobalVariable.ServoType != ServoTypes.SDE) || (this.strServoType != "SDE"))
                                    {
                                        if ((GlobalVariable.ServoType != ServoTypes.SDEP) || (this.strServoType != "SDE_P"))
                                        {
                                            if (!input.Contains(GlobalVariable.ServoType.ToString()))
                                            {
                                                listOpenMsgCode.Add(13);
                                                errorMessage = strNotSDEpar_0 + strServoType + strNotSDEpar_1 + Environment.NewLine + strNotSDEpar_2 + Environment.NewLine + Environment.NewLine + strReadFailed;
                                                return false;
                                            }
                                        }
                                    }
                                }
                                string newValue = "";
                                if (input.Contains(",firmware:"))
                                {
                                    // The status strip shows the text from the word "firmware" to
                                    // the end of the line, without the comma before it.
                                    newValue = input.Substring(input.IndexOf("firmware"));
                                    this.toolStripStatusLabel1.Text = newValue;
                                }
                                input = input.Trim();
                                string[] strArray2 = input.Split(new char[] { ',' });
                                // A line matches the current header row only if it has the same
                                // number of comma fields and each trimmed field equals that row's
                                // entry exactly, with case counted.
                                if (strArray2.Length == this.infoHeader[headerIndex].Length)
                                {
                                    bool flag2 = true;
                                    for (int i = 0; i < strArray2.Length; i++)
                                    {
                                        strArray2[i] = strArray2[i].Trim();
                                        if (strArray2[i] != this.infoHeader[headerIndex][i])
                                        {
                                            flag2 = false;
                                            break;
                                        }
                                    }
                                    if (flag2)
                                    {
                                        headerIndex++;
                                        // Once the last row matches, the header loop ends and the
                                        // reader sits at the first parameter line.
                                        if (headerIndex == this.infoHeader.GetLength(0))
                                        {
                                            break;
                                        }
                                        continue;
                                    }
                                    headerIndex = 0;
                                }
                                else
                                {
                                    headerIndex = 0;
                                }
                            }

                            // One bit per parameter records which parameters the file set, so
                            // duplicates can be caught and missing ones listed afterwards. Bit
                            // arrays are created only for groups up to the servo type's group
                            // count.
                            BitArray[] bitArrayArray = new BitArray[NormalParameterGroupNumber];
                            for (int i = 0; i < NormalParaGroNum_m[(int)GlobalVariable.ServoType]; i++)
                            {
                                bitArrayArray[i] = new BitArray(ParameterNumbers[i]);
                            }

                            int parameterNumber = 0;
                            bool flag3 = false;
                            int parameterCount = 0;
                            int groupIndex = 0;
                            string groupSymbol = "";
                            while ((input = reader2.ReadLine()) != null)
                            {
                                input = input.Trim();
                                // Splitting on single spaces turns runs of spaces into empty
                                // tokens, which are skipped; headerIndex now counts only the
                                // non-empty tokens on the line.
                                string[] strArray3 = input.Split(new char[] { ' ' });
                                headerIndex = 0;
                                for (int i = 0; i < strArray3.Length; i++)
                                {
                                    if (strArray3[i] != "")
                                    {
                                        if (headerIndex == 0)
                                        {
                                            // Token 0 must look like SYMBOL-NUMBER. A token
                                            // without '-' or ending in '-' is skipped with
                                            // continue, which also skips the headerIndex
                                            // increment, so the next token is tried as the name
                                            // again.
                                            int index = strArray3[i].IndexOf('-');
                                            if ((index == -1) || ((index + 1) == strArray3[i].Length))
                                            {
                                                continue;
                                            }
                                            // For example, "pa-05" becomes "PA-05", giving symbol
                                            // "PA" and number text "05"; the file's numbers start
                                            // at 1, so this becomes index 4.
                                            strArray3[i] = strArray3[i].ToUpper();
                                            groupSymbol = strArray3[i].Substring(0, index);
                                            groupIndex = -1;
                                            // The symbol is compared with every group's symbol. An
                                            // unknown symbol or non-numeric number text also moves
                                            // on to try the next token as the name.
                                            for (int j = 0; j < NormalParameterGroupNumber; j++)
                                            {
                                                if (groupSymbol == ParameterGroupSymbols[j])
                                                {
                                                    groupIndex = j;
                                                    parameterCount = ParameterNumbers[j];
                                                    break;
                                                }
                                            }
                                            if (groupIndex == -1)
                                            {
                                                continue;
                                            }
                                            string input2 = strArray3[i].Substring(index + 1, (strArray3[i].Length - index) - 1);
                                            if (!int.TryParse(input2, out parameterNumber))
                                            {
                                                continue;
                                            }
                                            parameterNumber--;
                                            // An index outside the group, or one whose range
                                            // string is empty, drops the rest of the line.
                                            if ((parameterNumber < 0) || (parameterNumber >= parameterCount) || (Ranges[groupIndex][parameterNumber] == ""))
                                            {
                                                break;
                                            }
                                            // A second line for the same parameter adds code 5 and
                                            // a note such as "PA-05: " followed by the repeat
                                            // text; the line is ignored and the first value stays.
                                            if (bitArrayArray[groupIndex][parameterNumber])
                                            {
                                                listOpenMsgCode.Add(5);
                                                tbOpenFileMessage.AppendText(string.Concat(new object[] { ParameterGroupSymbols[groupIndex], "-", (parameterNumber + 1).ToString("D2"), ": ", strParameterRepeat, Environment.NewLine }));
                                                break;
                                            }
                                        }
                                        else if ((headerIndex == 1) && (groupSymbol == "PL"))
                                        {
                                            // PL lines carry the value in the second token, as in
                                            // "PL-03 250"; every other group uses the third token,
                                            // as in "PA-05 x 100". A false result from the range
                                            // check marks the load failed, but the parameter still
                                            // counts as set, so it is not also listed as missing.
                                            if (!this.SettingValueFromOpenParameterFile(groupIndex, parameterNumber, this.Ranges[groupIndex][parameterNumber], strArray3[i]))
                                            {
                                                flag3 = true;
                                            }
                                            bitArrayArray[groupIndex][parameterNumber] = true;
                                            break;
                                        }
                                        else if (headerIndex == 2)
                                        {
                                            // For non-PL groups the second token is passed over,
                                            // since the branch above only handles PL; the third
                                            // token is the value.
                                            if (!this.SettingValueFromOpenParameterFile(groupIndex, parameterNumber, this.Ranges[groupIndex][parameterNumber], strArray3[i]))
                                            {
                                                flag3 = true;
                                            }
                                            bitArrayArray[groupIndex][parameterNumber] = true;
                                            break;
                                        }
                                        headerIndex++;
                                    }
                                }
                            }
                            // Every parameter with a non-empty range that the file never set adds
                            // one code 9, so the list can hold code 9 many times. Missing
                            // parameters alone do not fail the load.
                            for (int i = 0; i < NormalParaGroNum_m[(int)GlobalVariable.ServoType]; i++)
                            {
                                for (int j = 0; j < ParameterNumbers[i]; j++)
                                {
                                    if (!bitArrayArray[i][j] && (this.Ranges[i][j] != ""))
                                    {
                                        listOpenMsgCode.Add(9);
                                    }
                                }
                            }
                            // flag3 means at least one value failed its range check; the load
                            // returns false, but only after every line has been processed.
                            if (flag3)
                            {
                                listOpenMsgCode.Add(1);
                                this.tbOpenFileMessage.AppendText(Environment.NewLine + strReadFailed);
                            }
                            else
                            {
                                flag = true;
                            }
                        }
                        catch (Exception exception)
                        {
                            listOpenMsgCode.Add(3);
                            this.tbOpenFileMessage.AppendText(strException + Environment.NewLine + exception.Message + Environment.NewLine + Environment.NewLine + strReadFailed);
                        }
                        finally
                        {
                            if (reader2 != null)
                            {
                                reader2.Close();
                                reader2.Dispose();
                            }
                            if (stream2 != null)
                            {
                                stream2.Close();
                                stream2.Dispose();
                            }
                        }
                        break;
                    }

                // Excel is driven late-bound through InvokeMember on the registered
                // Excel.Application ProgID. Each COM object obtained is kept in a local so that
                // the finally block can release it.
                case ".xls":
                    {
                        object missing;
                        Type typeFromProgID;
                        object objectValue;
                        object obj3;
                        object obj4;
                        object obj5;
                        object obj6;
                        object obj7;
                        object obj8;
                        object obj9;
                        object obj10;
                        object[] parameters;
                        missing = Type.Missing;
                        objectValue = null;
                        obj3 = null;
                        obj4 = null;
                        obj5 = null;
                        obj6 = null;
                        obj7 = null;
                        obj8 = null;
                        obj9 = null;
                        obj10 = null;
                        parameters = null;
                        try
                        {
                            typeFromProgID = Type.GetTypeFromProgID("Excel.Application");
                            // A ProgID that isn't registered means Excel is not available: code 10
                            // is recorded and the file is refused.
                            if (typeFromProgID == null)
                            {
                                listOpenMsgCode.Add(10);
                                errorMessage = strExcelNotExe + Environment.NewLine + Environment.NewLine + strReadFailed;
                                return false;
                            }
                            objectValue = Activator.CreateInstance(typeFromProgID);
                            if (objectValue == null)
                            {
                                listOpenMsgCode.Add(10);
                                errorMessage = strExcelNotExe + Environment.NewLine + Environment.NewLine + strReadFailed;
                                return false;
                            }
                            obj3 = objectValue.GetType().InvokeMember("Workbooks", BindingFlags.GetProperty, null, objectValue, null);
                            // The arguments follow the positional parameter list of
                            // Workbooks._Open: index 0 is the file and index 2 is ReadOnly = true,
                            // so the workbook is opened read-only.
                            object[] parameterValues = new object[13];
                            parameterValues[0] = filename;
                            parameterValues[1] = missing;
                            parameterValues[2] = true;
                            parameterValues[3] = missing;
                            parameterValues[4] = missing;
                            parameterValues[5] = missing;
                            parameterValues[6] = false;
                            parameterValues[7] = missing;
                            parameterValues[8] = missing;
                            parameterValues[9] = missing;
                            parameterValues[10] = missing;
                            parameterValues[11] = missing;
                            parameterValues[12] = missing;
                            parameters = parameterValues;
                            obj4 = obj3.GetType().InvokeMember("_Open", BindingFlags.InvokeMethod, null, obj3, parameters);
                            obj5 = obj4.GetType().InvokeMember("Sheets", BindingFlags.GetProperty, null, obj4, null);
                            int num5 = (int)obj5.GetType().InvokeMember("Count", BindingFlags.GetProperty, null, obj5, null);
                            // The workbook needs one sheet per group plus one more. The sheet
                            // right after the group sheets, at 1-based index group count + 1,
                            // holds the info header.
                            if (num5 < (NormalParaGroNum_m[(int)GlobalVariable.ServoType] + 1))
                            {
                                listOpenMsgCode.Add(9);
                                errorMessage = strParameterLack + Environment.NewLine + Environment.NewLine + strReadFailed;
                                return false;
                            }
                            parameterValues = new object[1];
                            parameterValues[0] = NormalParaGroNum_m[(int)GlobalVariable.ServoType] + 1;
                            parameters = parameterValues;
                            obj6 = obj5.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, obj5, parameters);
                            obj8 = obj6.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, obj6, null);
                            parameters = new object[2];
                            // Each infoHeader entry [i][j] must equal the text of cell (row i+1,
                            // column j+1) on that sheet. An empty cell or any difference refuses
                            // the file with code 4.
                            for (int i = 0; i < this.infoHeader.GetLength(0); i++)
                            {
                                for (int j = 0; j < this.infoHeader[i].Length; j++)
                                {
                                    parameters[0] = i + 1;
                                    parameters[1] = j + 1;
                                    obj7 = obj8.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, obj8, parameters);
                                    object obj11 = obj7.GetType().InvokeMember("Value2", BindingFlags.GetProperty, null, obj7, null);
                                    Marshal.ReleaseComObject(obj7);
                                    obj7 = null;
                                    if ((obj11 == null) || (obj11.ToString() != this.infoHeader[i][j]))
                                    {
                                        listOpenMsgCode.Add(4);
                                        errorMessage = strHeadetInfoNotMatch + Environment.NewLine + Environment.NewLine + strReadFailed;
                                        return false;
                                    }
                                }
                            }
                            // Cell (3,6) holds the drive type text; if it is empty, ToString
                            // throws and the load ends in the exception path with code 3.
                            parameters[0] = 3;
                            parameters[1] = 6;
                            obj7 = obj8.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, obj8, parameters);
                            object obj12 = obj7.GetType().InvokeMember("Value2", BindingFlags.GetProperty, null, obj7, null);
                            string str4 = obj12.ToString();
                            Marshal.ReleaseComObject(obj7);
                            obj7 = null;
                            parameters[0] = 5;
                            parameters[1] = 6;
                            // Cell (5,6) may hold firmware information, which is shown only when
                            // it contains "firmware:".
                            obj7 = obj8.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, obj8, parameters);
                            object obj13 = obj7.GetType().InvokeMember("Value2", BindingFlags.GetProperty, null, obj7, null);
                            if ((obj13 != null) && obj13.ToString().Contains("firmware:"))
                            {
                                string str5 = obj13.ToString();
                                this.toolStripStatusLabel1.Text = str5;
                            }
                            if (str4.Contains("SDH") || str4.Contains("SDE") || str4.Contains("SDP") || str4.Contains("SDE_P") || str4.Contains("Synorel Driver 1."))
                            {
                                if (str4.StartsWith("SDP-A", StringComparison.Ordinal))
                                {
                                    str4 = "SDP_A";
                                }
                                // The first three characters give the type: "SDE_P..." first gives
                                // "SDE" and is then overridden to "SDE_P" by the test below. Text
                                // containing the driver marker with version 1. is treated as
                                // "SDH".
                                strServoType = str4.Substring(0, 3);
                                if (str4.Contains("SDE_P"))
                                    strServoType = "SDE_P";
                                if (str4.Contains("Synorel Driver 1."))
                                {
                                    this.strServoType = "SDH";
                                    str4 = "SDH";
                                }
                                // The same exemptions apply as in the text branch: SDE with "SDE"
                                // and SDEP with "SDE_P". Any other file must name the running
                                // servo type, or it is refused with code 13.
                                if ((GlobalVariable.ServoType != ServoTypes.SDE) || (this.strServoType != "SDE"))
                                {
                                    if ((GlobalVariable.ServoType != ServoTypes.SDEP) || (strServoType != "SDE_P"))
                                    {
                                        if (!str4.Contains(GlobalVariable.ServoType.ToString()))
                                        {
                                            listOpenMsgCode.Add(13);
                                            errorMessage = strNotSDEpar_0 + strServoType + strNotSDEpar_1 + Environment.NewLine + strNotSDEpar_2 + Environment.NewLine + Environment.NewLine + strReadFailed;
                                            return false;
                                        }
                                    }
                                }
                            }
                            Marshal.ReleaseComObject(obj8);
                            obj8 = null;
                            bool flag4 = false;
                            // Sheets 1 to the type's group count map to the groups in order.
                            for (int normalParameterGroupIndex = 0; normalParameterGroupIndex < NormalParaGroNum_m[(int)GlobalVariable.ServoType]; normalParameterGroupIndex++)
                            {
                                parameters = new object[1];
                                parameters[0] = normalParameterGroupIndex + 1;
                                obj9 = obj5.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, obj5, parameters);
                                obj7 = obj9.GetType().InvokeMember("UsedRange", BindingFlags.GetProperty, null, obj9, null);
                                obj10 = obj7.GetType().InvokeMember("Rows", BindingFlags.GetProperty, null, obj7, null);
                                int num9 = (int)obj10.GetType().InvokeMember("Count", BindingFlags.GetProperty, null, obj10, null);
                                Marshal.ReleaseComObject(obj10);
                                obj10 = null;
                                obj10 = obj7.GetType().InvokeMember("Columns", BindingFlags.GetProperty, null, obj7, null);
                                int num10 = (int)obj10.GetType().InvokeMember("Count", BindingFlags.GetProperty, null, obj10, null);
                                Marshal.ReleaseComObject(obj10);
                                obj10 = null;
                                Marshal.ReleaseComObject(obj7);
                                obj7 = null;
                                int parameterNumber = this.ParameterNumbers[normalParameterGroupIndex];
                                // The size check requires rows for a heading plus one per
                                // parameter, and at least 7 columns. It is skipped only for an
                                // SDPH2 application opening an "SDE" file.
                                if (((GlobalVariable.ServoType != ServoTypes.SDPH2) || (strServoType != "SDE")))
                                {
                                    if ((num9 < (parameterNumber + 1)) || (num10 < 7))
                                    {
                                        listOpenMsgCode.Add(9);
                                        errorMessage = strParameterLack + Environment.NewLine + Environment.NewLine + strReadFailed;
                                        return false;
                                    }
                                }
                                parameters = new object[2];
                                parameters[0] = "C2";
                                // Values come from column C, rows 2 through count+1; for example,
                                // a group of 30 parameters reads C2:C31 in one call.
                                parameters[1] = "C" + (parameterNumber + 1);
                                obj7 = obj9.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, obj9, parameters);
                                // Value2 on a multi-cell range returns a two-dimensional array.
                                // The lower bounds are read from the array itself instead of being
                                // assumed, and index2 stays fixed because only one column was
                                // requested.
                                object[,] objArray = (object[,])obj7.GetType().InvokeMember("Value2", BindingFlags.GetProperty, null, obj7, null);
                                Marshal.ReleaseComObject(obj7);
                                obj7 = null;
                                int index2 = objArray.GetLowerBound(1);
                                int upperBound = objArray.GetUpperBound(0);
                                // num12 (the parameter index) and num13 (the array row) advance
                                // together, one per parameter.
                                int num12 = 0;
                                int num13 = objArray.GetLowerBound(0);
                                for (int m = 0; m < this.ParameterNumbers[normalParameterGroupIndex]; m++)
                                {
                                    bool update6000 = false;
                                    Parameter parameter = new Parameter(normalParameterGroupIndex, num12);
                                    p = parameter;
                                    // For SDAH applications, some positions are blanked as if
                                    // their range were empty: Group 0 with Number 3, 7 to 10 or 14
                                    // to 37, and Group 2 with Number 13 or 27 to 30.
                                    if (GlobalVariable.ServoType == ServoTypes.SDAH)
                                    {
                                        if ((p.Group == 0) &&
                                            (p.Number == 3 || (p.Number >= 7 && p.Number <= 10) || (p.Number >= 14 && p.Number <= 37)))
                                            update6000 = true;
                                        if (p.Group == 2 &&
                                            (p.Number == 13 || p.Number >= 27 && p.Number <= 30))
                                            update6000 = true;
                                    }

                                    string input = update6000 ? "" : this.Ranges[normalParameterGroupIndex][num12];
                                    if (input == "")
                                    {
                                        // An empty range string means the parameter doesn't exist
                                        // for this drive, so its value is set to "" and the cell
                                        // is ignored.
                                        this.tempSettingValues[normalParameterGroupIndex][num12] = "";
                                    }
                                    else if (objArray[num13, index2] == null)
                                    {
                                        // A blank cell takes the initial value and adds code 11
                                        // and a note; when the range string ends in 'h', the note
                                        // prefixes the value with "0x". For example, group "PA" at
                                        // index 4 writes "PA-05: ".
                                        this.tempSettingValues[normalParameterGroupIndex][num12] = this.InitialValues[normalParameterGroupIndex][num12];
                                        listOpenMsgCode.Add(11);
                                        if (input[input.Length - 1] == 'h')
                                        {
                                            this.tbOpenFileMessage.AppendText(string.Concat(new object[] { ParameterGroupSymbols[normalParameterGroupIndex], "-", (num12 + 1).ToString("D2"), ": ", strCellBlankSpace, " (     ==> 0x", this.InitialValues[normalParameterGroupIndex][num12], ")", Environment.NewLine }));
                                        }
                                        else
                                        {
                                            this.tbOpenFileMessage.AppendText(string.Concat(new object[] { ParameterGroupSymbols[normalParameterGroupIndex], "-", (num12 + 1).ToString("D2"), ": ", strCellBlankSpace, " (     ==> ", this.InitialValues[normalParameterGroupIndex][num12], ")", Environment.NewLine }));
                                        }
                                    }
                                    else if (!this.SettingValueFromOpenParameterFile(normalParameterGroupIndex, num12, input, objArray[num13, index2].ToString()))
                                    {
                                        // A value failing its range check marks the load failed,
                                        // but the remaining cells and groups are still read and
                                        // checked.
                                        flag4 = true;
                                    }
                                    num12++;
                                    num13++;
                                }
                                // Each group sheet is released before the next one is fetched, so
                                // only one sheet reference is held at a time.
                                Marshal.ReleaseComObject(obj9);
                                obj9 = null;
                            }
                            if (flag4)
                            {
                                listOpenMsgCode.Add(1);
                                this.tbOpenFileMessage.AppendText(Environment.NewLine + strReadFailed);
                            }
                            else
                            {
                                flag = true;
                            }
                        }
                        catch (Exception exception2)
                        {
                            listOpenMsgCode.Add(3);
                            this.tbOpenFileMessage.AppendText(strException + Environment.NewLine + exception2.Message + Environment.NewLine + Environment.NewLine + strReadFailed);
                        }
                        finally
                        {
                            // References are released roughly from the innermost outward; each is
                            // set to null after release, so a reference is never released twice.
                            if (obj7 != null)
                            {
                                Marshal.ReleaseComObject(obj7);
                                obj7 = null;
                            }
                            if (obj10 != null)
                            {
                                Marshal.ReleaseComObject(obj10);
                                obj10 = null;
                            }
                            if (obj7 != null)
                            {
                                Marshal.ReleaseComObject(obj7);
                                obj7 = null;
                            }
                            if (obj8 != null)
                            {
                                Marshal.ReleaseComObject(obj8);
                                obj8 = null;
                            }
                            if (obj6 != null)
                            {
                                Marshal.ReleaseComObject(obj6);
                                obj6 = null;
                            }
                            if (obj9 != null)
                            {
                                Marshal.ReleaseComObject(obj9);
                                obj9 = null;
                            }
                            if (obj5 != null)
                            {
                                Marshal.ReleaseComObject(obj5);
                                obj5 = null;
                            }
                            if (obj4 != null)
                            {
                                Marshal.ReleaseComObject(obj4);
                                obj4 = null;
                            }
                            if (obj3 != null)
                            {
                                Marshal.ReleaseComObject(obj3);
                                obj3 = null;
                            }
                            if (objectValue != null)
                            {
                                try
                                {
                                    parameters = new object[1];
                                    parameters[0] = false;
                                    // UserControl is set to false and Quit is called to close the
                                    // Excel instance started above. Errors from either call are
                                    // swallowed, so the application object is still released.
                                    objectValue.GetType().InvokeMember("UserControl", BindingFlags.SetProperty, null, objectValue, parameters);
                                    objectValue.GetType().InvokeMember("Quit", BindingFlags.InvokeMethod, null, objectValue, null);
                                }
                                catch
                                {
                                }
                                Marshal.ReleaseComObject(objectValue);
                                objectValue = null;
                            }
                        }
                        break;
                    }

                // Word is driven late-bound in the same way: table 2 holds the info header, and
                // table 1 holds the parameters.
                case ".doc":
                    {
                        object obj15;
                        Type type2;
                        object obj16;
                        object obj17;
                        object obj18;
                        object obj19;
                        object obj20;
                        object obj21;
                        object obj22;
                        object obj23;
                        object obj24;
                        object obj25;
                        object[] objArray3;
                        obj15 = Type.Missing;
                        obj16 = null;
                        obj17 = null;
                        obj18 = null;
                        obj19 = null;
                        obj20 = null;
                        obj21 = null;
                        obj22 = null;
                        obj23 = null;
                        obj24 = null;
                        obj25 = null;
                        objArray3 = null;
                        try
                        {
                            type2 = Type.GetTypeFromProgID("Word.Application");
                            if (type2 == null)
                            {
                                listOpenMsgCode.Add(12);
                                errorMessage = strWordNotExe + Environment.NewLine + Environment.NewLine + strReadFailed;
                                return false;
                            }
                            obj16 = Activator.CreateInstance(type2);
                            if (obj16 == null)
                            {
                                listOpenMsgCode.Add(12);
                                errorMessage = strWordNotExe + Environment.NewLine + Environment.NewLine + strReadFailed;
                                return false;
                            }
                            obj17 = obj16.GetType().InvokeMember("Documents", BindingFlags.GetProperty, null, obj16, null);
                            // The arguments follow the positional list of Documents.Open: the file
                            // at index 0, ReadOnly = true at index 2 and Visible = false at index
                            // 11.
                            object[] objArray2 = new object[12];
                            objArray2[0] = filename;
                            objArray2[1] = obj15;
                            objArray2[2] = true;
                            objArray2[3] = obj15;
                            objArray2[4] = obj15;
                            objArray2[5] = obj15;
                            objArray2[6] = obj15;
                            objArray2[7] = obj15;
                            objArray2[8] = obj15;
                            objArray2[9] = obj15;
                            objArray2[10] = obj15;
                            objArray2[11] = false;
                            objArray3 = objArray2;
                            obj18 = obj17.GetType().InvokeMember("Open", BindingFlags.InvokeMethod, null, obj17, objArray3);
                            obj19 = obj18.GetType().InvokeMember("Tables", BindingFlags.GetProperty, null, obj18, null);
                            int num14 = (int)obj19.GetType().InvokeMember("Count", BindingFlags.GetProperty, null, obj19, null);
                            // A document with fewer than two tables is refused with code 9.
                            if (num14 < 2)
                            {
                                listOpenMsgCode.Add(9);
                                errorMessage = strParameterLack + Environment.NewLine + Environment.NewLine + strReadFailed;
                                return false;
                            }
                            obj20 = obj19.GetType().InvokeMember("Item", BindingFlags.InvokeMethod, null, obj19, new object[] { 2 });
                            obj22 = obj20.GetType().InvokeMember("Columns", BindingFlags.GetProperty, null, obj20, null);
                            int num15 = (int)obj22.GetType().InvokeMember("Count", BindingFlags.GetProperty, null, obj22, null);
                            Marshal.ReleaseComObject(obj22);
                            obj22 = null;
                            obj23 = obj20.GetType().InvokeMember("Rows", BindingFlags.GetProperty, null, obj20, null);
                            int num16 = (int)obj23.GetType().InvokeMember("Count", BindingFlags.GetProperty, null, obj23, null);
                            Marshal.ReleaseComObject(obj23);
                            obj23 = null;
                            // Table 2 needs a first row plus one row per header row, and at least
                            // 7 columns; otherwise it is refused with code 4.
                            if ((num16 < (this.infoHeader.GetLength(0) + 1)) || (num15 < 7))
                            {
                                listOpenMsgCode.Add(4);
                                errorMessage = strHeadetInfoNotMatch + Environment.NewLine + Environment.NewLine + strReadFailed;
                                return false;
                            }
                            // The text of a Word cell ends with a two-character marker built from
                            // these bytes, and the text is cut there. If a cell lacks the marker,
                            // IndexOf returns -1 and Substring throws, ending in the exception
                            // path.
                            string str7 = Encoding.ASCII.GetString(new byte[] { 13, 7 });
                            objArray2 = new object[2];
                            for (int i = 0; i < this.infoHeader.GetLength(0); i++)
                            {
                                for (int j = 0; j < this.infoHeader[i].Length; j++)
                                {
                                    // Header row i sits at table row i+2, because the first table
                                    // row is skipped.
                                    objArray2[0] = i + 2;
                                    objArray2[1] = j + 1;
                                    obj21 = obj20.GetType().InvokeMember("Cell", BindingFlags.InvokeMethod, null, obj20, objArray2);
                                    obj24 = obj21.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, obj21, null);
                                    string input = (string)obj24.GetType().InvokeMember("Text", BindingFlags.GetProperty, null, obj24, null);
                                    Marshal.ReleaseComObject(obj24);
                                    obj24 = null;
                                    Marshal.ReleaseComObject(obj21);
                                    obj21 = null;
                                    input = input.Substring(0, input.IndexOf(str7));
                                    input = input.Trim();
                                    if (input != this.infoHeader[i][j])
                                    {
                                        listOpenMsgCode.Add(4);
                                        errorMessage = strHeadetInfoNotMatch + Environment.NewLine + Environment.NewLine + strReadFailed;
                                        return false;
                                    }
                                }
                            }
                            bool flag5 = false;
                            obj25 = obj19.GetType().InvokeMember("Item", BindingFlags.InvokeMethod, null, obj19, new object[] { 1 });
                            obj22 = obj25.GetType().InvokeMember("Columns", BindingFlags.GetProperty, null, obj25, null);
                            num15 = (int)obj22.GetType().InvokeMember("Count", BindingFlags.GetProperty, null, obj22, null);
                            Marshal.ReleaseComObject(obj22);
                            obj22 = null;
                            obj23 = obj25.GetType().InvokeMember("Rows", BindingFlags.GetProperty, null, obj25, null);
                            num16 = (int)obj23.GetType().InvokeMember("Count", BindingFlags.GetProperty, null, obj23, null);
                            Marshal.ReleaseComObject(obj23);
                            obj23 = null;
                            // Table 1 must have at least normalParameterSum + 4 rows and 7
                            // columns, or the file is refused with code 9.
                            if ((num16 < (this.normalParameterSum + 4)) || (num15 < 7))
                            {
                                listOpenMsgCode.Add(9);
                                errorMessage = strParameterLack + Environment.NewLine + Environment.NewLine + strReadFailed;
                                return false;
                            }
                            objArray2 = new object[2];
                            // num17 is the row just before a group's first parameter, and each
                            // group takes one heading row plus one row per parameter. For example,
                            // a group 0 with 30 parameters reads rows 2 to 31; num17 then becomes
                            // 32, so group 1 starts at row 33.
                            int num17 = 1;
                            for (int k = 0; k < NormalParameterGroupNumber; k++)
                            {
                                for (int m = 0; m < ParameterNumbers[k]; m++)
                                {
                                    string str8 = Ranges[k][m];
                                    // A parameter with an empty range is set to "" without reading
                                    // a cell, but it still takes up a row in the table's layout.
                                    if (str8 == "")
                                    {
                                        tempSettingValues[k][m] = "";
                                        continue;
                                    }
                                    else
                                    {
                                        objArray2[0] = (num17 + 1) + m;
                                        // Values are read from column 3 of each row.
                                        objArray2[1] = 3;
                                        obj21 = obj25.GetType().InvokeMember("Cell", BindingFlags.InvokeMethod, null, obj25, objArray2);
                                        obj24 = obj21.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, obj21, null);
                                        string input = (string)obj24.GetType().InvokeMember("Text", BindingFlags.GetProperty, null, obj24, null);
                                        Marshal.ReleaseComObject(obj24);
                                        obj24 = null;
                                        Marshal.ReleaseComObject(obj21);
                                        obj21 = null;
                                        input = input.Substring(0, input.IndexOf(str7));
                                        input = input.Trim();
                                        if (input == "")
                                        {
                                            // A blank cell takes the initial value and adds code
                                            // 11, with the same "0x" note rule as the spreadsheet
                                            // branch.
                                            tempSettingValues[k][m] = this.InitialValues[k][m];
                                            listOpenMsgCode.Add(11);
                                            if (str8[str8.Length - 1] == 'h')
                                            {
                                                this.tbOpenFileMessage.AppendText(string.Concat(new object[] { ParameterGroupSymbols[k], "-", (m + 1).ToString("D2"), ": ", strCellBlankSpace, " (     ==> 0x", this.InitialValues[k][m], ")", Environment.NewLine }));
                                            }
                                            else
                                            {
                                                this.tbOpenFileMessage.AppendText(string.Concat(new object[] { ParameterGroupSymbols[k], "-", (m + 1).ToString("D2"), ": ", strCellBlankSpace, " (     ==> ", this.InitialValues[k][m], ")", Environment.NewLine }));
                                            }
                                        }
                                        else if (!this.SettingValueFromOpenParameterFile(k, m, str8, input))
                                        {
                                            flag5 = true;
                                        }
                                    }
                                }
                                num17 += ParameterNumbers[k] + 1;
                            }
                            // flag5 means at least one value failed its range check; the load
                            // returns false after all groups were read.
                            if (flag5)
                            {
                                listOpenMsgCode.Add(1);
                                this.tbOpenFileMessage.AppendText(Environment.NewLine + strReadFailed);
                            }
                            else
                            {
                                flag = true;
                            }
                        }
                        catch (Exception exception5)
                        {
                            listOpenMsgCode.Add(3);
                            this.tbOpenFileMessage.AppendText(strException + Environment.NewLine + exception5.Message + Environment.NewLine + Environment.NewLine + strReadFailed);
                        }
                        finally
                        {
                            if (obj23 != null)
                            {
                                Marshal.ReleaseComObject(obj23);
                                obj23 = null;
                            }
                            if (obj22 != null)
                            {
                                Marshal.ReleaseComObject(obj22);
                                obj22 = null;
                            }
                            if (obj24 != null)
                            {
                                Marshal.ReleaseComObject(obj24);
                                obj24 = null;
                            }
                            if (obj21 != null)
                            {
                                Marshal.ReleaseComObject(obj21);
                                obj21 = null;
                            }
                            if (obj25 != null)
                            {
                                Marshal.ReleaseComObject(obj25);
                                obj25 = null;
                            }
                            if (obj20 != null)
                            {
                                Marshal.ReleaseComObject(obj20);
                                obj20 = null;
                            }
                            if (obj19 != null)
                            {
                                Marshal.ReleaseComObject(obj19);
                                obj19 = null;
                            }
                            if (obj16 != null)
                            {
                                try
                                {
                                    // The document is closed with 0 so that it is not saved, and
                                    // Word is then quit with 0. Errors are swallowed, so the
                                    // references below are still released if Close or Quit throws.
                                    if (obj18 != null)
                                    {
                                        obj18.GetType().InvokeMember("Close", BindingFlags.InvokeMethod, null, obj18, new object[] { 0, obj15, obj15 });
                                        Marshal.ReleaseComObject(obj18);
                                        obj18 = null;
                                    }
                                    obj16.GetType().InvokeMember("Quit", BindingFlags.InvokeMethod, null, obj16, new object[] { 0 });
                                }
                                catch
                                {
                                }
                                if (obj18 != null)
                                {
                                    Marshal.ReleaseComObject(obj18);
                                    obj18 = null;
                                }
                                if (obj17 != null)
                                {
                                    Marshal.ReleaseComObject(obj17);
                                    obj17 = null;
                                }
                                Marshal.ReleaseComObject(obj16);
                                obj16 = null;
                            }
                            if (obj18 != null)
                            {
                                Marshal.ReleaseComObject(obj18);
                                obj18 = null;
                            }
                            if (obj17 != null)
                            {
                                Marshal.ReleaseComObject(obj17);
                                obj17 = null;
                            }
                        }
                        break;
                    }
            }

            if (flag)
            {
                // A successful ".par" load whose group 0 entry at index 41 equals this exact
                // string turns on both hidden-parameter flags. Any other successful load clears
                // only the first flag and leaves the second as it was. Reading this entry requires
                // group 0 to have at least 42 slots.
                if (tempSettingValues[0][41] == "000000E8" && str == ".par")
                {
                    IsShowHideParameter1 = true;
                    IsShowHideParameter2 = true;
                }
                else
                {
                    IsShowHideParameter1 = false;
                }

                // pa42 is zeroed before UpdateParameterContent(true) refreshes the form from the
                // loaded values.
                pa42 = 0;
                UpdateParameterContent(true);
                this.parameterFileName = Path.GetFileNameWithoutExtension(filename);
                // The title becomes the form's title name, a dash and the file name without folder
                // or extension; for example, "Motor1.par" adds "-Motor1".
                this.Text = this.titleName + "-" + this.parameterFileName;
            }
            return flag;
        }

        /// <summary>
        /// Returns a negative, zero or positive result, like CompareTo. System.Version needs two to
        /// four dot-separated integers: "4.1" against "4.0.1" is positive because minor 1 &gt; 0,
        /// and "4.0" against "4.0.1" is negative because a missing build number sorts lower.
        /// </summary>
        private static int CompareSoftVersion(string soft, string reference)
        {
            try
            {
                return new Version(soft).CompareTo(new Version(reference));
            }
            catch (Exception)
            {
                // If either string fails to parse (null, empty, or text such as "4.0.1a"), a
                // culture-sensitive string comparison is used instead. That comparison orders by
                // characters, so "4.0.1a" comes after "4.0.1".
                return string.Compare(soft, reference);
            }
        }
    }
}
