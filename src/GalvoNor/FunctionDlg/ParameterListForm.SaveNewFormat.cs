/*
 * Writes the form's parameter table to disk in one of four formats chosen by the file extension: a
 * length-prefixed binary file, a column-aligned text report, an Excel workbook or a Word document.
 * The method first stores the passed table in settingValues. Every branch then reads the set
 * values from that field, and takes symbols, units, ranges, defaults, descriptions and infoHeader
 * from the form's own per-group arrays. The binary and text branches write through streams. The
 * Excel and Word branches drive the installed applications by late binding and release each COM
 * reference they take. Each branch catches its own exceptions into errorMessage, and only a branch
 * that finished retitles the form and shows the success box.
 */
using System;
using System.IO;
using System.Drawing;
using System.Text;
using System.Reflection;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;

namespace GalvoNor.FunctionDlg
{
    internal partial class ParameterListForm : FunctionForm, IParameterSet
    {
        /// <summary>
        /// Saves the parameter table to filename in a format chosen only by its extension: .pr/.par
        /// binary, .txt report, .xls workbook or .doc document. Any other extension writes nothing
        /// and returns false with an empty errorMessage. Returns true only when the whole chosen
        /// branch finished; on success it also retitles the form and shows a confirmation box.
        /// </summary>
        protected bool SaveParameterFileNewFmt(string filename, string[][] parameterValues, out string errorMessage)
        {
            // errorMessage stays empty on every early return, so callers cannot tell a null
            // argument or an unknown extension from a silent failure by the message alone.
            errorMessage = string.Empty;

            // A null or empty path is rejected before any state changes, so settingValues, the
            // window title and parameterFileName all keep their previous values.
            if (string.IsNullOrEmpty(filename))
            {
                return false;
            }
            // A null table is rejected the same way. Only the outer array is checked here. Null or
            // short rows are first indexed inside a branch's try block, where the resulting
            // exception becomes errorMessage.
            if (parameterValues == null)
            {
                return false;
            }
            // settingValues is replaced before any file is opened, so the form keeps the passed
            // table even if the write later fails.
            settingValues = parameterValues;
            // The seven header labels are in column order: number, symbol, value, default, unit,
            // range, description. The Excel and Word loops index this array by column and depend
            // on exactly seven entries.
            string[] fieldNames = new string[7];
            // Only "en-US" gets fixed English labels; every other language uses the localized
            // strings held by the form.
            if (GlobalVariable.CurrentLanguage == "en-US")
            {
                // The English labels are literals, so they do not depend on the language file.
                // They feed the text report's group headers, Excel row 1 and the Word header rows.
                // The binary format never writes them.
                fieldNames[0] = "Pr.";
                fieldNames[1] = "Symbol";
                fieldNames[2] = "Value";
                fieldNames[3] = "Default";
                fieldNames[4] = "Unit";
                fieldNames[5] = "Range";
                fieldNames[6] = "Description";
            }
            else
            {
                // Other languages use the label text these form fields hold at the moment of the
                // call, so any relabelling done before the call shows up in the saved file.
                fieldNames[0] = strParameter;
                fieldNames[1] = strSymbol;
                fieldNames[2] = strSetValue;
                fieldNames[3] = strInitialValue;
                fieldNames[4] = strUnit;
                fieldNames[5] = strRange;
                fieldNames[6] = strDescription;
            }

            // The branches set success to true only as the last statement of their try block. A
            // caught exception, or an extension that matches no case, leaves it false. The early
            // returns inside the Excel and Word branches return false without touching it.
            bool success = false;

            // The extension is lowered so ".PAR" and ".par" take the same branch.
            string extension = Path.GetExtension(filename).ToLower();
            // The switch has no default. Matching is exact on the lowered extension, so ".xlsx" or
            // ".docx" matches no case, and the method returns false without writing anything.
            switch (extension)
            {
                // Binary layout: a header string, then an empty string, then for each group a tag
                // string followed by one string per parameter. BinaryWriter.Write(string) prefixes
                // each string with its length, so a reader must read the same count of strings
                // back in this exact order.
                case ".pr":
                // Both extensions share one case and so one byte layout. Nothing in the file
                // records which of the two names was used.
                case ".par":
                    // The stream and the writer are declared outside the try so the finally block
                    // can close whichever was created. Each stays null if its constructor threw.
                    FileStream fs = null;
                    BinaryWriter bw = null;

                    try
                    {
                        // FileMode.Create truncates an existing file, so a failed write leaves a
                        // partial file behind.
                        fs = new FileStream(filename, FileMode.Create);
                        // A BinaryWriter built on a stream alone encodes strings as UTF-8. Each
                        // length prefix therefore counts encoded bytes, not characters, and a
                        // reader must use the same encoding to get the strings back.
                        bw = new BinaryWriter(fs);
                        // Save Series & Version Information
                        string currentServoSeries = Properties.Settings.Default.CurrentServoSeries;
                        // Both version strings are fetched from publicMethod at save time, so the
                        // header records the software and firmware versions current when the file
                        // is written.
                        string pcSoftVersion = publicMethod.Return_PcSoftVersion();
                        string firmwareVersion = publicMethod.Return_FirmwareVersion();
                        // With older firmware, the software-version text before the first ':' is
                        // kept and the part after it is replaced by the first key of oldcfgs. If
                        // there is no ':', IndexOf returns -1 and Substring throws, which the
                        // catch below turns into errorMessage.
                        if (isOldFirmware())
                        {
                            // Example: with a first oldcfgs key k, the text "PC: 1.0" becomes "PC:
                            // " followed by k's text. The part after the colon is replaced, not
                            // appended to.
                            pcSoftVersion = string.Format("{0}: {1}", pcSoftVersion.Substring(0, pcSoftVersion.IndexOf(':')),
                                oldcfgs.Keys.Select(key => key).FirstOrDefault());
                        }
                        // Header example: series "A", software "PC: 1.0", firmware "2.3" gives
                        // "A,PC: 1.0,firmware:2.3".
                        bw.Write(currentServoSeries + "," + pcSoftVersion + ",firmware:" + firmwareVersion);
                        // The empty string is written as a single zero length byte. A reader has
                        // to consume it as its own string before the first group tag, or every
                        // later read is shifted by one.
                        bw.Write("");

                        // This loop walks NormalParameterGroupNumber groups, while the text and
                        // Excel branches use NormalParaGroNum_m for the current servo type, so the
                        // binary file can hold a different group count.
                        for (int group = 0; group < NormalParameterGroupNumber; group++)
                        {
                            // The group tag is the group symbol joined directly to the length of
                            // that group's value array, for example symbol "P0" with 40 values
                            // gives "P0" + "40" = "P040". The loop below writes
                            // ParameterNumbers[group] entries, not that length.
                            bw.Write(ParameterGroupSymbols[group] + settingValues[group].Length);
                            // The entry count comes from ParameterNumbers, so each settingValues
                            // row must hold at least that many entries. A shorter row throws
                            // IndexOutOfRangeException, which the catch below reports as
                            // errorMessage.
                            for (int i = 0; i < ParameterNumbers[group]; i++)
                            {
                                // Null values are written as empty strings, because
                                // BinaryWriter.Write rejects a null string. This also keeps the
                                // entry count fixed for the reader.
                                if (string.IsNullOrEmpty(settingValues[group][i]))
                                {
                                    bw.Write(string.Empty);
                                }
                                else
                                {
                                    bw.Write(settingValues[group][i]);
                                }
                            }
                        }

                        // success is set only after the last group has been written. The buffered
                        // bytes reach the disk when the finally block closes the writer.
                        success = true;
                    }
                    catch (Exception ex)
                    {
                        // The exception message is reported as it is.
                        errorMessage = ex.Message;
                    }
                    finally
                    {
                        // The writer is closed before the stream. Closing the BinaryWriter also
                        // closes fs, and closing fs again afterwards does nothing.
                        if (bw != null)
                            bw.Close();
                        if (fs != null)
                        {
                            fs.Close();
                            fs.Dispose();
                        }
                    }
                    // The break leaves the switch, so the shared success check after it runs for
                    // this branch as for the others.
                    break;
                // Text report: a version line, a header block framed by "=" rules, a blank line,
                // then one column-aligned table per group, each followed by a blank line.
                case ".txt":

                    // As in the binary branch, both objects are declared outside the try so
                    // finally can close them even after a partial write.
                    FileStream fsTxt = null;
                    StreamWriter streamWriter = null;
                    try
                    {
                        // FileMode.Create empties an existing report before the first line is
                        // written, so no text from an earlier save remains after it.
                        fsTxt = new FileStream(filename, FileMode.Create);
                        // A StreamWriter built on a stream alone writes UTF-8 without a byte order
                        // mark, so localized labels and descriptions keep their characters.
                        streamWriter = new StreamWriter(fsTxt);
                        // Save Series & Version Information
                        string currentServoSeries = Properties.Settings.Default.CurrentServoSeries;
                        string pcSoftVersion = publicMethod.Return_PcSoftVersion();
                        string firmwareVersion = publicMethod.Return_FirmwareVersion();
                        // The version line uses the binary header's format, but without the
                        // old-firmware rewrite. With older firmware the two files can therefore
                        // show different software-version text.
                        streamWriter.WriteLine(currentServoSeries + "," + pcSoftVersion + ",firmware:" + firmwareVersion);
                        // The bracketed section name and the "=" rules mark where the header block
                        // starts and ends in the report.
                        streamWriter.WriteLine("[Header Information]");
                        streamWriter.WriteLine("===========================================================================================");
                        streamWriter.WriteLine("This is the Header Information of this file, Don't change this sheet! ");
                        // tempSb.Capacity is passed as the buffer size, so the length
                        // GetPrivateProfileString may fill always equals the buffer that was
                        // actually allocated.
                        StringBuilder tempSb = new StringBuilder(256);
                        // The localized prompt is read from the language INI file into a 256-char
                        // buffer, so longer text is cut off. If the key is missing, the value is
                        // the "" default and an empty line is written.
                        GlobalVariable.GetPrivateProfileString("ParameterListForm", "HeaderInformationPrompt", "", tempSb, tempSb.Capacity, GlobalVariable.LanguageFilePath);
                        streamWriter.WriteLine(tempSb.ToString());
                        // Clearing the buffer here leaves no trace of the prompt text after this
                        // point.
                        tempSb.Remove(0, tempSb.Length);
                        // The dashed rule separates the prompt from the comma-separated infoHeader
                        // rows that follow.
                        streamWriter.WriteLine("-------------------------------------------------------------------------------------------");
                        // Each header row is written as comma-separated cells, every cell
                        // left-padded to 10 characters. The last cell ends the line instead of
                        // taking a comma. A row with zero cells makes lengthj -1 and throws an
                        // index error.
                        for (int i = 0, lengthi = infoHeader.GetLength(0); i < lengthi; i++)
                        {
                            // lengthj is the index of the row's last cell. The inner loop writes
                            // every cell except that one with a trailing comma.
                            int lengthj = infoHeader[i].Length - 1;
                            for (int j = 0; j < lengthj; j++)
                            {
                                // Example: the cells "A" and "BC" give nine spaces plus "A,", then
                                // eight spaces plus "BC" and a line break. A cell longer than 10
                                // characters is written in full.
                                streamWriter.Write(infoHeader[i][j].PadLeft(10) + ",");
                            }
                            streamWriter.Write(infoHeader[i][lengthj].PadLeft(10) + Environment.NewLine);
                        }
                        // The closing "=" rule ends the header block. The group tables follow
                        // after one blank line.
                        streamWriter.WriteLine("===========================================================================================");

                        streamWriter.WriteLine();
                        // The group count is looked up for the current servo type, so the
                        // ServoType value cast to int must be a valid index into
                        // NormalParaGroNum_m. Each counted group also needs entries in
                        // ParameterGroupSymbols, ParameterNumbers and every per-parameter array.
                        for (int group = 0; group < NormalParaGroNum_m[(int)GlobalVariable.ServoType]; group++)
                        {
                            // Each group repeats the bracketed column header. The labels
                            // themselves are not padded, so longer localized labels shift the
                            // header against the padded data columns below it.
                            streamWriter.WriteLine("[" + fieldNames[0] + "] [" + fieldNames[1] + "]   [" + fieldNames[2] + "]   [" + fieldNames[3] + "]    [ " + fieldNames[4] + " ]         [    " + fieldNames[5] + "    ]  [    " + fieldNames[6] + "    ]");
                            // One line is printed per parameter, in array order, up to
                            // ParameterNumbers[group]. This branch skips no parameter for any
                            // servo type.
                            for (int i = 0; i < ParameterNumbers[group]; i++)
                            {
                                // A range ending in 'h' marks a hex parameter, so its value and
                                // default get a "0x" prefix. An empty range leaves both value
                                // columns blank even if a value exists.
                                string tmp1 = Ranges[group][i];
                                // tmp3 and tmp4 hold the printed set value and default. Both are
                                // chosen together from the range, so the two columns always use
                                // the same format.
                                string tmp3;
                                string tmp4;
                                if (tmp1 == "")
                                {
                                    tmp3 = "";
                                    tmp4 = "";
                                }
                                else if (tmp1[tmp1.Length - 1] == 'h')
                                {
                                    // Example: with a range ending in 'h' and a stored value "1F",
                                    // the report shows "0x1F". Only the prefix is added; the
                                    // stored text is never converted.
                                    tmp3 = "0x" + settingValues[group][i];
                                    tmp4 = "0x" + InitialValues[group][i];
                                }
                                else
                                {
                                    // Decimal parameters print the stored text as it is, without
                                    // parsing, so a non-numeric value is still written here.
                                    tmp3 = settingValues[group][i];
                                    tmp4 = InitialValues[group][i];
                                }
                                // The English layout pads to fixed widths, for example "  P0-01"
                                // padded to 7 characters and the value padded on the left to 7.
                                // PadLeft never truncates, so longer values push later columns to
                                // the right.
                                if (GlobalVariable.CurrentLanguage == "en-US")
                                {
                                    // In this layout the symbol and unit are padded on the right
                                    // to 8, the default on the left to 9 and the range on the left
                                    // to 13. The description ends the line unpadded, so it can be
                                    // any length.
                                    streamWriter.WriteLine(("  " + ParameterGroupSymbols[group] + "-" + (i + 1).ToString("D2")).PadRight(7) + "  " +
                                        Symbols[group][i].PadRight(8) + "  " +
                                        (tmp3).PadLeft(7) + "  " +
                                        (tmp4).PadLeft(9) + "  " +
                                        Units[group][i].PadRight(8) + "  " +
                                        (tmp1).PadLeft(13) + "  " +
                                        Descriptions[group][i]);

                                }
                                else
                                {
                                    // Non-English units go through PadLeftEx rather than PadLeft,
                                    // so the unit column is aligned by that helper's own measure
                                    // of width, not by character count.
                                    string unitColumnData = PadLeftEx(Units[group][i], 10, ' ');
                                    // The localized layout drops the two leading spaces. It pads
                                    // the symbol to 6 and pads the set value and the default on
                                    // the left to 10 each, with single spaces between them, and
                                    // pads the range on the left to 22.
                                    streamWriter.WriteLine(ParameterGroupSymbols[group] + "-" + (i + 1).ToString("D2") + "  " +
                                        Symbols[group][i].PadRight(6) + " " +
                                        tmp3.PadLeft(10) + " " +
                                        (tmp4).PadLeft(10) + "  " +
                                        unitColumnData + " " +
                                        (tmp1).PadLeft(22) + "  " +
                                        Descriptions[group][i]);
                                }
                            }
                            // A blank line ends each group's table, so consecutive groups are
                            // separated by exactly one empty line.
                            streamWriter.WriteLine("");
                        }

                        // success is set only after every group has been written. The text reaches
                        // the file when finally disposes the writer.
                        success = true;
                    }
                    catch (Exception ex)
                    {
                        // Only the exception's message is kept. Lines written before the failure
                        // stay in the file, since FileMode.Create has already emptied it.
                        errorMessage = ex.Message;
                    }
                    finally
                    {
                        // Disposing the StreamWriter flushes it and closes fsTxt. The later close
                        // of fsTxt is then a no-op.
                        if (streamWriter != null)
                        {
                            streamWriter.Close();
                            streamWriter.Dispose();
                        }
                        if (fsTxt != null)
                        {
                            fsTxt.Close();
                            fsTxt.Dispose();
                        }
                    }
                    break;
                // Excel path, driven by late-bound COM through InvokeMember so no Excel interop
                // assembly is referenced. It builds one sheet per group and a final "Header
                // Information" sheet. Every COM object taken is released with ReleaseComObject so
                // the Excel process is not kept alive by this side.
                case ".xls":
                    // ifFillFlag is set only by the catch block. It tells the finally block to
                    // quit Excel after a failure; after success Excel stays open and visible for
                    // the user.
                    bool ifFillFlag = false;
                    // Type.Missing is passed for each optional COM argument that should take
                    // Excel's default.
                    object missing = Type.Missing;
                    // Every COM reference this branch takes lives in a variable declared outside
                    // the try. finally can then release any that are still held when an exception
                    // or an early return leaves the block.
                    object objExcel = null;
                    object objWorkbooks = null;
                    object objWorkbook = null;
                    object objWorksheets = null;
                    // Holds up to 8 sheets: one per group plus the header sheet. The group count
                    // for the servo type must stay at 7 or below, or objWorksheet[group + 1]
                    // overruns the array.
                    object[] objWorksheet = new object[8] { null, null, null, null, null, null, null, null };
                    // objSheet only aliases an entry of objWorksheet and is never released on its
                    // own. The array loop in finally releases the sheets.
                    object objSheet = null;
                    // objRange holds the current sheet's Cells object for the whole pass over that
                    // sheet. objFont holds one cell, objBold that cell's Font and objInterior its
                    // Interior. Each of these is released and set to null right after use.
                    object objRange = null;
                    object objFont = null;
                    object objBold = null;
                    object objInterior = null;
                    // Parameters is the argument array passed to each InvokeMember call that needs
                    // arguments. It is either reassigned or overwritten in place before every such
                    // call.
                    object[] Parameters = null;
                    try
                    {
                        #region 开启一个新的进程执行Excel
                        // GetTypeFromProgID returns null instead of throwing when the ProgID is
                        // not registered. The next check handles that case.
                        Type typeExcel = Type.GetTypeFromProgID("Excel.Application");
                        if (typeExcel == null)
                        {
                            // These warnings return false without setting errorMessage, so the
                            // caller sees the empty message set at the start of the method.
                            MessageBox.Show(this, strExcelNotExe, GlobalVariable.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            // These early returns happen inside try, so the finally block still
                            // releases whatever COM objects were already taken.
                            return false;
                        }
                        // CreateInstance starts an Excel automation instance. From here on,
                        // finally must release objExcel.
                        objExcel = Activator.CreateInstance(typeExcel);
                        if (objExcel == null)
                        {
                            MessageBox.Show(this, strExcelNotExe, GlobalVariable.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return false;
                        }
                        // A one-element array holding true is used for Visible. The same array is
                        // then overwritten for Workbooks.Add.
                        Parameters = new Object[1] { true };
                        // Excel is made visible first, so the user sees the workbook being filled.
                        objExcel.GetType().InvokeMember("Visible", BindingFlags.SetProperty, null, objExcel, Parameters);
                        // Workbooks is fetched once, and the new workbook below is added to it.
                        objWorkbooks = objExcel.GetType().InvokeMember("Workbooks", BindingFlags.GetProperty, null, objExcel, null);

                        // One value in Parameters is reused across calls. Here it is overwritten
                        // to pass the single-sheet template to Workbooks.Add.
                        Parameters[0] = -4167;//xlWBATWorksheet
                        // The new workbook starts with exactly one sheet, which becomes the first
                        // group sheet. The loop adds every further sheet.
                        objWorkbook = objWorkbooks.GetType().InvokeMember("Add", BindingFlags.InvokeMethod, null, objWorkbooks, Parameters);
                        // existence is checked once, here, before the first save. The same
                        // FileInfo result decides the final save further down.
                        FileInfo file = new FileInfo(filename);
                        if (file.Exists)
                        {
                            objWorkbook.GetType().InvokeMember("Save", BindingFlags.InvokeMethod, null, objWorkbook, null);
                        }
                        else
                        {
                            // The 7th SaveAs argument (AccessMode) is 1; all other arguments stay
                            // Type.Missing.
                            Parameters = new object[12] { filename, missing, missing, missing, missing, missing, 1, missing, missing, missing, missing, missing };
                            // SaveAs names the workbook at filename before any data is written, so
                            // a new file already exists at the path when the final save runs.
                            objWorkbook.GetType().InvokeMember("SaveAs", BindingFlags.InvokeMethod, null, objWorkbook, Parameters);
                        }
                        Parameters = new Object[1] { true };
                        // Saved=true marks the empty workbook as unchanged, so Excel does not ask
                        // to save it if it is closed at this point.
                        objWorkbook.GetType().InvokeMember("Saved", BindingFlags.SetProperty, null, objWorkbook, Parameters);
                        // The Worksheets collection is kept for the whole export, because every
                        // later sheet is added through it.
                        objWorksheets = objWorkbook.GetType().InvokeMember("Worksheets", BindingFlags.GetProperty, null, objWorkbook, null);

                        // Worksheets.Item is 1-based, so 1 selects the template's only sheet.
                        Parameters[0] = 1;
                        objWorksheet[0] = objWorksheets.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, objWorksheets, Parameters);
                        // A missing first sheet also ends the branch with a warning and an empty
                        // errorMessage.
                        if (objWorksheet[0] == null)
                        {
                            MessageBox.Show(this, strBuildExcelSheetFailed, GlobalVariable.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return false;
                        }
                        #endregion
                        // Each pass fills objWorksheet[group] and creates objWorksheet[group + 1].
                        // When the loop ends, the slot at the group count holds the sheet used for
                        // the header data.
                        for (int group = 0; group < NormalParaGroNum_m[(int)GlobalVariable.ServoType]; group++)
                        {
                            // Group 0 writes into the template's first sheet. Each later group
                            // writes into the sheet added at the end of the previous pass.
                            objSheet = objWorksheet[group];
                            // Each sheet is named after its group. For example, symbol "P0" gives
                            // the sheet name "P0-XX".
                            Parameters = new Object[1] { ParameterGroupSymbols[group] + "-XX" };
                            objSheet.GetType().InvokeMember("Name", BindingFlags.SetProperty, null, objSheet, Parameters);
                            // Cells covers the whole sheet. Its Item property takes a row and a
                            // column, both 1-based, and returns a single cell.
                            objRange = objSheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, objSheet, null);

                            #region 表格第一行
                            // Row 1 holds the seven bold, centered, yellow header cells. Each
                            // Range, Font and Interior object is released inside the loop so no
                            // reference builds up per cell.
                            for (int i = 0; i < 7; i++)
                            {
                                // The header cells sit on row 1, columns 1 to 7, one for each
                                // fieldNames entry.
                                Parameters = new object[2] { 1, i + 1 };
                                // Here objFont holds the cell itself, and objBold below holds that
                                // cell's Font object.
                                objFont = objRange.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, objRange, Parameters);
                                Parameters = new Object[1] { true };
                                objBold = objFont.GetType().InvokeMember("Font", BindingFlags.GetProperty, null, objFont, null);
                                objBold.GetType().InvokeMember("Bold", BindingFlags.SetProperty, null, objBold, Parameters);
                                Parameters[0] = 3;//xlCenter
                                objFont.GetType().InvokeMember("HorizontalAlignment", BindingFlags.SetProperty, null, objFont, Parameters);
                                objInterior = objFont.GetType().InvokeMember("Interior", BindingFlags.GetProperty, null, objFont, null);
                                // ColorTranslator.ToOle turns the managed color into the integer
                                // form that Excel's Color property takes.
                                Parameters[0] = System.Drawing.ColorTranslator.ToOle(Color.Yellow);
                                objInterior.GetType().InvokeMember("Color", BindingFlags.SetProperty, null, objInterior, Parameters);

                                // The label is written after the formatting, into the same cell,
                                // so the formatting applies to it.
                                Parameters[0] = fieldNames[i];
                                objFont.GetType().InvokeMember("Value2", BindingFlags.SetProperty, null, objFont, Parameters);

                                // The Interior, Font and cell references are released in reverse
                                // order of creation before the next column starts.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(objInterior);
                                objInterior = null;

                                System.Runtime.InteropServices.Marshal.ReleaseComObject(objBold);
                                objBold = null;

                                System.Runtime.InteropServices.Marshal.ReleaseComObject(objFont);
                                objFont = null;
                            }
                            #endregion

                            #region 设置列宽
                            Parameters = new Object[2] { 1, 1 };
                            // Cell A1 is used only to reach column A's width. Setting ColumnWidth
                            // on one cell resizes its whole column.
                            objFont = objRange.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, objRange, Parameters);
                            // Every column width is a multiple of column A's default width, read
                            // once. For example, with a default of 8.43, column A becomes 6.74 and
                            // column G becomes 50.58.
                            double fConlumnWidth = (double)objFont.GetType().InvokeMember("ColumnWidth", BindingFlags.GetProperty, null, objFont, null);
                            // The base width was read before this call changed it, so every factor
                            // below applies to column A's original width, not the reduced one.
                            Parameters = new Object[1] { fConlumnWidth * 0.8 };
                            objFont.GetType().InvokeMember("ColumnWidth", BindingFlags.SetProperty, null, objFont, Parameters);
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(objFont);
                            objFont = null;

                            // Column B, the symbol, gets 0.9 times the base width; with a base of
                            // 8.43 that is about 7.59.
                            Parameters = new Object[2] { 1, 2 };
                            objFont = objRange.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, objRange, Parameters);
                            Parameters = new Object[1] { fConlumnWidth * 0.9 };
                            objFont.GetType().InvokeMember("ColumnWidth", BindingFlags.SetProperty, null, objFont, Parameters);
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(objFont);
                            objFont = null;

                            // Column C, the set value, gets 1.2 times the base width; with 8.43
                            // that is about 10.12.
                            Parameters = new Object[2] { 1, 3 };
                            objFont = objRange.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, objRange, Parameters);
                            Parameters = new Object[1] { fConlumnWidth * 1.2 };
                            objFont.GetType().InvokeMember("ColumnWidth", BindingFlags.SetProperty, null, objFont, Parameters);
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(objFont);
                            objFont = null;

                            // Column D, the default value, matches column C at 1.2 times the base
                            // width.
                            Parameters = new Object[2] { 1, 4 };
                            objFont = objRange.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, objRange, Parameters);
                            Parameters = new Object[1] { fConlumnWidth * 1.2 };
                            objFont.GetType().InvokeMember("ColumnWidth", BindingFlags.SetProperty, null, objFont, Parameters);
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(objFont);
                            objFont = null;

                            // Column E, the unit, uses a factor of 1.0, so it keeps the original
                            // base width.
                            Parameters = new Object[2] { 1, 5 };
                            objFont = objRange.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, objRange, Parameters);
                            Parameters = new Object[1] { fConlumnWidth * 1.0 };
                            objFont.GetType().InvokeMember("ColumnWidth", BindingFlags.SetProperty, null, objFont, Parameters);
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(objFont);
                            objFont = null;

                            // Column F, the range text, gets 2.5 times the base width; with 8.43
                            // that is about 21.08.
                            Parameters = new Object[2] { 1, 6 };
                            objFont = objRange.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, objRange, Parameters);
                            Parameters = new Object[1] { fConlumnWidth * 2.5 };
                            objFont.GetType().InvokeMember("ColumnWidth", BindingFlags.SetProperty, null, objFont, Parameters);
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(objFont);
                            objFont = null;

                            // Column G, the description, is the widest column at 6.0 times the
                            // base width.
                            Parameters = new Object[2] { 1, 7 };
                            objFont = objRange.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, objRange, Parameters);
                            Parameters = new Object[1] { fConlumnWidth * 6.0 };
                            objFont.GetType().InvokeMember("ColumnWidth", BindingFlags.SetProperty, null, objFont, Parameters);
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(objFont);
                            objFont = null;
                            #endregion

                            #region 表格第二行至末行
                            // Data starts on row 2, so parameter i is on row i + 2 under the
                            // header.
                            for (int i = 0; i < ParameterNumbers[group]; i++)
                            {
                                // ifFillFlag is reset for every row and nothing in this loop sets
                                // it, so every row writes all columns and takes its description
                                // from Descriptions rather than the placeholder text.
                                ifFillFlag = false;
                                Parameter tmp = new Parameter(group, i);

                                int row;
                                // Parameter i of the group goes on row i + 2. For example, the
                                // first parameter lands on row 2, right under the header.
                                row = i + 2;
                                Parameters = new Object[2] { row, 1 };
                                objFont = objRange.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, objRange, Parameters);
                                // The number text is the group symbol, a dash and the 1-based
                                // index in two digits. For example, i = 4 gives "P0-05". From the
                                // hundredth parameter on, the index has three digits.
                                Parameters = new Object[1] { ParameterGroupSymbols[group] + "-" + (i + 1).ToString("D2") };
                                objFont.GetType().InvokeMember("Value2", BindingFlags.SetProperty, null, objFont, Parameters);
                                // A value that differs from its default turns the number cell bold
                                // and red. The strings are compared exactly, so "010" and "10"
                                // count as different.
                                if (settingValues[group][i] != InitialValues[group][i])
                                {
                                    // The array from the number write is reused. Its single slot
                                    // first carries the Bold value, then the red color.
                                    Parameters[0] = true;
                                    objBold = objFont.GetType().InvokeMember("Font", BindingFlags.GetProperty, null, objFont, null);
                                    objBold.GetType().InvokeMember("Bold", BindingFlags.SetProperty, null, objBold, Parameters);
                                    // Red marks only the number cell. The other cells in the row
                                    // keep the default font.
                                    Parameters[0] = ColorTranslator.ToOle(Color.Red);
                                    objBold.GetType().InvokeMember("Color", BindingFlags.SetProperty, null, objBold, Parameters);
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(objBold);
                                    objBold = null;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(objFont);
                                objFont = null;
                                if (!ifFillFlag)
                                {
                                    // The symbol column is centered. The number cell keeps Excel's
                                    // default alignment.
                                    Parameters = new Object[2] { row, 2 };
                                    objFont = objRange.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, objRange, Parameters);
                                    Parameters = new Object[1] { 3 };//xlCenter
                                    objFont.GetType().InvokeMember("HorizontalAlignment", BindingFlags.SetProperty, null, objFont, Parameters);
                                    Parameters[0] = Symbols[group][i];
                                    objFont.GetType().InvokeMember("Value2", BindingFlags.SetProperty, null, objFont, Parameters);
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(objFont);
                                    objFont = null;

                                    // The range decides the format of both the set value and the
                                    // default: empty, hex or decimal.
                                    string tmp1 = Ranges[group][i];
                                    Parameters = new Object[2] { row, 3 };
                                    objFont = objRange.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, objRange, Parameters);
                                    // A fresh one-slot array is filled by the three-way choice
                                    // below before the single write.
                                    Parameters = new Object[1];
                                    if (tmp1 == "")
                                    {
                                        // With an empty range, the value cell receives an empty
                                        // string, even if a value is stored.
                                        Parameters[0] = "";
                                    }
                                    else
                                    {
                                        if (tmp1[tmp1.Length - 1] == 'h')
                                        {
                                            // Hex values are written as text with a "0x" prefix,
                                            // so Excel keeps them as strings rather than numbers.
                                            Parameters[0] = "0x" + settingValues[group][i];
                                        }
                                        else
                                        {
                                            // Decimal values are written as integers so Excel
                                            // stores them as numbers. A non-numeric or
                                            // out-of-range string throws here and ends the whole
                                            // export through the catch.
                                            Parameters[0] = Convert.ToInt32(settingValues[group][i]);
                                        }
                                    }
                                    objFont.GetType().InvokeMember("Value2", BindingFlags.SetProperty, null, objFont, Parameters);
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(objFont);
                                    objFont = null;

                                    // The default column repeats the same three-way choice, using
                                    // InitialValues instead of settingValues.
                                    Parameters = new Object[2] { row, 4 };
                                    objFont = objRange.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, objRange, Parameters);
                                    Parameters = new Object[1];
                                    if (tmp1 == "")
                                    {
                                        Parameters[0] = "";
                                    }
                                    else
                                    {
                                        if (tmp1[tmp1.Length - 1] == 'h')
                                        {
                                            Parameters[0] = "0x" + InitialValues[group][i];
                                        }
                                        else
                                        {
                                            // As with the set value, a decimal default must parse
                                            // as a 32-bit integer, or the exception ends the whole
                                            // export.
                                            Parameters[0] = Convert.ToInt32(InitialValues[group][i]);
                                        }
                                    }
                                    objFont.GetType().InvokeMember("Value2", BindingFlags.SetProperty, null, objFont, Parameters);
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(objFont);
                                    objFont = null;

                                    Parameters = new Object[2] { row, 5 };
                                    objFont = objRange.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, objRange, Parameters);
                                    // Units are written as stored, with no alignment set on the
                                    // cell.
                                    Parameters = new Object[1] { Units[group][i] };
                                    objFont.GetType().InvokeMember("Value2", BindingFlags.SetProperty, null, objFont, Parameters);
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(objFont);
                                    objFont = null;

                                    Parameters = new Object[2] { row, 6 };
                                    objFont = objRange.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, objRange, Parameters);
                                    // The range text is written unchanged, whether or not it ends
                                    // in 'h'.
                                    Parameters = new Object[1] { Ranges[group][i] };
                                    // The range text is written with a zh-TW culture passed to the
                                    // late-bound call.
                                    objFont.GetType().InvokeMember("Value2", BindingFlags.SetProperty, null, objFont, Parameters, new System.Globalization.CultureInfo("zh-TW"));
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(objFont);
                                    objFont = null;
                                }
                                // Column 7 is filled outside the ifFillFlag check, so every row
                                // gets a description cell.
                                Parameters = new Object[2] { row, 7 };
                                objFont = objRange.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, objRange, Parameters);
                                Parameters = new Object[1] { ifFillFlag ? "預備" : Descriptions[group][i] };
                                objFont.GetType().InvokeMember("Value2", BindingFlags.SetProperty, null, objFont, Parameters);
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(objFont);
                                objFont = null;
                            }
                            #endregion

                            // The sheet's Cells reference is released before the next sheet is
                            // added, so at most one Cells object is held at a time.
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(objRange);
                            objRange = null;

                            // The new sheet is added after the current one, keeping the group
                            // sheets in order. The sheet added after the last group becomes the
                            // header sheet.
                            Parameters = new Object[4] { missing, objWorksheet[group], missing, missing };
                            // Worksheets.Add takes Before, After, Count and Type. Only After is
                            // given, so the new sheet lands right after the current one.
                            objWorksheet[group + 1] = objWorksheets.GetType().InvokeMember("Add", BindingFlags.InvokeMethod, null, objWorksheets, Parameters);
                            if (objWorksheet[group + 1] == null)
                            {
                                MessageBox.Show(this, strBuildExcelSheetFailed, GlobalVariable.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                // A failed Add ends the branch with a warning. The sheets already
                                // filled are not saved again, because the final save is never
                                // reached.
                                return false;
                            }
                        }
                        // Index = group count, which is the sheet added after the last group pass.
                        objSheet = objWorksheet[NormalParaGroNum_m[(int)GlobalVariable.ServoType]];
                        Parameters = new Object[1] { "Header Information" };
                        // The last sheet gets a fixed English name, whatever the current language.
                        objSheet.GetType().InvokeMember("Name", BindingFlags.SetProperty, null, objSheet, Parameters);
                        objRange = objSheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, objSheet, null);
                        Parameters = new Object[1] { "@" };
                        // Text number format ("@") is set on the whole sheet before writing, so
                        // header values are kept as typed rather than turned into numbers or
                        // dates.
                        objRange.GetType().InvokeMember("NumberFormatLocal", BindingFlags.SetProperty, null, objRange, Parameters);
                        // Each infoHeader row goes to its own sheet row, starting at row 1, one
                        // cell per entry. Array row i becomes sheet row i + 1, and entry j goes to
                        // column j + 1.
                        for (int i = 0; i < infoHeader.GetLength(0); i++)
                        {
                            for (int j = 0; j < infoHeader[i].Length; j++)
                            {
                                Parameters = new Object[2] { i + 1, j + 1 };
                                objFont = objRange.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, objRange, Parameters);
                                Parameters = new Object[1] { infoHeader[i][j] };
                                objFont.GetType().InvokeMember("Value2", BindingFlags.SetProperty, null, objFont, Parameters);
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(objFont);
                                objFont = null;
                            }
                        }
                        // Column F, rows 1 to 5, holds a fixed warning, the localized prompt, the
                        // series, the software version and the firmware text. Header rows with six
                        // or more cells would be overwritten there.
                        Parameters = new Object[2] { 1, 6 };
                        objFont = objRange.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, objRange, Parameters);
                        // The warning text is the same sentence as in the text report, without
                        // that line's trailing space.
                        Parameters = new Object[1] { "This is the Header Information of this file, Don't change this sheet!" };
                        objFont.GetType().InvokeMember("Value2", BindingFlags.SetProperty, null, objFont, Parameters);
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(objFont);
                        objFont = null;
                        StringBuilder tempStr1 = new StringBuilder(256);
                        // The prompt is read again from the language file with the same
                        // 256-character buffer, so it matches the text report's prompt line.
                        GlobalVariable.GetPrivateProfileString("ParameterListForm", "HeaderInformationPrompt", "", tempStr1, tempStr1.Capacity, GlobalVariable.LanguageFilePath);
                        Parameters = new Object[2] { 2, 6 };
                        objFont = objRange.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, objRange, Parameters);
                        Parameters = new Object[1] { tempStr1.ToString() };
                        objFont.GetType().InvokeMember("Value2", BindingFlags.SetProperty, null, objFont, Parameters);
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(objFont);
                        objFont = null;
                        Parameters = new Object[2] { 3, 6 };
                        objFont = objRange.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, objRange, Parameters);
                        StringBuilder tempStr2 = new StringBuilder("");
                        // Row 3 holds the servo series from the application settings, the same
                        // value that opens the version line in the other formats.
                        tempStr2 = new StringBuilder(Properties.Settings.Default.CurrentServoSeries);
                        Parameters = new Object[1] { tempStr2.ToString() };
                        objFont.GetType().InvokeMember("Value2", BindingFlags.SetProperty, null, objFont, Parameters);
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(objFont);
                        objFont = null;
                        Parameters = new Object[2] { 4, 6 };
                        objFont = objRange.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, objRange, Parameters);
                        // Row 4 holds the software version as returned, without the old-firmware
                        // rewrite used by the binary header.
                        Parameters = new Object[1] { publicMethod.Return_PcSoftVersion() };
                        objFont.GetType().InvokeMember("Value2", BindingFlags.SetProperty, null, objFont, Parameters);
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(objFont);
                        objFont = null;
                        string firmwareVersion = publicMethod.Return_FirmwareVersion();
                        Parameters = new Object[2] { 5, 6 };
                        objFont = objRange.GetType().InvokeMember("Item", BindingFlags.GetProperty, null, objRange, Parameters);
                        // Row 5 holds the firmware version with a "firmware:" prefix, matching the
                        // third field of the text header line.
                        Parameters = new Object[1] { "firmware:" + firmwareVersion };
                        objFont.GetType().InvokeMember("Value2", BindingFlags.SetProperty, null, objFont, Parameters);
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(objFont);
                        objFont = null;
                        // The header sheet's Cells reference is released here. finally then only
                        // has to release what a failed pass leaves behind.
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(objRange);
                        objRange = null;

                        // The first group sheet is made active so the workbook opens on it.
                        objWorksheet[0].GetType().InvokeMember("Activate", BindingFlags.InvokeMethod, null, objWorksheet[0], null);
                        // The branches here are the reverse of the first save: a file that existed
                        // before this call gets SaveAs to the path, while a new file, already
                        // given its name by the earlier SaveAs, is just saved.
                        if (file.Exists)
                        {
                            Parameters = new Object[12] { filename, missing, missing, missing, missing, missing, 1, missing, missing, missing, missing, missing };
                            objWorkbook.GetType().InvokeMember("SaveAs", BindingFlags.InvokeMethod, null, objWorkbook, Parameters);
                        }
                        else
                        {
                            // For a file created by this call, Save writes to the path already set
                            // by the first SaveAs.
                            objWorkbook.GetType().InvokeMember("Save", BindingFlags.InvokeMethod, null, objWorkbook, null);
                        }
                        Parameters = new Object[1] { true };
                        // Saved is set again after the final save, so closing the visible workbook
                        // does not prompt the user.
                        objWorkbook.GetType().InvokeMember("Saved", BindingFlags.SetProperty, null, objWorkbook, Parameters);

                        // success is set only after the final save, so a failure while filling or
                        // saving returns false.
                        success = true;
                    }
                    catch (Exception ex)
                    {
                        ifFillFlag = true;
                        // The exception message becomes errorMessage. Data filled in before the
                        // failure is not saved, because the final save is the last step.
                        errorMessage = ex.Message;
                    }
                    finally
                    {
                        // Release goes from the innermost objects out, ending with the
                        // application, so no child reference is left after Excel itself is
                        // released.
                        if (objInterior != null)
                        {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(objInterior);
                            objInterior = null;
                        }
                        if (objBold != null)
                        {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(objBold);
                            objBold = null;
                        }
                        if (objFont != null)
                        {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(objFont);
                            objFont = null;
                        }
                        if (objRange != null)
                        {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(objRange);
                            objRange = null;
                        }
                        // All eight slots are checked, including slots never filled when the servo
                        // type has fewer groups.
                        for (int i = 0; i < objWorksheet.Length; i++)
                        {
                            if (objWorksheet[i] != null)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(objWorksheet[i]);
                                objWorksheet[i] = null;
                            }
                        }
                        if (objWorksheets != null)
                        {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(objWorksheets);
                            objWorksheets = null;
                        }
                        if (objWorkbook != null)
                        {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(objWorkbook);
                            objWorkbook = null;
                        }
                        if (objWorkbooks != null)
                        {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(objWorkbooks);
                            objWorkbooks = null;
                        }
                        if (objExcel != null)
                        {
                            // Excel is asked to quit only after a caught exception.
                            if (ifFillFlag)
                            {
                                try
                                {
                                    // UserControl is cleared before Quit so the failed, visible
                                    // instance can close without being held open as user-owned.
                                    Parameters = new Object[1] { false };
                                    objExcel.GetType().InvokeMember("UserControl", BindingFlags.SetProperty, null, objExcel, Parameters);
                                    // Any error from Quit is swallowed, so the reference below is
                                    // still released.
                                    objExcel.GetType().InvokeMember("Quit", BindingFlags.InvokeMethod, null, objExcel, null);
                                }
                                catch
                                { }
                            }
                            // The application reference is released last, after every object
                            // obtained through it.
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(objExcel);
                            objExcel = null;
                        }
                    }
                    break;
                // Word path, also late-bound. It builds a title paragraph, one table holding all
                // groups with a header row before each group, a "Header Information" heading, and
                // a second table for infoHeader.
                case ".doc":

                    // bFillFlag_1 is set only by the catch block. On failure it makes the finally
                    // block save, close and quit Word; after success Word stays open.
                    bool bFillFlag_1 = false;
                    // Word's optional arguments are filled with Type.Missing, as in the Excel
                    // branch.
                    object missingDoc = Type.Missing;
                    // Each Word object reference is declared outside the try, so finally can
                    // release whatever is still held.
                    object objDoc = null;
                    object objDocs = null;
                    object objDocApp = null;
                    object objRangeDoc = null;
                    object objContentDoc = null;
                    object objTableDoc = null;
                    object objBookmarksDoc = null;
                    object objCellsDoc = null;
                    object objColumnsDoc = null;
                    object objTableItemDoc = null;
                    object objBookmarkItemDoc = null;
                    object objParagraphsDoc = null;
                    object objParagraphItemDoc = null;
                    object objTablesDoc = null;
                    object objTableForInformationDoc = null;
                    object objAttachedTemplateDoc = null;
                    object objFont4Doc = null;
                    object objParagraphFormat4Doc = null;
                    object objShadingDoc = null;
                    object[] parametersDoc = null;
                    // groupsum holds the number of parameter rows the first table needs, before
                    // the per-group header rows are added.
                    int groupsum = 0;
                    // rownum_Doc is set to 7 below and used as the column count for both tables.
                    int rownum_Doc = 0;
                    try
                    {
                        #region 开启一个新的进程执行Word
                        // As with Excel, a null result means Word is not registered. The method
                        // then returns false with an empty errorMessage.
                        Type typeWordApp = Type.GetTypeFromProgID("Word.Application");
                        if (typeWordApp == null)
                        {
                            MessageBox.Show(this, strWordNotExe, GlobalVariable.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return false;
                        }
                        // CreateInstance starts a Word automation instance. From here on, finally
                        // releases objDocApp.
                        objDocApp = Activator.CreateInstance(typeWordApp);
                        if (objDocApp == null)
                        {
                            MessageBox.Show(this, strWordNotExe, GlobalVariable.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return false;
                        }
                        #endregion
                        // Word is shown before the document is built, so the user can see it being
                        // filled.
                        objDocApp.GetType().InvokeMember("Visible", BindingFlags.SetProperty, null, objDocApp, new object[] { true });
                        objDocs = objDocApp.GetType().InvokeMember("Documents", BindingFlags.GetProperty, null, objDocApp, null);
                        // Documents.Add takes four optional arguments. All are left at their
                        // defaults, which opens a blank document.
                        parametersDoc = new Object[4] { missingDoc, missingDoc, missingDoc, missingDoc };

                        objDoc = objDocs.GetType().InvokeMember("Add", BindingFlags.InvokeMethod, null, objDocs, parametersDoc);
                        // The attached template is fetched only to set its Saved flag.
                        objAttachedTemplateDoc = objDoc.GetType().InvokeMember("AttachedTemplate", BindingFlags.GetProperty, null, objDoc, null);

                        // Marking the attached template as saved stops Word from asking to save
                        // the template when it closes.
                        objAttachedTemplateDoc.GetType().InvokeMember("Saved", BindingFlags.SetProperty, null, objAttachedTemplateDoc, new object[1] { true });

                        // SaveAs onto an existing path can fail, for example if the file is open.
                        // Falling back to Save then keeps the document under its temporary name,
                        // and the failure is passed on to the caller.
                        if (File.Exists(filename))
                        {
                            try
                            {
                                // SaveAs gets the path as its first argument and Type.Missing for
                                // the fifteen optional parameters after it.
                                parametersDoc = new Object[16] { filename, missingDoc, missingDoc, missingDoc, missingDoc, missingDoc, missingDoc, missingDoc, missingDoc, missingDoc, missingDoc, missingDoc, missingDoc, missingDoc, missingDoc, missingDoc };
                                objDoc.GetType().InvokeMember("SaveAs", BindingFlags.InvokeMethod, null, objDoc, parametersDoc);
                            }
                            catch
                            {
                                // The rethrow passes the original exception to the outer catch.
                                // That catch sets bFillFlag_1, so finally then closes the document
                                // and quits Word.
                                objDoc.GetType().InvokeMember("Save", BindingFlags.InvokeMethod, null, objDoc, null);
                                throw;
                            }
                        }
                        else
                        {
                            parametersDoc = new Object[16] { filename, missingDoc, missingDoc, missingDoc, missingDoc, missingDoc, missingDoc, missingDoc, missingDoc, missingDoc, missingDoc, missingDoc, missingDoc, missingDoc, missingDoc, missingDoc };
                            // For a new path, SaveAs names the document before anything is
                            // written, so the final Save goes to filename.
                            objDoc.GetType().InvokeMember("SaveAs", BindingFlags.InvokeMethod, null, objDoc, parametersDoc);
                        }
                        // Setting Saved to true stops Word from prompting about the still-empty
                        // document if it is closed at this point.
                        objDoc.GetType().InvokeMember("Saved", BindingFlags.SetProperty, null, objDoc, new object[1] { true });

                        // Content is the range of the whole document. Its Paragraphs collection
                        // receives the title paragraph.
                        objContentDoc = objDoc.GetType().InvokeMember("Content", BindingFlags.GetProperty, null, objDoc, null);

                        objParagraphsDoc = objContentDoc.GetType().InvokeMember("Paragraphs", BindingFlags.GetProperty, null, objContentDoc, null);
                        // Paragraphs.Add with a missing range appends a new paragraph at the end
                        // of the document.
                        objParagraphItemDoc = objParagraphsDoc.GetType().InvokeMember("Add", BindingFlags.InvokeMethod, null, objParagraphsDoc, new object[1] { missingDoc });
                        objRangeDoc = objParagraphItemDoc.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, objParagraphItemDoc, null);
                        objFont4Doc = objRangeDoc.GetType().InvokeMember("Font", BindingFlags.GetProperty, null, objRangeDoc, null);
                        // Bold is set with an integer, where 1 switches it on.
                        objFont4Doc.GetType().InvokeMember("Bold", BindingFlags.SetProperty, null, objFont4Doc, new object[1] { 1 });
                        // The title paragraph is 24 pt bold, centered, with 16 pt after it. Its
                        // text is the series, " Parameter" and the first three parts of this
                        // assembly's version.
                        objFont4Doc.GetType().InvokeMember("Size", BindingFlags.SetProperty, null, objFont4Doc, new object[1] { 24f });
                        objParagraphFormat4Doc = objParagraphItemDoc.GetType().InvokeMember("Format", BindingFlags.GetProperty, null, objParagraphItemDoc, null);
                        objParagraphFormat4Doc.GetType().InvokeMember("SpaceAfter", BindingFlags.SetProperty, null, objParagraphFormat4Doc, new object[1] { 16f });
                        StringBuilder title = new StringBuilder(Properties.Settings.Default.CurrentServoSeries);
                        title.Append(" Parameter");
                        title.Append(" ").Append(Assembly.GetExecutingAssembly().GetName().Version.ToString(3));
                        objRangeDoc.GetType().InvokeMember("Text", BindingFlags.SetProperty, null, objRangeDoc, new object[1] { title.ToString() });
                        // The range's ParagraphFormat takes the place of the paragraph Format
                        // fetched above, and alignment 1 centers the title.
                        objParagraphFormat4Doc = objRangeDoc.GetType().InvokeMember("ParagraphFormat", BindingFlags.GetProperty, null, objRangeDoc, null);
                        objParagraphFormat4Doc.GetType().InvokeMember("Alignment", BindingFlags.SetProperty, null, objParagraphFormat4Doc, new object[1] { 1 });
                        // The title's objects are released now, and each variable is set to null
                        // so finally does not release it again.
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(objParagraphFormat4Doc);
                        objParagraphFormat4Doc = null;
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(objFont4Doc);
                        objFont4Doc = null;
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(objRangeDoc);
                        objRangeDoc = null;
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(objParagraphItemDoc);
                        objParagraphItemDoc = null;
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(objParagraphsDoc);
                        objParagraphsDoc = null;
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(objContentDoc);
                        objContentDoc = null;
                        // "\endofdoc" is Word's built-in bookmark for the end of the document, so
                        // each table goes after everything already written.
                        object endofdoc = "\\endofdoc";
                        // Bookmarks and Tables are kept until the second table is built, since
                        // both are used again for it.
                        objBookmarksDoc = objDoc.GetType().InvokeMember("Bookmarks", BindingFlags.GetProperty, null, objDoc, null);
                        objTablesDoc = objDoc.GetType().InvokeMember("Tables", BindingFlags.GetProperty, null, objDoc, null);
                        objBookmarkItemDoc = objBookmarksDoc.GetType().InvokeMember("Item", BindingFlags.InvokeMethod, null, objBookmarksDoc, new object[1] { endofdoc });
                        objRangeDoc = objBookmarkItemDoc.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, objBookmarkItemDoc, null);

                        // The table needs one row per printed parameter plus one header row per
                        // group. For Gacsis, 34 rows are removed to match the rows skipped below:
                        // 29 in group 0 (numbers 3, 7–10 and 14–37) and 5 in group 2 (13 and
                        // 27–30). Those counts add up to 34 only if Parameter.Number maps one to
                        // one onto these indexes.
                        groupsum = normalParameterSum;
                        if (GlobalVariable.ServoType == ServoTypes.Gacsis)
                            groupsum = groupsum - 34;
                        // Tables.Add takes the range, the row count and 7 columns. For example,
                        // 100 printed parameters in 5 groups give 105 rows.
                        objTablesDoc.GetType().InvokeMember("Add", BindingFlags.InvokeMethod, null, objTablesDoc, new object[5] { objRangeDoc, groupsum + NormalParameterGroupNumber, 7, missingDoc, missingDoc });
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(objRangeDoc);
                        objRangeDoc = null;
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(objBookmarkItemDoc);
                        objBookmarkItemDoc = null;

                        // Tables.Item is 1-based, and this is the only table in the document so
                        // far.
                        objTableDoc = objTablesDoc.GetType().InvokeMember("Item", BindingFlags.InvokeMethod, null, objTablesDoc, new object[1] { 1 });
                        objColumnsDoc = objTableDoc.GetType().InvokeMember("Columns", BindingFlags.GetProperty, null, objTableDoc, null);
                        // rownum_Doc holds the column count, 7, which the width loop reads.
                        rownum_Doc = 7;
                        float fConlumnWidth = 0;
                        // The widths of all seven default columns are summed, so column 7 can take
                        // what is left after the fixed columns. A column that fails to read is
                        // skipped and adds nothing to the sum.
                        for (int i = 1; i <= rownum_Doc; i++)
                        {
                            try
                            {
                                objTableItemDoc = objColumnsDoc.GetType().InvokeMember("Item", BindingFlags.InvokeMethod, null, objColumnsDoc, new object[1] { i });
                                fConlumnWidth += (float)objTableItemDoc.GetType().InvokeMember("Width", BindingFlags.GetProperty, null, objTableItemDoc, null);
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(objTableItemDoc);
                                objTableItemDoc = null;
                            }
                            catch (Exception ex)
                            {
                                ex.ToString();
                            }
                        }
                        objTableItemDoc = objColumnsDoc.GetType().InvokeMember("Item", BindingFlags.InvokeMethod, null, objColumnsDoc, new object[1] { 1 });
                        // The fixed widths are in points: 30 for the number, 40 each for symbol,
                        // value, default and unit, and 60 for the range.
                        objTableItemDoc.GetType().InvokeMember("Width", BindingFlags.SetProperty, null, objTableItemDoc, new object[1] { 30f });
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(objTableItemDoc);
                        objTableItemDoc = null;
                        objTableItemDoc = objColumnsDoc.GetType().InvokeMember("Item", BindingFlags.InvokeMethod, null, objColumnsDoc, new object[1] { 2 });
                        objTableItemDoc.GetType().InvokeMember("Width", BindingFlags.SetProperty, null, objTableItemDoc, new object[1] { 40f });
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(objTableItemDoc);
                        objTableItemDoc = null;
                        objTableItemDoc = objColumnsDoc.GetType().InvokeMember("Item", BindingFlags.InvokeMethod, null, objColumnsDoc, new object[1] { 3 });
                        objTableItemDoc.GetType().InvokeMember("Width", BindingFlags.SetProperty, null, objTableItemDoc, new object[1] { 40f });
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(objTableItemDoc);
                        objTableItemDoc = null;
                        objTableItemDoc = objColumnsDoc.GetType().InvokeMember("Item", BindingFlags.InvokeMethod, null, objColumnsDoc, new object[1] { 4 });
                        objTableItemDoc.GetType().InvokeMember("Width", BindingFlags.SetProperty, null, objTableItemDoc, new object[1] { 40f });
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(objTableItemDoc);
                        objTableItemDoc = null;
                        objTableItemDoc = objColumnsDoc.GetType().InvokeMember("Item", BindingFlags.InvokeMethod, null, objColumnsDoc, new object[1] { 5 });
                        objTableItemDoc.GetType().InvokeMember("Width", BindingFlags.SetProperty, null, objTableItemDoc, new object[1] { 40f });
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(objTableItemDoc);
                        objTableItemDoc = null;
                        objTableItemDoc = objColumnsDoc.GetType().InvokeMember("Item", BindingFlags.InvokeMethod, null, objColumnsDoc, new object[1] { 6 });
                        objTableItemDoc.GetType().InvokeMember("Width", BindingFlags.SetProperty, null, objTableItemDoc, new object[1] { 60f });
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(objTableItemDoc);
                        objTableItemDoc = null;
                        objTableItemDoc = objColumnsDoc.GetType().InvokeMember("Item", BindingFlags.InvokeMethod, null, objColumnsDoc, new object[1] { 7 });
                        // Columns 1–6 take 30+40+40+40+40+60 = 250 points, so column 7 gets total
                        // minus 250. For example, a 450-point table leaves 200 points for column
                        // 7.
                        objTableItemDoc.GetType().InvokeMember("Width", BindingFlags.SetProperty, null, objTableItemDoc, new object[1] { fConlumnWidth - 250 });
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(objTableItemDoc);
                        objTableItemDoc = null;
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(objColumnsDoc);
                        objColumnsDoc = null;

                        // headerRow starts at table row 1, which holds the first group's header.
                        int headerRow = 1;
                        int currentRow = 0;
                        // headerRow is the table row of the current group's header, and currentRow
                        // tracks the last row written. After each group the next header goes right
                        // after its last data row.
                        for (int group = 0; group < NormalParameterGroupNumber; group++)
                        {
                            // currentRow advances once for the header row, so it points at the
                            // header before any data row of the group.
                            currentRow++;
                            // Each header cell is bold, 10 pt, centered and shaded with a fixed
                            // background value, and holds the label for its column.
                            for (int column = 1; column <= rownum_Doc; column++)
                            {
                                objCellsDoc = objTableDoc.GetType().InvokeMember("Cell", BindingFlags.InvokeMethod, null, objTableDoc, new object[2] { headerRow, column });
                                objRangeDoc = objCellsDoc.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, objCellsDoc, null);
                                objFont4Doc = objRangeDoc.GetType().InvokeMember("Font", BindingFlags.GetProperty, null, objRangeDoc, null);
                                objFont4Doc.GetType().InvokeMember("Bold", BindingFlags.SetProperty, null, objFont4Doc, new object[1] { 1 });
                                objFont4Doc.GetType().InvokeMember("Size", BindingFlags.SetProperty, null, objFont4Doc, new object[1] { 10f });
                                objParagraphFormat4Doc = objRangeDoc.GetType().InvokeMember("ParagraphFormat", BindingFlags.GetProperty, null, objRangeDoc, null);
                                objParagraphFormat4Doc.GetType().InvokeMember("Alignment", BindingFlags.SetProperty, null, objParagraphFormat4Doc, new object[1] { 1 });
                                objShadingDoc = objRangeDoc.GetType().InvokeMember("Shading", BindingFlags.GetProperty, null, objRangeDoc, null);
                                objShadingDoc.GetType().InvokeMember("BackgroundPatternColor", BindingFlags.SetProperty, null, objShadingDoc, new object[1] { 14737632 });
                                // The label index is column - 1, because table columns are 1-based
                                // while fieldNames is 0-based.
                                objRangeDoc.GetType().InvokeMember("Text", BindingFlags.SetProperty, null, objRangeDoc, new object[1] { fieldNames[column - 1] });
                                // Objects are released in reverse order of creation before the
                                // next cell is touched.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(objShadingDoc);
                                objShadingDoc = null;
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(objParagraphFormat4Doc);
                                objParagraphFormat4Doc = null;
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(objFont4Doc);
                                objFont4Doc = null;
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(objRangeDoc);
                                objRangeDoc = null;
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(objCellsDoc);
                                objCellsDoc = null;
                            }
                            // Selecting the header cell only moves Word's visible selection;
                            // nothing here reads it back.
                            objCellsDoc = objTableDoc.GetType().InvokeMember("Cell", BindingFlags.InvokeMethod, null, objTableDoc, new object[2] { headerRow, 1 });
                            objRangeDoc = objCellsDoc.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, objCellsDoc, null);
                            objRangeDoc.GetType().InvokeMember("Select", BindingFlags.InvokeMethod, null, objRangeDoc, null);
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(objRangeDoc);
                            objRangeDoc = null;
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(objCellsDoc);
                            objCellsDoc = null;

                            // index restarts at 0 for each group and advances on every pass,
                            // whether the parameter is written or skipped.
                            int index = 0;
                            // Rows are allotted by ParameterNumbers, but skipped Gacsis parameters
                            // do not use a row. index walks the parameter arrays, while currentRow
                            // moves only when a row is really written.
                            for (int row = headerRow + 1, lastRow = headerRow + ParameterNumbers[group]; row <= lastRow; row++)
                            {
                                // Parameter supplies the Group and Number that the Gacsis filter
                                // below compares.
                                Parameter parameter = new Parameter(group, index);
                                if (GlobalVariable.ServoType == ServoTypes.Gacsis)
                                {
                                    if (parameter.Group == 0)
                                    {
                                        if (parameter.Number == 3 || (parameter.Number >= 7 && parameter.Number <= 10) || (parameter.Number >= 14 && parameter.Number <= 37))
                                        {
                                            index++;
                                            continue;
                                        }
                                    }
                                    if (parameter.Group == 2)
                                    {
                                        if (parameter.Number == 13 || (parameter.Number >= 27 && parameter.Number <= 30))
                                        {
                                            index++;
                                            continue;
                                        }
                                    }
                                }
                                // currentRow advances only for a parameter that is written, so
                                // skipped parameters leave no empty row.
                                currentRow++;

                                objCellsDoc = objTableDoc.GetType().InvokeMember("Cell", BindingFlags.InvokeMethod, null, objTableDoc, new object[2] { currentRow, 1 });
                                objRangeDoc = objCellsDoc.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, objCellsDoc, null);
                                objFont4Doc = objRangeDoc.GetType().InvokeMember("Font", BindingFlags.GetProperty, null, objRangeDoc, null);
                                objFont4Doc.GetType().InvokeMember("Size", BindingFlags.SetProperty, null, objFont4Doc, new object[1] { 10f });
                                objParagraphFormat4Doc = objRangeDoc.GetType().InvokeMember("ParagraphFormat", BindingFlags.GetProperty, null, objRangeDoc, null);
                                // Column 1 is left-aligned with alignment 0, and each data cell is
                                // set to 10 pt.
                                objParagraphFormat4Doc.GetType().InvokeMember("Alignment", BindingFlags.SetProperty, null, objParagraphFormat4Doc, new object[1] { 0 });
                                // The label uses index + 1, so skipped Gacsis parameters leave
                                // gaps in the numbering, for example P0-03 is missing.
                                objRangeDoc.GetType().InvokeMember("Text", BindingFlags.SetProperty, null, objRangeDoc, new object[1] { ParameterGroupSymbols[group] + "-" + (index + 1).ToString("D2") });
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(objParagraphFormat4Doc);
                                objParagraphFormat4Doc = null;
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(objFont4Doc);
                                objFont4Doc = null;
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(objRangeDoc);
                                objRangeDoc = null;
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(objCellsDoc);
                                objCellsDoc = null;

                                // The range string chooses between hex and decimal formatting, as
                                // in the other formats.
                                string parameterRange = Ranges[group][index];
                                // Parameters with an empty range get only the number and
                                // description cells; columns 2–6 stay blank.
                                if (parameterRange != "")
                                {
                                    // isHex is worked out once per row and reused for the
                                    // set-value and default cells.
                                    bool isHex = parameterRange[parameterRange.Length - 1] == 'h';

                                    objCellsDoc = objTableDoc.GetType().InvokeMember("Cell", BindingFlags.InvokeMethod, null, objTableDoc, new object[2] { currentRow, 2 });
                                    objRangeDoc = objCellsDoc.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, objCellsDoc, null);
                                    objFont4Doc = objRangeDoc.GetType().InvokeMember("Font", BindingFlags.GetProperty, null, objRangeDoc, null);
                                    objFont4Doc.GetType().InvokeMember("Size", BindingFlags.SetProperty, null, objFont4Doc, new object[1] { 10f });
                                    objParagraphFormat4Doc = objRangeDoc.GetType().InvokeMember("ParagraphFormat", BindingFlags.GetProperty, null, objRangeDoc, null);
                                    // The symbol is centered, like its header cell.
                                    objParagraphFormat4Doc.GetType().InvokeMember("Alignment", BindingFlags.SetProperty, null, objParagraphFormat4Doc, new object[1] { 1 });
                                    objRangeDoc.GetType().InvokeMember("Text", BindingFlags.SetProperty, null, objRangeDoc, new object[1] { Symbols[group][index] });
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(objParagraphFormat4Doc);
                                    objParagraphFormat4Doc = null;
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(objFont4Doc);
                                    objFont4Doc = null;
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(objRangeDoc);
                                    objRangeDoc = null;
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(objCellsDoc);
                                    objCellsDoc = null;

                                    objCellsDoc = objTableDoc.GetType().InvokeMember("Cell", BindingFlags.InvokeMethod, null, objTableDoc, new object[2] { currentRow, 3 });
                                    objRangeDoc = objCellsDoc.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, objCellsDoc, null);
                                    objFont4Doc = objRangeDoc.GetType().InvokeMember("Font", BindingFlags.GetProperty, null, objRangeDoc, null);
                                    objFont4Doc.GetType().InvokeMember("Size", BindingFlags.SetProperty, null, objFont4Doc, new object[1] { 10f });
                                    objParagraphFormat4Doc = objRangeDoc.GetType().InvokeMember("ParagraphFormat", BindingFlags.GetProperty, null, objRangeDoc, null);
                                    // Set values, defaults, units and ranges are right-aligned
                                    // with alignment 2.
                                    objParagraphFormat4Doc.GetType().InvokeMember("Alignment", BindingFlags.SetProperty, null, objParagraphFormat4Doc, new object[1] { 2 });
                                    if (isHex)
                                    {
                                        // Example: a stored value "1F" with a hex range prints
                                        // "0x1F". No numeric parsing happens in this branch, so
                                        // any stored text is accepted.
                                        objRangeDoc.GetType().InvokeMember("Text", BindingFlags.SetProperty, null, objRangeDoc, new object[1] { "0x" + settingValues[group][index] });
                                    }
                                    else
                                    {
                                        objRangeDoc.GetType().InvokeMember("Text", BindingFlags.SetProperty, null, objRangeDoc, new object[1] { settingValues[group][index] });
                                    }
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(objParagraphFormat4Doc);
                                    objParagraphFormat4Doc = null;
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(objFont4Doc);
                                    objFont4Doc = null;
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(objRangeDoc);
                                    objRangeDoc = null;
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(objCellsDoc);
                                    objCellsDoc = null;

                                    objCellsDoc = objTableDoc.GetType().InvokeMember("Cell", BindingFlags.InvokeMethod, null, objTableDoc, new object[2] { currentRow, 4 });
                                    objRangeDoc = objCellsDoc.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, objCellsDoc, null);
                                    objFont4Doc = objRangeDoc.GetType().InvokeMember("Font", BindingFlags.GetProperty, null, objRangeDoc, null);
                                    objFont4Doc.GetType().InvokeMember("Size", BindingFlags.SetProperty, null, objFont4Doc, new object[1] { 10f });
                                    objParagraphFormat4Doc = objRangeDoc.GetType().InvokeMember("ParagraphFormat", BindingFlags.GetProperty, null, objRangeDoc, null);
                                    objParagraphFormat4Doc.GetType().InvokeMember("Alignment", BindingFlags.SetProperty, null, objParagraphFormat4Doc, new object[1] { 2 });
                                    if (isHex)
                                    {
                                        // The default gets the same prefix rule as the set value,
                                        // driven by the same isHex flag.
                                        objRangeDoc.GetType().InvokeMember("Text", BindingFlags.SetProperty, null, objRangeDoc, new object[1] { "0x" + InitialValues[group][index] });
                                    }
                                    else
                                    {
                                        objRangeDoc.GetType().InvokeMember("Text", BindingFlags.SetProperty, null, objRangeDoc, new object[1] { InitialValues[group][index] });
                                    }
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(objParagraphFormat4Doc);
                                    objParagraphFormat4Doc = null;
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(objFont4Doc);
                                    objFont4Doc = null;
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(objRangeDoc);
                                    objRangeDoc = null;
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(objCellsDoc);
                                    objCellsDoc = null;

                                    // The unit is written as stored, in the same 10 pt
                                    // right-aligned style as the value columns.
                                    objCellsDoc = objTableDoc.GetType().InvokeMember("Cell", BindingFlags.InvokeMethod, null, objTableDoc, new object[2] { currentRow, 5 });
                                    objRangeDoc = objCellsDoc.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, objCellsDoc, null);
                                    objFont4Doc = objRangeDoc.GetType().InvokeMember("Font", BindingFlags.GetProperty, null, objRangeDoc, null);
                                    objFont4Doc.GetType().InvokeMember("Size", BindingFlags.SetProperty, null, objFont4Doc, new object[1] { 10f });
                                    objParagraphFormat4Doc = objRangeDoc.GetType().InvokeMember("ParagraphFormat", BindingFlags.GetProperty, null, objRangeDoc, null);
                                    objParagraphFormat4Doc.GetType().InvokeMember("Alignment", BindingFlags.SetProperty, null, objParagraphFormat4Doc, new object[1] { 2 });
                                    objRangeDoc.GetType().InvokeMember("Text", BindingFlags.SetProperty, null, objRangeDoc, new object[1] { Units[group][index] });
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(objParagraphFormat4Doc);
                                    objParagraphFormat4Doc = null;
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(objFont4Doc);
                                    objFont4Doc = null;
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(objRangeDoc);
                                    objRangeDoc = null;
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(objCellsDoc);
                                    objCellsDoc = null;

                                    // The range column shows the same string that decided the hex
                                    // or decimal format.
                                    objCellsDoc = objTableDoc.GetType().InvokeMember("Cell", BindingFlags.InvokeMethod, null, objTableDoc, new object[2] { currentRow, 6 });
                                    objRangeDoc = objCellsDoc.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, objCellsDoc, null);
                                    objFont4Doc = objRangeDoc.GetType().InvokeMember("Font", BindingFlags.GetProperty, null, objRangeDoc, null);
                                    objFont4Doc.GetType().InvokeMember("Size", BindingFlags.SetProperty, null, objFont4Doc, new object[1] { 10f });
                                    objParagraphFormat4Doc = objRangeDoc.GetType().InvokeMember("ParagraphFormat", BindingFlags.GetProperty, null, objRangeDoc, null);
                                    objParagraphFormat4Doc.GetType().InvokeMember("Alignment", BindingFlags.SetProperty, null, objParagraphFormat4Doc, new object[1] { 2 });
                                    objRangeDoc.GetType().InvokeMember("Text", BindingFlags.SetProperty, null, objRangeDoc, new object[1] { parameterRange });
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(objParagraphFormat4Doc);
                                    objParagraphFormat4Doc = null;
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(objFont4Doc);
                                    objFont4Doc = null;
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(objRangeDoc);
                                    objRangeDoc = null;
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(objCellsDoc);
                                    objCellsDoc = null;
                                }

                                // The description cell is written for every printed parameter,
                                // even when the range is empty.
                                objCellsDoc = objTableDoc.GetType().InvokeMember("Cell", BindingFlags.InvokeMethod, null, objTableDoc, new object[2] { currentRow, 7 });
                                objRangeDoc = objCellsDoc.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, objCellsDoc, null);
                                objFont4Doc = objRangeDoc.GetType().InvokeMember("Font", BindingFlags.GetProperty, null, objRangeDoc, null);
                                objFont4Doc.GetType().InvokeMember("Size", BindingFlags.SetProperty, null, objFont4Doc, new object[1] { 10f });
                                objParagraphFormat4Doc = objRangeDoc.GetType().InvokeMember("ParagraphFormat", BindingFlags.GetProperty, null, objRangeDoc, null);
                                objParagraphFormat4Doc.GetType().InvokeMember("Alignment", BindingFlags.SetProperty, null, objParagraphFormat4Doc, new object[1] { 0 });
                                objRangeDoc.GetType().InvokeMember("Text", BindingFlags.SetProperty, null, objRangeDoc, new object[1] { Descriptions[group][index] });
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(objParagraphFormat4Doc);
                                objParagraphFormat4Doc = null;
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(objFont4Doc);
                                objFont4Doc = null;
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(objRangeDoc);
                                objRangeDoc = null;
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(objCellsDoc);
                                objCellsDoc = null;
                                // index moves to the next parameter only after every cell of this
                                // row has been written.
                                index++;
                            }
                            // The next header row starts right after the last data row written.
                            headerRow = currentRow + 1;
                        }

                        // The end-of-document range now lies after the first table, so the heading
                        // paragraph follows it.
                        objBookmarkItemDoc = objBookmarksDoc.GetType().InvokeMember("Item", BindingFlags.InvokeMethod, null, objBookmarksDoc, new object[1] { endofdoc });
                        objRangeDoc = objBookmarkItemDoc.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, objBookmarkItemDoc, null);
                        // Selecting the range moves Word's visible selection to the end of the
                        // document.
                        objRangeDoc.GetType().InvokeMember("Select", BindingFlags.InvokeMethod, null, objRangeDoc, null);
                        objContentDoc = objDoc.GetType().InvokeMember("Content", BindingFlags.GetProperty, null, objDoc, null);
                        objParagraphsDoc = objContentDoc.GetType().InvokeMember("Paragraphs", BindingFlags.GetProperty, null, objContentDoc, null);
                        // Paragraphs.Add with this range inserts the new paragraph at the end of
                        // the document.
                        objParagraphItemDoc = objParagraphsDoc.GetType().InvokeMember("Add", BindingFlags.InvokeMethod, null, objParagraphsDoc, new object[1] { objRangeDoc });
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(objRangeDoc);
                        objRangeDoc = null;
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(objBookmarkItemDoc);
                        objBookmarkItemDoc = null;
                        objRangeDoc = objParagraphItemDoc.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, objParagraphItemDoc, null);
                        objFont4Doc = objRangeDoc.GetType().InvokeMember("Font", BindingFlags.GetProperty, null, objRangeDoc, null);
                        objFont4Doc.GetType().InvokeMember("Bold", BindingFlags.SetProperty, null, objFont4Doc, new object[1] { 1 });
                        objFont4Doc.GetType().InvokeMember("Size", BindingFlags.SetProperty, null, objFont4Doc, new object[1] { 24f });
                        objParagraphFormat4Doc = objParagraphItemDoc.GetType().InvokeMember("Format", BindingFlags.GetProperty, null, objParagraphItemDoc, null);
                        objParagraphFormat4Doc.GetType().InvokeMember("SpaceAfter", BindingFlags.SetProperty, null, objParagraphFormat4Doc, new object[1] { 16f });
                        // The heading uses the same style as the title: 24 pt, bold, centered,
                        // with 16 pt after it.
                        objRangeDoc.GetType().InvokeMember("Text", BindingFlags.SetProperty, null, objRangeDoc, new object[1] { "Header Information" });
                        objParagraphFormat4Doc = objRangeDoc.GetType().InvokeMember("ParagraphFormat", BindingFlags.GetProperty, null, objRangeDoc, null);
                        objParagraphFormat4Doc.GetType().InvokeMember("Alignment", BindingFlags.SetProperty, null, objParagraphFormat4Doc, new object[1] { 1 });
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(objParagraphFormat4Doc);
                        objParagraphFormat4Doc = null;
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(objFont4Doc);
                        objFont4Doc = null;
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(objRangeDoc);
                        objRangeDoc = null;
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(objParagraphItemDoc);
                        objParagraphItemDoc = null;
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(objParagraphsDoc);
                        objParagraphsDoc = null;
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(objContentDoc);
                        objContentDoc = null;

                        objBookmarkItemDoc = objBookmarksDoc.GetType().InvokeMember("Item", BindingFlags.InvokeMethod, null, objBookmarksDoc, new object[1] { endofdoc });
                        objRangeDoc = objBookmarkItemDoc.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, objBookmarkItemDoc, null);
                        // The info table has one row more than infoHeader, because row 1 is for
                        // the warning text and infoHeader rows start at table row 2.
                        objTablesDoc.GetType().InvokeMember("Add", BindingFlags.InvokeMethod, null, objTablesDoc, new object[5] { objRangeDoc, infoHeader.GetLength(0) + 1, 7, missingDoc, missingDoc });
                        // This is table 2 because exactly one table was added before it.
                        objTableForInformationDoc = objTablesDoc.GetType().InvokeMember("Item", BindingFlags.InvokeMethod, null, objTablesDoc, new object[1] { 2 });
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(objRangeDoc);
                        objRangeDoc = null;
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(objBookmarkItemDoc);
                        objBookmarkItemDoc = null;
                        // Bookmarks is not needed after this point, so it is released early.
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(objBookmarksDoc);
                        objBookmarksDoc = null;

                        objColumnsDoc = objTableForInformationDoc.GetType().InvokeMember("Columns", BindingFlags.GetProperty, null, objTableForInformationDoc, null);
                        // The second table uses the same seven-column layout and widths as the
                        // first one.
                        rownum_Doc = 7;
                        fConlumnWidth = 0;
                        for (int i = 1; i <= rownum_Doc; i++)
                        {
                            try
                            {
                                objTableItemDoc = objColumnsDoc.GetType().InvokeMember("Item", BindingFlags.InvokeMethod, null, objColumnsDoc, new object[1] { i });
                                fConlumnWidth += (float)objTableItemDoc.GetType().InvokeMember("Width", BindingFlags.GetProperty, null, objTableItemDoc, null);
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(objTableItemDoc);
                                objTableItemDoc = null;
                            }
                            catch (Exception ex)
                            {
                                ex.ToString();
                            }
                        }
                        objTableItemDoc = objColumnsDoc.GetType().InvokeMember("Item", BindingFlags.InvokeMethod, null, objColumnsDoc, new object[1] { 1 });
                        objTableItemDoc.GetType().InvokeMember("Width", BindingFlags.SetProperty, null, objTableItemDoc, new object[1] { 30f });
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(objTableItemDoc);
                        objTableItemDoc = null;
                        objTableItemDoc = objColumnsDoc.GetType().InvokeMember("Item", BindingFlags.InvokeMethod, null, objColumnsDoc, new object[1] { 2 });
                        objTableItemDoc.GetType().InvokeMember("Width", BindingFlags.SetProperty, null, objTableItemDoc, new object[1] { 40f });
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(objTableItemDoc);
                        objTableItemDoc = null;
                        objTableItemDoc = objColumnsDoc.GetType().InvokeMember("Item", BindingFlags.InvokeMethod, null, objColumnsDoc, new object[1] { 3 });
                        objTableItemDoc.GetType().InvokeMember("Width", BindingFlags.SetProperty, null, objTableItemDoc, new object[1] { 40f });
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(objTableItemDoc);
                        objTableItemDoc = null;
                        objTableItemDoc = objColumnsDoc.GetType().InvokeMember("Item", BindingFlags.InvokeMethod, null, objColumnsDoc, new object[1] { 4 });
                        objTableItemDoc.GetType().InvokeMember("Width", BindingFlags.SetProperty, null, objTableItemDoc, new object[1] { 40f });
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(objTableItemDoc);
                        objTableItemDoc = null;
                        objTableItemDoc = objColumnsDoc.GetType().InvokeMember("Item", BindingFlags.InvokeMethod, null, objColumnsDoc, new object[1] { 5 });
                        objTableItemDoc.GetType().InvokeMember("Width", BindingFlags.SetProperty, null, objTableItemDoc, new object[1] { 40f });
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(objTableItemDoc);
                        objTableItemDoc = null;
                        objTableItemDoc = objColumnsDoc.GetType().InvokeMember("Item", BindingFlags.InvokeMethod, null, objColumnsDoc, new object[1] { 6 });
                        objTableItemDoc.GetType().InvokeMember("Width", BindingFlags.SetProperty, null, objTableItemDoc, new object[1] { 60f });
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(objTableItemDoc);
                        objTableItemDoc = null;
                        objTableItemDoc = objColumnsDoc.GetType().InvokeMember("Item", BindingFlags.InvokeMethod, null, objColumnsDoc, new object[1] { 7 });
                        // Column 7 again takes the total default width minus the 250 points used
                        // by columns 1 to 6.
                        objTableItemDoc.GetType().InvokeMember("Width", BindingFlags.SetProperty, null, objTableItemDoc, new object[1] { fConlumnWidth - 250 });
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(objTableItemDoc);
                        objTableItemDoc = null;
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(objColumnsDoc);
                        objColumnsDoc = null;

                        StringBuilder tempStr1 = new StringBuilder(256);
                        // The prompt is read once more, as in the text and Excel branches, into a
                        // 256-character buffer.
                        GlobalVariable.GetPrivateProfileString("ParameterListForm", "HeaderInformationPrompt", "", tempStr1, tempStr1.Capacity, GlobalVariable.LanguageFilePath);
                        // Cell (1,7) holds the bold warning and the localized prompt on two lines,
                        // in font color value 128.
                        objCellsDoc = objTableForInformationDoc.GetType().InvokeMember("Cell", BindingFlags.InvokeMethod, null, objTableForInformationDoc, new object[2] { 1, 7 });
                        objRangeDoc = objCellsDoc.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, objCellsDoc, null);
                        objFont4Doc = objRangeDoc.GetType().InvokeMember("Font", BindingFlags.GetProperty, null, objRangeDoc, null);
                        objFont4Doc.GetType().InvokeMember("Bold", BindingFlags.SetProperty, null, objFont4Doc, new object[1] { 1 });
                        objFont4Doc.GetType().InvokeMember("Size", BindingFlags.SetProperty, null, objFont4Doc, new object[1] { 10f });
                        objFont4Doc.GetType().InvokeMember("Color", BindingFlags.SetProperty, null, objFont4Doc, new object[1] { 128 });		//新增标题字体颜色
                        objParagraphFormat4Doc = objRangeDoc.GetType().InvokeMember("ParagraphFormat", BindingFlags.GetProperty, null, objRangeDoc, null);
                        objParagraphFormat4Doc.GetType().InvokeMember("Alignment", BindingFlags.SetProperty, null, objParagraphFormat4Doc, new object[1] { 0 });
                        // The warning and the prompt share one cell, separated by
                        // Environment.NewLine.
                        objRangeDoc.GetType().InvokeMember("Text", BindingFlags.SetProperty, null, objRangeDoc, new object[1] { ("This is the Header Information of this file, Don't change this sheet!" + Environment.NewLine + tempStr1.ToString()) });
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(objParagraphFormat4Doc);
                        objParagraphFormat4Doc = null;
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(objFont4Doc);
                        objFont4Doc = null;
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(objRangeDoc);
                        objRangeDoc = null;
                        System.Runtime.InteropServices.Marshal.ReleaseComObject(objCellsDoc);
                        objCellsDoc = null;

                        // infoHeader rows start at table row 2, below the warning row, one cell
                        // per entry. Each row may therefore hold at most seven cells, the table's
                        // column count.
                        for (int i = 0; i < infoHeader.GetLength(0); i++)
                        {
                            for (int j = 0; j < infoHeader[i].Length; j++)
                            {
                                objCellsDoc = objTableForInformationDoc.GetType().InvokeMember("Cell", BindingFlags.InvokeMethod, null, objTableForInformationDoc, new object[2] { i + 2, j + 1 });
                                objRangeDoc = objCellsDoc.GetType().InvokeMember("Range", BindingFlags.GetProperty, null, objCellsDoc, null);
                                objRangeDoc.GetType().InvokeMember("Text", BindingFlags.SetProperty, null, objRangeDoc, new object[1] { infoHeader[i][j] });
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(objRangeDoc);
                                objRangeDoc = null;
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(objCellsDoc);
                                objCellsDoc = null;
                            }
                        }
                        // The document is saved once more so everything filled in after the first
                        // SaveAs goes to disk.
                        objDoc.GetType().InvokeMember("Save", BindingFlags.InvokeMethod, null, objDoc, null);
                        objDoc.GetType().InvokeMember("Saved", BindingFlags.SetProperty, null, objDoc, new object[1] { true });

                        // success is set only after the final save has run.
                        success = true;
                    }
                    catch (Exception ex)
                    {
                        bFillFlag_1 = true;
                        // The exception message is kept, and bFillFlag_1 tells finally to close
                        // the document and quit Word.
                        errorMessage = ex.Message;
                    }
                    finally
                    {
                        // Release runs from leaf objects out to the application. Each null check
                        // skips references already released and set to null during normal flow.
                        if (objFont4Doc != null)
                        {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(objFont4Doc);
                            objFont4Doc = null;
                        }
                        if (objParagraphFormat4Doc != null)
                        {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(objParagraphFormat4Doc);
                            objParagraphFormat4Doc = null;
                        }
                        if (objShadingDoc != null)
                        {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(objShadingDoc);
                            objShadingDoc = null;
                        }
                        if (objTableItemDoc != null)
                        {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(objTableItemDoc);
                            objTableItemDoc = null;
                        }
                        if (objColumnsDoc != null)
                        {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(objColumnsDoc);
                            objColumnsDoc = null;
                        }
                        if (objRangeDoc != null)
                        {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(objRangeDoc);
                            objRangeDoc = null;
                        }
                        if (objCellsDoc != null)
                        {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(objCellsDoc);
                            objCellsDoc = null;
                        }
                        if (objTableDoc != null)
                        {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(objTableDoc);
                            objTableDoc = null;
                        }
                        if (objTableForInformationDoc != null)
                        {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(objTableForInformationDoc);
                            objTableForInformationDoc = null;
                        }
                        if (objTablesDoc != null)
                        {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(objTablesDoc);
                            objTablesDoc = null;
                        }
                        if (objBookmarkItemDoc != null)
                        {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(objBookmarkItemDoc);
                            objBookmarkItemDoc = null;
                        }
                        if (objBookmarksDoc != null)
                        {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(objBookmarksDoc);
                            objBookmarksDoc = null;
                        }
                        if (objParagraphItemDoc != null)
                        {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(objParagraphItemDoc);
                            objParagraphItemDoc = null;
                        }
                        if (objParagraphsDoc != null)
                        {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(objParagraphsDoc);
                            objParagraphsDoc = null;
                        }
                        if (objContentDoc != null)
                        {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(objContentDoc);
                            objContentDoc = null;
                        }
                        if (objAttachedTemplateDoc != null)
                        {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(objAttachedTemplateDoc);
                            objAttachedTemplateDoc = null;
                        }
                        if (objDocApp != null)
                        {
                            // After a failure, the document is saved and closed with SaveChanges
                            // 0, then Word quits, so no hidden-state instance is left. Errors
                            // during this cleanup are ignored.
                            if (bFillFlag_1)
                            {
                                try
                                {
                                    if (objDoc != null)
                                    {
                                        // The partly filled document is saved, then marked saved,
                                        // so the Close with 0 that follows does not prompt.
                                        objDoc.GetType().InvokeMember("Save", BindingFlags.InvokeMethod, null, objDoc, null);
                                        objDoc.GetType().InvokeMember("Saved", BindingFlags.SetProperty, null, objDoc, new object[1] { true });
                                        objDoc.GetType().InvokeMember("Close", BindingFlags.InvokeMethod, null, objDoc, new object[3] { 0, missingDoc, missingDoc });
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(objDoc);
                                        objDoc = null;
                                    }
                                    // Quit also gets 0 as its first argument and Type.Missing for
                                    // the other two.
                                    objDocApp.GetType().InvokeMember("Quit", BindingFlags.InvokeMethod, null, objDocApp, new object[3] { 0, missingDoc, missingDoc });
                                }
                                catch
                                { }
                            }
                            // objDoc and objDocs are released here, and again below, for the case
                            // where there is no application object. The null checks stop a second
                            // release.
                            if (objDoc != null)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(objDoc);
                                objDoc = null;
                            }
                            if (objDocs != null)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(objDocs);
                                objDocs = null;
                            }
                            // The application reference is released after the document objects
                            // obtained through it.
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(objDocApp);
                            objDocApp = null;
                        }
                        if (objDoc != null)
                        {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(objDoc);
                            objDoc = null;
                        }
                        if (objDocs != null)
                        {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(objDocs);
                            objDocs = null;
                        }
                    }
                    break;
            }

            // The retitle and the confirmation run only for a branch that finished. Every failure
            // returns false with whatever errorMessage its branch set.
            if (success)
            {
                // Only the base name is kept. It becomes part of the window title, as titleName +
                // "-" + name.
                parameterFileName = Path.GetFileNameWithoutExtension(filename);
                // Example: titleName "Params" and the file "motor.par" give the window title
                // "Params-motor".
                Text = titleName + "-" + parameterFileName;
                // Index 22 in the shared message table is the success message.
                MessageBox.Show(this, GlobalVariable.MessageString[22/* 參數儲存成功 */], GlobalVariable.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            // The result is the branch's success flag. The early returns in the Excel and Word
            // branches never get here.
            return success;
        }
    }
}
