/*
 * Writes the form's parameter table to a file, choosing the format from the file extension: a
 * length-prefixed binary list of values for .pr and .par, a fixed-width text report for .txt, and
 * a workbook or document built through late-bound Excel and Word automation for .xls and .doc. All
 * four paths read the same per-group arrays (symbols, set values, initial values, units, ranges,
 * descriptions) and the infoHeader rows, indexed first by group and then by position within the
 * group. The seven column headings are picked once from the current language and shared by the
 * text, Excel and Word layouts. Success comes back as the return value, and failure text goes into
 * errorMessage because each branch catches its own exceptions.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Globalization;
//
using System.Runtime.InteropServices;
//
using GalvoNor.Properties;
//
namespace GalvoNor.FunctionDlg
{
    internal partial class ParameterListForm : FunctionForm, IParameterSet
    {
        /// <summary>
        /// Returns true only when the branch for the file's extension finished every write;
        /// otherwise it returns false, with errorMessage holding the exception text or a localized
        /// message. parameterValues is indexed as [group][position] and must hold at least
        /// ParameterNumbers[i] entries for each group i, or the index error is caught and reported
        /// as a failure.
        /// </summary>
        protected bool SaveParameterFile(string filename, string[][] parameterValues, out string errorMessage)
        {
            // Set first so that the early returns below leave an empty message rather than an
            // unassigned out value; callers can tell a rejected argument apart because no text
            // comes back.
            errorMessage = string.Empty;
            // A null or empty path, or a null value array, is rejected before anything is touched,
            // so no file is created and settingValues keeps its previous contents.
            if (string.IsNullOrEmpty(filename)) return false;
            if (parameterValues == null) return false;
            // The branches below read values only through this field, so the caller's array
            // becomes the form's current set from here on, even if the write later fails or the
            // extension is not one handled here.
            settingValues = parameterValues;
            // Seven headings, one for each output column in the same order the rows are written:
            // name, symbol, set value, initial value, unit, range, description.
            string[] columns = new string[7];
            // The comparison is exact and case-sensitive, so any culture string other than "en-US"
            // takes the localized headings.
            if (GlobalVariable.CurrentLanguage == "en-US")
            {
                columns[0] = "Pr.";
                columns[1] = "Symbol";
                columns[2] = "Value";
                columns[3] = "Default";
                columns[4] = "Unit";
                columns[5] = "Range";
                columns[6] = "Description";
            }
            else
            {
                // These localized heading strings are fields of the form, so their text depends on
                // how the form loaded its language resources.
                columns[0] = strParameter;
                columns[1] = strSymbol;
                columns[2] = strSetValue;
                columns[3] = strInitialValue;
                columns[4] = strUnit;
                columns[5] = strRange;
                columns[6] = strDescription;
            }

            // Stays false for any extension that no case matches, for example ".xlsx" or ".csv",
            // in which case nothing is written and errorMessage stays empty.
            bool ret = false;
            // Lower-casing the extension makes "Data.TXT" and "data.txt" take the same branch;
            // GetExtension includes the leading dot, which is why the case labels start with ".".
            switch (Path.GetExtension(filename).ToLower())
            {
                // Both extensions share one binary layout: an identifying text plus the program
                // version, an empty string, then every set value in group order and, within a
                // group, in position order. No keys are stored, so the position of each value
                // alone tells which parameter it belongs to.
                case ".pr":
                case ".par":
                    FileStream fs = null;
                    System.IO.BinaryWriter bw = null;
                    try
                    {
                        // FileMode.Create truncates an existing file, so a failure part way
                        // through leaves a partly written file in place of the old one;
                        // FileShare.ReadWrite lets other readers open the file while it is being
                        // written.
                        fs = new FileStream(filename, FileMode.Create, FileAccess.Write, FileShare.ReadWrite);
                        bw = new BinaryWriter(fs);
                        // BinaryWriter.Write(string) stores each string with a 7-bit encoded
                        // length prefix before its UTF-8 bytes, so a reader must use
                        // BinaryReader.ReadString to walk the entries in the same order.
                        StringBuilder sb = new StringBuilder("Synorel Driver");
                        sb.Append(" ").Append(System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString(3));
                        bw.Write(sb.ToString());
                        // An empty string is written as a single zero length byte, giving a fixed
                        // second entry between the identifying text and the first parameter value.
                        bw.Write("");

                        // The loop bounds come from NormalParameterGroupNumber and
                        // ParameterNumbers rather than from the array lengths, so any extra
                        // entries in settingValues are not written.
                        for (int i = 0; i < NormalParameterGroupNumber; i++)
                        {
                            for (int j = 0; j < ParameterNumbers[i]; j++)
                            {
                                // BinaryWriter.Write(string) throws on null, so a null entry is
                                // written as an empty string to keep every later value at its
                                // expected position.
                                if (string.IsNullOrEmpty(settingValues[i][j]))
                                {
                                    bw.Write(string.Empty);
                                }
                                else
                                {
                                    bw.Write(settingValues[i][j]);
                                }
                            }
                        }
                        // Reached only after the last value is queued; any exception before this
                        // skips it and leaves ret false.
                        ret = true;
                    }
                    catch (Exception e)
                    {
                        // Only the exception message is kept, so the caller sees text such as an
                        // access-denied reason but not the exception type.
                        errorMessage = e.Message;
                    }
                    finally
                    {
                        // The finally block runs on success and on failure; if the writer was
                        // never created because the FileStream constructor threw, fs is null too,
                        // and if only the writer failed, the stream is still closed through fs.
                        if (bw != null) bw.Close();
                        if (fs != null)
                        {
                            fs.Close();
                            fs.Dispose();
                        }
                    }
                    break;
                // The text report has a header block with series, version, a fixed warning, a
                // prompt from the language file and the infoHeader rows, followed by one section
                // per group with a bracketed heading line and one fixed-width line per parameter.
                case ".txt":
                    FileStream fsTxt = null;
                    StreamWriter swTxt = null;
                    try
                    {
                        // Opened with the same truncate and share modes as the binary branch, so
                        // an existing report is overwritten.
                        fsTxt = new FileStream(filename, FileMode.Create, FileAccess.Write, FileShare.ReadWrite);
                        swTxt = new StreamWriter(fsTxt);

                        // Five spaces are placed before every line of the report so that all rows
                        // share one left margin.
                        string space = "     ";
                        StringBuilder sb = new StringBuilder(space);
                        // The series name comes from the stored application settings, so the first
                        // line reads, for example, "     <series> Parameter 2.1.5".
                        sb.Append(Settings.Default.CurrentServoSeries);
                        sb.Append(" Parameter");
                        sb.Append(" ").Append(System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString(3));
                        swTxt.WriteLine(sb.ToString());
                        swTxt.WriteLine(space + "[Header Information]");
                        swTxt.WriteLine(space + "===========================================================================================");
                        swTxt.WriteLine(space + "This is the Header Information of this file, Don't change this sheet! ");

                        // Reads the HeaderInformationPrompt key of the ParameterListForm section
                        // from the language file, falling back to an empty string; the
                        // 256-character buffer caps the text, and the Win32 call truncates any
                        // longer value.
                        StringBuilder sbr = new StringBuilder(256);
                        GlobalVariable.GetPrivateProfileString("ParameterListForm", "HeaderInformationPrompt", "",
                            sbr, sbr.Capacity, GlobalVariable.LanguageFilePath);
                        // The builder is emptied right after use; it is not read again later in
                        // this branch.
                        swTxt.WriteLine(space + sbr.ToString()); sbr.Remove(0,sbr.Length);
                        swTxt.WriteLine(space + "-------------------------------------------------------------------------------------------");
                        int max_j;
                        // Each infoHeader row becomes one line with every field right-aligned in
                        // 10 characters and separated by commas; a row {"A","BC"} is written as
                        // five spaces, then "         A," and then "        BC" followed by a line
                        // break.
                        for (int k = 0, max_k = infoHeader.GetLength(0); k < max_k; k++)
                        {
                            swTxt.Write(space);
                            // max_j is the index of the last field, which gets the line break
                            // instead of a comma; a row with no fields gives -1 here, and the
                            // resulting index error is caught and reported as a failure.
                            max_j = infoHeader[k].Length - 1;
                            for (int j = 0; j < max_j; j++)
                            {
                                swTxt.Write(infoHeader[k][j].PadLeft(10) + ",");
                            }
                            swTxt.Write(infoHeader[k][max_j].PadLeft(10) + Environment.NewLine);
                        }
                        // The rule of equals signs closes the header block, and the blank line
                        // after it separates the header from the first group section.
                        swTxt.WriteLine(space + "===========================================================================================");
                        swTxt.WriteLine();
                        // Each group gets its own heading line, so a group with no parameters
                        // still shows a heading followed by a blank line.
                        for (int i = 0; i < NormalParameterGroupNumber; i++)
                        {
                            // The heading places each column name in brackets; the range name gets
                            // four spaces on each side inside its brackets to sit over the wider
                            // range column.
                            swTxt.WriteLine(space + "  [" + columns[0] + "]  [" + columns[1]
                                + "]  [" + columns[2] + "]  [" + columns[3] + "]  [" + columns[4]
                                + "]  [    " + columns[5] + "    ]  [" + columns[6] + "]");

                            for (int j = 0; j < ParameterNumbers[i]; j++)
                            {
                                string strValue;
                                string strInValue;
                                // Three cases decide how values appear: an empty range blanks both
                                // value columns, a range ending in 'h' marks hexadecimal values
                                // that get a "0x" prefix, and any other range prints the stored
                                // strings unchanged.
                                if (Ranges[i][j] == "")
                                {
                                    strValue = "";
                                    strInValue = "";
                                }
                                else if (Ranges[i][j][Ranges[i][j].Length - 1] == 'h')
                                {
                                    strValue = "0x" + settingValues[i][j];
                                    strInValue = "0x" + InitialValues[i][j];
                                }
                                else
                                {
                                    strValue = settingValues[i][j];
                                    strInValue = InitialValues[i][j];
                                }

                                // The two layouts differ only in padding widths; PadLeft and
                                // PadRight never cut text, so a value longer than its width pushes
                                // the later columns of that line to the right.
                                if (GlobalVariable.CurrentLanguage == "en-US")
                                {
                                    // The name is the group symbol, a dash and the 1-based
                                    // position as two digits, so with a symbol of "P0" and j = 4
                                    // it becomes "  P0-05", padded on the right to 7 characters.
                                    swTxt.WriteLine(space + ("  " + ParameterGroupSymbols[i] + "-" + (j + 1).ToString("D2")).PadRight(7)
                                        + "  " + Symbols[i][j].PadRight(8)
                                        + "  " + strValue.PadLeft(7)
                                        + "  " + strInValue.PadLeft(9)
                                        + "  " + Units[i][j].PadRight(8)
                                        + "  " + Ranges[i][j].PadLeft(13)
                                        + "  " + Descriptions[i][j]);
                                }
                                else
                                {
                                    // The localized layout builds the same fields with widths 8,
                                    // 6, 8, 8, 8 and 12 in place of 7, 8, 7, 9, 8 and 13; its
                                    // leading five spaces are the same text as the space variable.
                                    swTxt.WriteLine("     " + ("  " + ParameterGroupSymbols[i] + "-" + (j + 1).ToString("D2")).PadRight(8)
                                        + "  " + Symbols[i][j].PadRight(6)
                                        + "  " + strValue.PadLeft(8)
                                        + "  " + strInValue.PadLeft(8)
                                        + "  " + Units[i][j].PadRight(8)
                                        + "  " + Ranges[i][j].PadLeft(12)
                                        + "  " + Descriptions[i][j]);
                                }
                            }
                            // A blank line ends each group section before the next heading.
                            swTxt.WriteLine("");
                        }
                        // Set only after every group has been written; any exception earlier
                        // leaves ret false.
                        ret = true;
                    }
                    catch (Exception e)
                    {
                        errorMessage = e.Message;
                    }
                    finally
                    {
                        // The writer is closed before its stream so that buffered text is flushed
                        // into the file; if creating the writer failed, the stream is still closed
                        // by the block after this one.
                        if (swTxt != null)
                        {
                            swTxt.Close();
                            swTxt.Dispose();
                        }
                        if (fsTxt != null)
                        {
                            fsTxt.Close();
                            fsTxt.Dispose();
                        }
                    }
                    break;
                // Starts Excel through its registered ProgID and drives it by reflection, so no
                // interop assembly is needed at build time. Each group gets a worksheet named
                // after its symbol, a yellow bold heading row and one row per parameter, and a
                // last sheet holds the header information. The workbook is saved under filename
                // and Excel is left open and visible on success.
                case ".xls":
                    {
                        // Set only by the catch block; on failure the finally block then tells
                        // Excel to quit instead of leaving it open.
                        bool bRetry = false;

                        // Type.Missing passed as an argument makes the late-bound call use that
                        // parameter's default value.
                        object oMissing = System.Type.Missing;
                        object xlApp = null;
                        object xlBooks = null;
                        object xlBook = null;
                        object xlSheets = null;
                        // One slot per sheet: slot i holds group i's sheet and the slot after the
                        // last group holds the header sheet, so with seven slots at most six
                        // groups fit before the Add result no longer has a slot and an index error
                        // is caught.
                        object[] objWorksheets = new object[7];
                        object cells = null;
                        object worksheet = null;
                        object range = null;
                        object font = null;
                        object interior = null;
                        object[] oParms;
                        Type type;

                        try {
                            // Returns null when no Excel is registered on the machine, which leads
                            // to the localized not-installed message and a false result with
                            // nothing written.
                            type = Type.GetTypeFromProgID("Excel.Application");
                            if (type == null) {
                                errorMessage = string.Format(strExcelNotExe);
                                return false;
                            }
                            // The new Excel instance is owned by this method; every object
                            // obtained from it is released in the finally block below.
                            xlApp = Activator.CreateInstance(type);
                            if (xlApp == null) {
                                errorMessage = string.Format(strExcelNotExe);
                                return false;
                            }
                            oParms = new object[1] { true };
                            // Making Excel visible lets the user see the workbook as it is filled
                            // in and keeps it on screen after a successful save.
                            xlApp.GetType().InvokeMember("Visible", System.Reflection.BindingFlags.SetProperty, null, xlApp, oParms);
                            xlBooks = xlApp.GetType().InvokeMember("Workbooks", System.Reflection.BindingFlags.GetProperty, null, xlApp, null);
                            // Workbooks.Add is called with -4167 as its template argument; the
                            // sheets used below are taken from the workbook it returns.
                            oParms = new object[1] { -4167 };
                            xlBook = xlBooks.GetType().InvokeMember("Add", System.Reflection.BindingFlags.InvokeMethod, null, xlBooks, oParms);

                            // The file's existence is checked once here and the same FileInfo
                            // answer is reused at the end, so both save steps follow the state the
                            // file had before this method touched it.
                            FileInfo fileInfo = new FileInfo(filename);
                            // For an existing file the new workbook gets a plain Save now and is
                            // written to filename by SaveAs at the end; for a new file SaveAs
                            // creates it now and the plain Save at the end stores the content.
                            // SaveAs is passed 1 as its seventh argument with the rest left
                            // missing.
                            if (fileInfo.Exists) {
                                xlBook.GetType().InvokeMember("Save", System.Reflection.BindingFlags.InvokeMethod, null, xlBook, null);
                            } else {
                                oParms = new object[12] { filename, oMissing, oMissing, oMissing, oMissing, oMissing, 1, oMissing, oMissing, oMissing, oMissing, oMissing };
                                xlBook.GetType().InvokeMember("SaveAs", System.Reflection.BindingFlags.InvokeMethod, null, xlBook, oParms);
                            }
                            // Marking the workbook as saved means Excel does not report unsaved
                            // changes between here and the final save.
                            oParms = new object[1] { true };
                            xlBook.GetType().InvokeMember("Saved", System.Reflection.BindingFlags.SetProperty, null, xlBook, oParms);


                            // Worksheets.Item(1) gives the first sheet, which becomes group 0's
                            // sheet; later sheets are added one at a time after the previous one.
                            xlSheets = xlBook.GetType().InvokeMember("Worksheets", System.Reflection.BindingFlags.GetProperty, null, xlBook, null);
                            oParms = new object[1] { 1 };
                            objWorksheets[0] = xlSheets.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, xlSheets, oParms);
                            if (objWorksheets[0] == null) {
                                errorMessage = string.Format(strBuildExcelSheetFailed);
                                return false;
                            }

                            // The sheet count comes from NormalParaGroNum_m indexed by the servo
                            // type, while the row counts still come from ParameterNumbers, so both
                            // tables must agree for the current type.
                            for (int i = 0; i < NormalParaGroNum_m[(int)GlobalVariable.ServoType]; i++) {
                                worksheet = objWorksheets[i];
                                // Sheets are named after the group symbol with "-XX", so a symbol
                                // of "P0" gives a sheet called "P0-XX"; Excel rejects duplicate
                                // sheet names, which would be caught as a failure.
                                oParms = new object[1] { ParameterGroupSymbols[i] + "-XX" };
                                worksheet.GetType().InvokeMember("Name", System.Reflection.BindingFlags.SetProperty, null, worksheet, oParms);
                                cells = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, null);
                                // Row 1 gets the seven headings, each bold, centred with alignment
                                // code 3, on a yellow fill; ColorTranslator.ToOle turns the .NET
                                // color into the integer Excel expects.
                                for (int j = 0; j < 7; j++) {
                                    oParms = new Object[] { 1, j + 1 };
                                    range = cells.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, cells, oParms);
                                    oParms = new Object[] { true };
                                    font = range.GetType().InvokeMember("Font", System.Reflection.BindingFlags.GetProperty, null, range, null);
                                    font.GetType().InvokeMember("Bold", System.Reflection.BindingFlags.SetProperty, null, font, oParms);
                                    oParms = new object[] { 3 };
                                    range.GetType().InvokeMember("HorizontalAlignment", System.Reflection.BindingFlags.SetProperty, null, range, oParms);
                                    interior = range.GetType().InvokeMember("Interior", System.Reflection.BindingFlags.GetProperty, null, range, null);
                                    oParms = new Object[] { System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Yellow) };
                                    interior.GetType().InvokeMember("Color", System.Reflection.BindingFlags.SetProperty, null, interior, oParms);
                                    oParms = new object[] { columns[j] };
                                    range.GetType().InvokeMember("Value2", System.Reflection.BindingFlags.SetProperty, null, range, oParms);
                                    // Each cell's font, interior and range are released at the end
                                    // of every pass so that COM references do not pile up, one set
                                    // per cell, until the finally block.
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(interior); interior = null;
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(font); font = null;
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(range); range = null;
                                }
                                // Widths are scaled from their current values: column 7
                                // (description) becomes six times wider and column 6 (range) twice
                                // as wide, so a width of 8.43 becomes 50.58 and 16.86.
                                oParms = new object[] { 1, 7 };
                                range = cells.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, cells, oParms);
                                double width = (double)range.GetType().InvokeMember("ColumnWidth", System.Reflection.BindingFlags.GetProperty, null, range, null);
                                oParms = new object[1] { width * 6.0 };
                                range.GetType().InvokeMember("ColumnWidth", System.Reflection.BindingFlags.SetProperty, null, range, oParms);
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(range); range = null;

                                oParms = new object[] { 1, 6 };
                                range = cells.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, cells, oParms);
                                width = (double)range.GetType().InvokeMember("ColumnWidth", System.Reflection.BindingFlags.GetProperty, null, range, null);
                                oParms = new object[1] { width * 2.0 };
                                range.GetType().InvokeMember("ColumnWidth", System.Reflection.BindingFlags.SetProperty, null, range, oParms);
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(range); range = null;

                                // Parameter j of the group goes to row j + 2, below the heading
                                // row, so the rows always follow position order even when a
                                // parameter is treated as reserved.
                                for (int j = 0; j < ParameterNumbers[i]; j++) {
                                    bool isReserve = false;
                                    // Only for servo type B2, certain positions are treated as
                                    // reserved: numbers 3, 7 to 10 and 14 to 37 in group 0, and 13
                                    // and 27 to 30 in group 2, as reported by the Parameter object
                                    // built from i and j. Reserved rows keep their name and a
                                    // fixed label but leave columns 2 to 6 empty.
                                    if (GlobalVariable.ServoType == ServoTypes.B2) {
                                        if (new Parameter(i, j).Group == 0) {
                                            if (new Parameter(i, j).Number == 3 || (7 <= new Parameter(i, j).Number && new Parameter(i, j).Number <= 10)
                                                || (14 <= new Parameter(i, j).Number && new Parameter(i, j).Number <= 37))
                                                isReserve = true;
                                        }
                                        if (new Parameter(i, j).Group == 2) {
                                            if (new Parameter(i, j).Number == 13 || (27 <= new Parameter(i, j).Number && new Parameter(i, j).Number <= 30)) {
                                                isReserve = true;
                                            }
                                        }
                                    }

                                    // Excel cell indexes start at 1, and row 1 is the heading row,
                                    // so j = 0 lands on row 2.
                                    int xlRowNumber = j + 2;
                                    oParms = new object[] { xlRowNumber, 1 };
                                    range = cells.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, cells, oParms);
                                    oParms = new object[] { ParameterGroupSymbols[i] + "-" + (j + 1).ToString("D2") };
                                    range.GetType().InvokeMember("Value2", System.Reflection.BindingFlags.SetProperty, null, range, oParms);

                                    // The name cell is made bold and red when the set value
                                    // differs from the initial value; this is a plain string
                                    // comparison, so "10" and "010" count as different.
                                    if (settingValues[i][j] != InitialValues[i][j]) {
                                        oParms = new object[] { true };
                                        font = range.GetType().InvokeMember("Font", System.Reflection.BindingFlags.GetProperty, null, range, null);
                                        font.GetType().InvokeMember("Bold", System.Reflection.BindingFlags.SetProperty, null, font, oParms);
                                        oParms = new Object[] { System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.Red) };
                                        font.GetType().InvokeMember("Color", System.Reflection.BindingFlags.SetProperty, null, font, oParms);
                                    }
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(range); range = null;


                                    // Reserved rows skip symbol, value, initial value, unit and
                                    // range, so those five cells stay blank.
                                    if (!isReserve) {
                                        oParms = new object[] { xlRowNumber, 2 };
                                        range = cells.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, cells, oParms);
                                        oParms = new object[] { 3 };
                                        range.GetType().InvokeMember("HorizontalAlignment", System.Reflection.BindingFlags.SetProperty, null, range, oParms);
                                        oParms = new object[] { Symbols[i][j] };
                                        range.GetType().InvokeMember("Value2", System.Reflection.BindingFlags.SetProperty, null, range, oParms);
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(range); range = null;

                                        string strRange = Ranges[i][j];
                                        oParms = new object[] { xlRowNumber, 3 };
                                        range = cells.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, cells, oParms);
                                        // An empty range leaves the value blank, a range ending in
                                        // 'h' writes the text "0x" plus the stored value, and any
                                        // other range writes the value as an integer.
                                        // Convert.ToInt32 throws on text such as "1.5" or "abc",
                                        // which ends the whole export in the catch block.
                                        if (strRange == "") {
                                            oParms = new object[] { "" };
                                        } else if (strRange[strRange.Length - 1] == 'h') {
                                            oParms = new object[] { "0x" + settingValues[i][j] };
                                        } else {
                                            oParms = new object[] { Convert.ToInt32(settingValues[i][j]) };
                                        }
                                        range.GetType().InvokeMember("Value2", System.Reflection.BindingFlags.SetProperty, null, range, oParms);
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(range); range = null;

                                        // Uses the same three range cases as the set value, so a
                                        // non-integer initial value also aborts the export.
                                        oParms = new object[] { xlRowNumber, 4 };
                                        range = cells.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, cells, oParms);
                                        if (strRange == "") {
                                            oParms = new object[] { "" };
                                        } else if (strRange[strRange.Length - 1] == 'h') {
                                            oParms = new object[] { "0x" + InitialValues[i][j] };
                                        } else {
                                            oParms = new object[] { Convert.ToInt32(InitialValues[i][j]) };
                                        }
                                        range.GetType().InvokeMember("Value2", System.Reflection.BindingFlags.SetProperty, null, range, oParms);
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(range); range = null;

                                        oParms = new object[] { xlRowNumber, 5 };
                                        range = cells.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, cells, oParms);
                                        oParms = new object[] { Units[i][j] };
                                        range.GetType().InvokeMember("Value2", System.Reflection.BindingFlags.SetProperty, null, range, oParms);
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(range); range = null;

                                        // The range text is written as stored, with no hexadecimal
                                        // prefix, so a maintainer can compare it against the hex
                                        // values in columns 3 and 4.
                                        oParms = new object[] { xlRowNumber, 6 };
                                        range = cells.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, cells, oParms);
                                        oParms = new object[] { Ranges[i][j] };
                                        // This is the only Value2 call that passes an explicit
                                        // culture to InvokeMember; the others leave the culture
                                        // argument out and use the default one.
                                        range.GetType().InvokeMember("Value2", System.Reflection.BindingFlags.SetProperty, null, range, oParms, new CultureInfo("zh-TW"));
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(range); range = null;
                                    }

                                    // Column 7 is written for every row, so reserved rows still
                                    // get the fixed label in the description column.
                                    oParms = new object[] { xlRowNumber, 7 };
                                    range = cells.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, cells, oParms);
                                    oParms = new object[] { isReserve ? "預備" : Descriptions[i][j] };
                                    range.GetType().InvokeMember("Value2", System.Reflection.BindingFlags.SetProperty, null, range, oParms);
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(range); range = null;
                                }
                                // Once group i's sheet is filled, its Cells object is released and
                                // a new sheet is added right after it to hold the next group or,
                                // after the last group, the header information.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(cells); cells = null;
                                // Sheets.Add takes Before, After, Count and Type; passing the
                                // current sheet as the second argument places the new sheet after
                                // it, so the sheets stay in group order.
                                oParms = new object[4] { oMissing, objWorksheets[i], oMissing, oMissing };
                                objWorksheets[i + 1] = xlSheets.GetType().InvokeMember("Add", System.Reflection.BindingFlags.InvokeMethod, null, xlSheets, oParms);
                                if (objWorksheets[i + 1] == null) {
                                    errorMessage = string.Format(strBuildExcelSheetFailed);
                                    return false;
                                }
                            }
                            // The last sheet added by the loop becomes the header sheet; if the
                            // loop ran zero times this is slot 0, the first sheet.
                            worksheet = objWorksheets[NormalParaGroNum_m[(int)GlobalVariable.ServoType]];
                            oParms = new object[] { "Header Information" };
                            worksheet.GetType().InvokeMember("Name", System.Reflection.BindingFlags.SetProperty, null, worksheet, oParms);
                            cells = worksheet.GetType().InvokeMember("Cells", System.Reflection.BindingFlags.GetProperty, null, worksheet, null);
                            // The "@" number format marks every cell as text, so header values
                            // such as "0012" keep their leading zeros instead of being read as
                            // numbers.
                            oParms = new object[] { "@" };
                            cells.GetType().InvokeMember("NumberFormatLocal", System.Reflection.BindingFlags.SetProperty, null, cells, oParms);
                            // infoHeader row i goes to sheet row i + 1 and field j to column j +
                            // 1, so the header grid starts at cell A1.
                            for (int i = 0; i < infoHeader.GetLength(0); i++) {
                                for (int j = 0; j < infoHeader[i].Length; j++) {
                                    oParms = new object[] { i + 1, j + 1 };
                                    range = cells.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, cells, oParms);
                                    oParms = new object[] { infoHeader[i][j] };
                                    range.GetType().InvokeMember("Value2", System.Reflection.BindingFlags.SetProperty, null, range, oParms);
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(range); range = null;
                                }
                            }
                            // The warning, the prompt and the title go in column 6 of rows 1 to 3;
                            // these writes come after the infoHeader loop, so they replace any
                            // header field that landed in those three cells.
                            oParms = new object[] { 1, 6 };
                            range = cells.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, cells, oParms);
                            oParms = new object[] { "This is the Header Information of this file, Don't change this sheet!" };
                            range.GetType().InvokeMember("Value2", System.Reflection.BindingFlags.SetProperty, null, range, oParms);
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(range); range = null;

                            // The prompt is read from the same language-file key as in the text
                            // report, with an empty default and a 256-character buffer.
                            StringBuilder sbHeaderInformationPrompt = new StringBuilder(256);
                            GlobalVariable.GetPrivateProfileString("ParameterListForm", "HeaderInformationPrompt", "",
                                sbHeaderInformationPrompt, sbHeaderInformationPrompt.Capacity, GlobalVariable.LanguageFilePath);
                            oParms = new object[] { 2, 6 };
                            range = cells.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, cells, oParms);
                            oParms = new object[] { sbHeaderInformationPrompt.ToString() };
                            range.GetType().InvokeMember("Value2", System.Reflection.BindingFlags.SetProperty, null, range, oParms);
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(range); range = null;
                            oParms = new object[] { 3, 6 };
                            range = cells.GetType().InvokeMember("Item", System.Reflection.BindingFlags.GetProperty, null, cells, oParms);
                            // The title has the same form as the text report's first line without
                            // its indent, for example "<series> Parameter 2.1.5".
                            StringBuilder sbHeaderInformation = new StringBuilder(Settings.Default.CurrentServoSeries);
                            sbHeaderInformation.Append(" Parameter");
                            sbHeaderInformation.Append(" ").Append(System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString(3));
                            oParms = new object[] { sbHeaderInformation.ToString() };
                            range.GetType().InvokeMember("Value2", System.Reflection.BindingFlags.SetProperty, null, range, oParms);
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(range); range = null;
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(cells); cells = null;
                            // Activating the first sheet makes the workbook open on group 0 rather
                            // than on the header sheet, which was filled last.
                            objWorksheets[0].GetType().InvokeMember("Activate", System.Reflection.BindingFlags.InvokeMethod, null, objWorksheets[0], null);

                            // This completes the pair chosen earlier from fileInfo: an existing
                            // file is first written to filename here by SaveAs, while a new file,
                            // already created by SaveAs, is updated by a plain Save.
                            if (fileInfo.Exists) {
                                oParms = new object[] { filename, oMissing, oMissing, oMissing, oMissing, oMissing, 1, oMissing, oMissing, oMissing, oMissing, oMissing };
                                xlBook.GetType().InvokeMember("SaveAs", System.Reflection.BindingFlags.InvokeMethod, null, xlBook, oParms);
                            } else {
                                xlBook.GetType().InvokeMember("Save", System.Reflection.BindingFlags.InvokeMethod, null, xlBook, null);
                            }
                            oParms = new object[] { true };
                            xlBook.GetType().InvokeMember("Saved", System.Reflection.BindingFlags.SetProperty, null, xlBook, oParms);

                            // Excel is left running and visible after a successful save; only the
                            // failure path makes it quit.
                            ret = true;
                        } catch (Exception e) {
                            // Marks the run as failed so the finally block closes Excel instead of
                            // leaving a partly filled workbook on screen.
                            bRetry = true;
                            errorMessage = e.Message;
                        } finally {
                            // References are released from the innermost objects out to the
                            // application, and each one is set to null so that nothing is released
                            // twice.
                            if (interior != null) { System.Runtime.InteropServices.Marshal.ReleaseComObject(interior); interior = null; }
                            if (font != null) { System.Runtime.InteropServices.Marshal.ReleaseComObject(font); font = null; }
                            if (range != null) { System.Runtime.InteropServices.Marshal.ReleaseComObject(range); range = null; }
                            if (cells != null) { System.Runtime.InteropServices.Marshal.ReleaseComObject(cells); cells = null; }
                            for (int i = 0; i < objWorksheets.Length; i++) {
                                if (objWorksheets[i] != null) {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(objWorksheets[i]);
                                    objWorksheets[i] = null;
                                }
                            }
                            if (xlSheets != null) { System.Runtime.InteropServices.Marshal.ReleaseComObject(xlSheets); xlSheets = null; }
                            if (xlBook != null) { System.Runtime.InteropServices.Marshal.ReleaseComObject(xlBook); xlBook = null; }
                            if (xlBooks != null) { System.Runtime.InteropServices.Marshal.ReleaseComObject(xlBooks); xlBooks = null; }
                            // On failure UserControl is set to false and Quit is called, with
                            // errors from either ignored so that the release of xlApp below always
                            // runs.
                            if (xlApp != null) {
                                if (bRetry) {
                                    try {
                                        xlApp.GetType().InvokeMember("UserControl", System.Reflection.BindingFlags.SetProperty, null, xlApp, new object[] { false });
                                        xlApp.GetType().InvokeMember("Quit", System.Reflection.BindingFlags.InvokeMethod, null, xlApp, null);
                                    } catch { }
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(xlApp); xlApp = null;
                            }
                        }
                    }
                    break;
                // Starts Word through its ProgID and builds a document: a title paragraph, a
                // seven-column table with a shaded heading row for each group followed by that
                // group's parameter rows, then a "Header Information" title and a second table
                // holding the warning, the prompt and the infoHeader rows. Word is left open and
                // visible after a successful save.
                case ".doc":
                    {
                        bool bRetry = false;
                        object oMissing = System.Type.Missing;
                        object wordApp = null;
                        object wordDocs = null;
                        object document = null;
                        object wordTemplate = null;
                        object tables = null;
                        object table = null, headerTable = null;
                        object cell = null;
                        object range = null;
                        object bookmarks = null;
                        object endofcontent = null;
                        object paragraphs = null;
                        object paragraph = null;
                        object font = null;
                        object format = null;
                        object endOfDoc = null;
                        object wordColumns = null;
                        object wordColumn = null;
                        object shading = null;
                        Type type;

                        try {
                            type = Type.GetTypeFromProgID("Word.Application");
                            if (type == null) {
                                errorMessage = string.Format(strWordNotExe);
                                return false;
                            }
                            wordApp = Activator.CreateInstance(type);
                            if (wordApp == null) {
                                errorMessage = string.Format(strWordNotExe);
                                return false;
                            }
                            // Word is made visible so the document can be watched as it is built
                            // and stays on screen after a successful save.
                            wordApp.GetType().InvokeMember("Visible", System.Reflection.BindingFlags.SetProperty, null, wordApp, new object[] { true });
                            wordDocs = wordApp.GetType().InvokeMember("Documents", System.Reflection.BindingFlags.GetProperty, null, wordApp, null);
                            object[] parm_Wrd = new object[] { oMissing, oMissing, oMissing, oMissing };
                            document = wordDocs.GetType().InvokeMember("Add", System.Reflection.BindingFlags.InvokeMethod, null, wordDocs, parm_Wrd);
                            // Marking the attached template as saved keeps Word from treating the
                            // template as changed when the application later closes.
                            wordTemplate = document.GetType().InvokeMember("AttachedTemplate", System.Reflection.BindingFlags.GetProperty, null, document, null);
                            wordTemplate.GetType().InvokeMember("Saved", System.Reflection.BindingFlags.SetProperty, null, wordTemplate, new object[] { true });

                            // For an existing file SaveAs is tried first and a plain Save is used
                            // if SaveAs throws; a new file is created with SaveAs, which fixes the
                            // path used by the final Save.
                            if (File.Exists(filename)) {
                                try {
                                    document.GetType().InvokeMember("SaveAs", System.Reflection.BindingFlags.InvokeMethod, null, document,
                                                                    new object[] {filename, oMissing, oMissing, oMissing, oMissing, oMissing, oMissing, oMissing, oMissing,
                                                                                            oMissing, oMissing, oMissing, oMissing, oMissing, oMissing, oMissing });
                                } catch {
                                    document.GetType().InvokeMember("Save", System.Reflection.BindingFlags.InvokeMethod, null, document, null);
                                }
                            } else {
                                document.GetType().InvokeMember("SaveAs", System.Reflection.BindingFlags.InvokeMethod, null, document,
                                                                    new object[] {filename, oMissing, oMissing, oMissing, oMissing, oMissing, oMissing, oMissing, oMissing,
                                                                                            oMissing, oMissing, oMissing, oMissing, oMissing, oMissing, oMissing });
                            }
                            // The document is marked unchanged right after the first save; the
                            // final Save near the end writes the tables built in between.
                            document.GetType().InvokeMember("Saved", System.Reflection.BindingFlags.SetProperty, null, document, new Object[] { true });

                            // The title goes into a new paragraph added to the document content:
                            // bold, size 24, with 16 points of space after it, and the same
                            // paragraph alignment code 1 used for centred cells below.
                            endofcontent = document.GetType().InvokeMember("Content", System.Reflection.BindingFlags.GetProperty, null, document, null);
                            paragraphs = endofcontent.GetType().InvokeMember("Paragraphs", System.Reflection.BindingFlags.GetProperty, null, endofcontent, null);
                            paragraph = paragraphs.GetType().InvokeMember("Add", System.Reflection.BindingFlags.InvokeMethod, null, paragraphs, new object[] { oMissing });
                            range = paragraph.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, paragraph, null);
                            font = range.GetType().InvokeMember("Font", System.Reflection.BindingFlags.GetProperty, null, range, null);
                            font.GetType().InvokeMember("Bold", System.Reflection.BindingFlags.SetProperty, null, font, new object[] { 1 });
                            font.GetType().InvokeMember("Size", System.Reflection.BindingFlags.SetProperty, null, font, new object[] { 24f });
                            format = paragraph.GetType().InvokeMember("Format", System.Reflection.BindingFlags.GetProperty, null, paragraph, null);
                            format.GetType().InvokeMember("SpaceAfter", System.Reflection.BindingFlags.SetProperty, null, format, new object[] { 16f });
                            StringBuilder sbHeaderInformationw = new StringBuilder(Settings.Default.CurrentServoSeries);
                            sbHeaderInformationw.Append(" Parameter");
                            sbHeaderInformationw.Append(" ").Append(System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString(3));
                            // The title text has the same form as the Excel title cell, for
                            // example "<series> Parameter 2.1.5".
                            range.GetType().InvokeMember("Text", System.Reflection.BindingFlags.SetProperty, null, range, new object[] { sbHeaderInformationw.ToString() });
                            format = range.GetType().InvokeMember("ParagraphFormat", System.Reflection.BindingFlags.GetProperty, null, range, null);
                            format.GetType().InvokeMember("Alignment", System.Reflection.BindingFlags.SetProperty, null, format, new object[] { 1 });
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(format); format = null;
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(font); font = null;
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(range); range = null;
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(paragraph); paragraph = null;
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(paragraphs); paragraphs = null;
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(endofcontent); endofcontent = null;

                            // In C# "\\endofdoc" is the text \endofdoc, Word's built-in bookmark
                            // for the end of the document, used here to place each table after all
                            // existing content.
                            object name = "\\endofdoc";
                            bookmarks = document.GetType().InvokeMember("Bookmarks", System.Reflection.BindingFlags.GetProperty, null, document, null);
                            tables = document.GetType().InvokeMember("Tables", System.Reflection.BindingFlags.GetProperty, null, document, null);
                            endOfDoc = bookmarks.GetType().InvokeMember("Item", System.Reflection.BindingFlags.InvokeMethod, null, bookmarks, new object[] { name });
                            range = endOfDoc.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, endOfDoc, null);
                            // The table row count is the total parameter count plus one heading
                            // row per group; for B2, 34 rows are taken off, matching the reserved
                            // numbers skipped below: 1 + 4 + 24 in group 0 and 1 + 4 in group 2.
                            // With groups of 10 and 5 on another type, the table gets 15 + 2 = 17
                            // rows.
                            int rowCount = normalParameterSum;
                            if (GlobalVariable.ServoType == ServoTypes.B2) {
                                rowCount -= 34;
                            }
                            // Tables.Add takes the range, the row count and the column count; the
                            // remaining optional arguments are left missing.
                            tables.GetType().InvokeMember("Add", System.Reflection.BindingFlags.InvokeMethod, null, tables, new object[] { range, rowCount + NormalParameterGroupNumber, 7, oMissing, oMissing });
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(range); range = null;
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(endOfDoc); endOfDoc = null;

                            // Tables.Item(1) is the table just added, since the new document
                            // starts with no tables of its own.
                            table = tables.GetType().InvokeMember("Item", System.Reflection.BindingFlags.InvokeMethod, null, tables, new object[] { 1 });
                            wordColumns = table.GetType().InvokeMember("Columns", System.Reflection.BindingFlags.GetProperty, null, table, null);

                            int columnCount = 7;

                            // The current widths of all seven columns are summed first; a column
                            // whose width cannot be read is skipped by the catch, which lowers the
                            // sum.
                            float ColWidthSum = 0.0f;
                            for (int k = 1; k <= columnCount; k++) {
                                try {
                                    wordColumn = wordColumns.GetType().InvokeMember("Item", System.Reflection.BindingFlags.InvokeMethod, null, wordColumns, new object[] { k });
                                    ColWidthSum += (float)wordColumn.GetType().InvokeMember("Width", System.Reflection.BindingFlags.GetProperty, null, wordColumn, null);
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(wordColumn); wordColumn = null;
                                } catch (Exception e) { e.ToString(); }
                            }
                            // The first six columns are set to 30, 40, 40, 40, 40 and 60 points,
                            // 250 in all, and column 7 gets the rest of the measured total; if the
                            // seven columns started at 66 points each, the sum is 462 and column 7
                            // becomes 212 points.
                            wordColumn = wordColumns.GetType().InvokeMember("Item", System.Reflection.BindingFlags.InvokeMethod, null, wordColumns, new object[] { 1 });
                            wordColumn.GetType().InvokeMember("Width", System.Reflection.BindingFlags.SetProperty, null, wordColumn, new object[] { 30f });
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(wordColumn); wordColumn = null;
                            wordColumn = wordColumns.GetType().InvokeMember("Item", System.Reflection.BindingFlags.InvokeMethod, null, wordColumns, new object[] { 2 });
                            wordColumn.GetType().InvokeMember("Width", System.Reflection.BindingFlags.SetProperty, null, wordColumn, new object[] { 40f });
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(wordColumn); wordColumn = null;
                            wordColumn = wordColumns.GetType().InvokeMember("Item", System.Reflection.BindingFlags.InvokeMethod, null, wordColumns, new object[] { 3 });
                            wordColumn.GetType().InvokeMember("Width", System.Reflection.BindingFlags.SetProperty, null, wordColumn, new object[] { 40f });
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(wordColumn); wordColumn = null;
                            wordColumn = wordColumns.GetType().InvokeMember("Item", System.Reflection.BindingFlags.InvokeMethod, null, wordColumns, new object[] { 4 });
                            wordColumn.GetType().InvokeMember("Width", System.Reflection.BindingFlags.SetProperty, null, wordColumn, new object[] { 40f });
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(wordColumn); wordColumn = null;
                            wordColumn = wordColumns.GetType().InvokeMember("Item", System.Reflection.BindingFlags.InvokeMethod, null, wordColumns, new object[] { 5 });
                            wordColumn.GetType().InvokeMember("Width", System.Reflection.BindingFlags.SetProperty, null, wordColumn, new object[] { 40f });
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(wordColumn); wordColumn = null;
                            wordColumn = wordColumns.GetType().InvokeMember("Item", System.Reflection.BindingFlags.InvokeMethod, null, wordColumns, new object[] { 6 });
                            wordColumn.GetType().InvokeMember("Width", System.Reflection.BindingFlags.SetProperty, null, wordColumn, new object[] { 60f });
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(wordColumn); wordColumn = null;
                            wordColumn = wordColumns.GetType().InvokeMember("Item", System.Reflection.BindingFlags.InvokeMethod, null, wordColumns, new object[] { 7 });
                            wordColumn.GetType().InvokeMember("Width", System.Reflection.BindingFlags.SetProperty, null, wordColumn, new object[] { ColWidthSum - 250f });
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(wordColumn); wordColumn = null;

                            System.Runtime.InteropServices.Marshal.ReleaseComObject(wordColumns); wordColumns = null;

                            // rowNumber is the heading row of the current group and lastRow the
                            // last row written; with groups of 3 and 2 parameters, group 0 uses
                            // row 1 for its heading and rows 2 to 4 for its parameters, and group
                            // 1 starts at row 5.
                            int rowNumber = 1, lastRow = 0;
                            for (int i = 0; i < NormalParameterGroupNumber; i++) {
                                lastRow += 1;
                                // Every heading cell is made bold at size 10, aligned with code 1,
                                // given the shading background value 14737632 and filled with the
                                // matching column heading.
                                for (int col = 1; col <= columnCount; col++) {
                                    cell = table.GetType().InvokeMember("Cell", System.Reflection.BindingFlags.InvokeMethod, null, table, new object[] { rowNumber, col });
                                    range = cell.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, cell, null);
                                    font = range.GetType().InvokeMember("Font", System.Reflection.BindingFlags.GetProperty, null, range, null);
                                    font.GetType().InvokeMember("Bold", System.Reflection.BindingFlags.SetProperty, null, font, new object[] { 1 });
                                    font.GetType().InvokeMember("Size", System.Reflection.BindingFlags.SetProperty, null, font, new object[] { 10f });
                                    format = range.GetType().InvokeMember("ParagraphFormat", System.Reflection.BindingFlags.GetProperty, null, range, null);
                                    format.GetType().InvokeMember("Alignment", System.Reflection.BindingFlags.SetProperty, null, format, new object[] { 1 });
                                    shading = range.GetType().InvokeMember("Shading", System.Reflection.BindingFlags.GetProperty, null, range, null);
                                    shading.GetType().InvokeMember("BackgroundPatternColor", System.Reflection.BindingFlags.SetProperty, null, shading, new object[] { 14737632 });
                                    range.GetType().InvokeMember("Text", System.Reflection.BindingFlags.SetProperty, null, range, new object[] { columns[col - 1] });

                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(shading); shading = null;
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(format); format = null;
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(font); font = null;
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(range); range = null;
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(cell); cell = null;
                                }

                                // Word's selection is moved to the first cell of the group
                                // heading; nothing later in this method reads the selection.
                                cell = table.GetType().InvokeMember("Cell", System.Reflection.BindingFlags.InvokeMethod, null, table, new object[] { rowNumber, 1 });
                                range = cell.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, cell, null);
                                range.GetType().InvokeMember("Select", System.Reflection.BindingFlags.InvokeMethod, null, range, null);

                                System.Runtime.InteropServices.Marshal.ReleaseComObject(range); range = null;
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(cell); cell = null;

                                // j is the position within the group and advances for every
                                // parameter, skipped or not, while lastRow advances only for
                                // parameters that are written, so skipped ones leave no empty
                                // rows.
                                int j = 0;
                                // The loop runs ParameterNumbers[i] times; its row counter only
                                // limits the count, and the cells are addressed through lastRow
                                // instead.
                                for (int row = rowNumber + 1, endRow = rowNumber + ParameterNumbers[i]; row <= endRow; row++) {
                                    Parameter parameter = new Parameter(i, j);
                                    // These are the same B2 reserved numbers as in the Excel
                                    // branch, but here the parameter gets no row at all rather
                                    // than a row with a fixed label, which is why the table was
                                    // made 34 rows shorter.
                                    if (GlobalVariable.ServoType == ServoTypes.B2) {
                                        if (parameter.Group == 0) {
                                            if (parameter.Number == 3 || (7 <= parameter.Number && parameter.Number <= 10)
                                                || (14 <= parameter.Number && parameter.Number <= 37)) {
                                                j++;
                                                continue;
                                            }
                                        }
                                        if (parameter.Group == 2) {
                                            if (parameter.Number == 13 || (27 <= parameter.Number && parameter.Number <= 30)) {
                                                j++;
                                                continue;
                                            }
                                        }
                                    }

                                    // The row is claimed only after the skip test, so lastRow
                                    // always points at the row being filled for this parameter.
                                    lastRow += 1;

                                    cell = table.GetType().InvokeMember("Cell", System.Reflection.BindingFlags.InvokeMethod, null, table, new object[] { lastRow, 1 });
                                    range = cell.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, cell, null);
                                    font = range.GetType().InvokeMember("Font", System.Reflection.BindingFlags.GetProperty, null, range, null);
                                    font.GetType().InvokeMember("Size", System.Reflection.BindingFlags.SetProperty, null, font, new object[] { 10f });
                                    format = range.GetType().InvokeMember("ParagraphFormat", System.Reflection.BindingFlags.GetProperty, null, range, null);
                                    format.GetType().InvokeMember("Alignment", System.Reflection.BindingFlags.SetProperty, null, format, new object[] { 0 });
                                    range.GetType().InvokeMember("Text", System.Reflection.BindingFlags.SetProperty, null, range, new object[] { ParameterGroupSymbols[i] + "-" + (j + 1).ToString("D2") });

                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(format); format = null;
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(font); font = null;
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(range); range = null;
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(cell); cell = null;

                                    // Columns 2 to 6 are filled only when the parameter has a
                                    // range text; with an empty range the row shows just the name
                                    // and the description.
                                    string strRange = Ranges[i][j];
                                    if (strRange != "") {
                                        // A range ending in 'h' marks hexadecimal values, so the
                                        // set and initial values below get a "0x" prefix; unlike
                                        // the Excel branch, the values stay text and are never
                                        // converted to integers.
                                        bool isHex = strRange[strRange.Length - 1] == 'h';
                                        cell = table.GetType().InvokeMember("Cell", System.Reflection.BindingFlags.InvokeMethod, null, table, new object[] { lastRow, 2 });
                                        range = cell.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, cell, null);
                                        font = range.GetType().InvokeMember("Font", System.Reflection.BindingFlags.GetProperty, null, range, null);
                                        font.GetType().InvokeMember("Size", System.Reflection.BindingFlags.SetProperty, null, font, new object[] { 10f });
                                        format = range.GetType().InvokeMember("ParagraphFormat", System.Reflection.BindingFlags.GetProperty, null, range, null);
                                        format.GetType().InvokeMember("Alignment", System.Reflection.BindingFlags.SetProperty, null, format, new object[] { 1 });
                                        range.GetType().InvokeMember("Text", System.Reflection.BindingFlags.SetProperty, null, range, new object[] { Symbols[i][j] });

                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(format); format = null;
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(font); font = null;
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(range); range = null;
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(cell); cell = null;

                                        cell = table.GetType().InvokeMember("Cell", System.Reflection.BindingFlags.InvokeMethod, null, table, new object[] { lastRow, 3 });
                                        range = cell.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, cell, null);
                                        font = range.GetType().InvokeMember("Font", System.Reflection.BindingFlags.GetProperty, null, range, null);
                                        font.GetType().InvokeMember("Size", System.Reflection.BindingFlags.SetProperty, null, font, new object[] { 10f });
                                        format = range.GetType().InvokeMember("ParagraphFormat", System.Reflection.BindingFlags.GetProperty, null, range, null);
                                        format.GetType().InvokeMember("Alignment", System.Reflection.BindingFlags.SetProperty, null, format, new object[] { 2 });

                                        // Set value "1A" with a hexadecimal range is shown as
                                        // "0x1A"; any other value is written as stored.
                                        if (isHex) {
                                            range.GetType().InvokeMember("Text", System.Reflection.BindingFlags.SetProperty, null,
                                                                         range, new object[] { "0x" + settingValues[i][j] });
                                        } else {
                                            range.GetType().InvokeMember("Text", System.Reflection.BindingFlags.SetProperty, null,
                                                                         range, new object[] { settingValues[i][j] });
                                        }
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(format); format = null;
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(font); font = null;
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(range); range = null;
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(cell); cell = null;

                                        cell = table.GetType().InvokeMember("Cell", System.Reflection.BindingFlags.InvokeMethod, null, table, new object[] { lastRow, 4 });
                                        range = cell.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, cell, null);
                                        font = range.GetType().InvokeMember("Font", System.Reflection.BindingFlags.GetProperty, null, range, null);
                                        font.GetType().InvokeMember("Size", System.Reflection.BindingFlags.SetProperty, null, font, new object[] { 10f });
                                        format = range.GetType().InvokeMember("ParagraphFormat", System.Reflection.BindingFlags.GetProperty, null, range, null);
                                        format.GetType().InvokeMember("Alignment", System.Reflection.BindingFlags.SetProperty, null, format, new object[] { 2 });

                                        if (isHex) {
                                            range.GetType().InvokeMember("Text", System.Reflection.BindingFlags.SetProperty, null,
                                                                         range, new object[] { "0x" + InitialValues[i][j] });
                                        } else {
                                            range.GetType().InvokeMember("Text", System.Reflection.BindingFlags.SetProperty, null,
                                                                         range, new object[] { InitialValues[i][j] });
                                        }
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(format); format = null;
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(font); font = null;
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(range); range = null;
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(cell); cell = null;

                                        cell = table.GetType().InvokeMember("Cell", System.Reflection.BindingFlags.InvokeMethod, null, table, new object[] { lastRow, 5 });
                                        range = cell.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, cell, null);
                                        font = range.GetType().InvokeMember("Font", System.Reflection.BindingFlags.GetProperty, null, range, null);
                                        font.GetType().InvokeMember("Size", System.Reflection.BindingFlags.SetProperty, null, font, new object[] { 10f });
                                        format = range.GetType().InvokeMember("ParagraphFormat", System.Reflection.BindingFlags.GetProperty, null, range, null);
                                        format.GetType().InvokeMember("Alignment", System.Reflection.BindingFlags.SetProperty, null, format, new object[] { 2 });
                                        range.GetType().InvokeMember("Text", System.Reflection.BindingFlags.SetProperty, null, range, new object[] { Units[i][j] });

                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(format); format = null;
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(font); font = null;
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(range); range = null;
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(cell); cell = null;

                                        cell = table.GetType().InvokeMember("Cell", System.Reflection.BindingFlags.InvokeMethod, null, table, new object[] { lastRow, 6 });
                                        range = cell.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, cell, null);
                                        font = range.GetType().InvokeMember("Font", System.Reflection.BindingFlags.GetProperty, null, range, null);
                                        font.GetType().InvokeMember("Size", System.Reflection.BindingFlags.SetProperty, null, font, new object[] { 10f });
                                        format = range.GetType().InvokeMember("ParagraphFormat", System.Reflection.BindingFlags.GetProperty, null, range, null);
                                        format.GetType().InvokeMember("Alignment", System.Reflection.BindingFlags.SetProperty, null, format, new object[] { 2 });
                                        range.GetType().InvokeMember("Text", System.Reflection.BindingFlags.SetProperty, null, range, new object[] { strRange });

                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(format); format = null;
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(font); font = null;
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(range); range = null;
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(cell); cell = null;
                                    }

                                    // The description is written for every parameter that was not
                                    // skipped, even when columns 2 to 6 were left blank.
                                    cell = table.GetType().InvokeMember("Cell", System.Reflection.BindingFlags.InvokeMethod, null, table, new object[] { lastRow, 7 });
                                    range = cell.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, cell, null);
                                    font = range.GetType().InvokeMember("Font", System.Reflection.BindingFlags.GetProperty, null, range, null);
                                    font.GetType().InvokeMember("Size", System.Reflection.BindingFlags.SetProperty, null, font, new object[] { 10f });
                                    format = range.GetType().InvokeMember("ParagraphFormat", System.Reflection.BindingFlags.GetProperty, null, range, null);
                                    format.GetType().InvokeMember("Alignment", System.Reflection.BindingFlags.SetProperty, null, format, new object[] { 0 });
                                    range.GetType().InvokeMember("Text", System.Reflection.BindingFlags.SetProperty, null, range, new object[] { Descriptions[i][j] });

                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(format); format = null;
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(font); font = null;
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(range); range = null;
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(cell); cell = null;

                                    j++;
                                }

                                // The next group's heading goes on the row right after this
                                // group's last written row.
                                rowNumber = lastRow + 1;
                            }

                            // The end-of-document bookmark is read again because the table has
                            // moved the document end; the new paragraph added there carries the
                            // second title.
                            endOfDoc = bookmarks.GetType().InvokeMember("Item", System.Reflection.BindingFlags.InvokeMethod, null, bookmarks, new object[] { name });
                            range = endOfDoc.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, endOfDoc, null);
                            range.GetType().InvokeMember("Select", System.Reflection.BindingFlags.InvokeMethod, null, range, null);
                            endofcontent = document.GetType().InvokeMember("Content", System.Reflection.BindingFlags.GetProperty, null, document, null);
                            paragraphs = endofcontent.GetType().InvokeMember("Paragraphs", System.Reflection.BindingFlags.GetProperty, null, endofcontent, null);
                            paragraph = paragraphs.GetType().InvokeMember("Add", System.Reflection.BindingFlags.InvokeMethod, null, paragraphs, new object[] { range });
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(range); range = null;
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(endOfDoc); endOfDoc = null;
                            range = paragraph.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, paragraph, null);
                            font = range.GetType().InvokeMember("Font", System.Reflection.BindingFlags.GetProperty, null, range, null);
                            font.GetType().InvokeMember("Bold", System.Reflection.BindingFlags.SetProperty, null, font, new object[] { 1 });
                            font.GetType().InvokeMember("Size", System.Reflection.BindingFlags.SetProperty, null, font, new object[] { 24f });
                            format = paragraph.GetType().InvokeMember("Format", System.Reflection.BindingFlags.GetProperty, null, paragraph, null);
                            format.GetType().InvokeMember("SpaceAfter", System.Reflection.BindingFlags.SetProperty, null, format, new object[] { 16f });
                            // The second title is fixed English text, styled like the first title.
                            range.GetType().InvokeMember("Text", System.Reflection.BindingFlags.SetProperty, null, range, new object[] { "Header Information" });
                            format = range.GetType().InvokeMember("ParagraphFormat", System.Reflection.BindingFlags.GetProperty, null, range, null);
                            format.GetType().InvokeMember("Alignment", System.Reflection.BindingFlags.SetProperty, null, format, new object[] { 1 });
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(format); format = null;
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(font); font = null;
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(range); range = null;
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(paragraph); paragraph = null;
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(paragraphs); paragraphs = null;
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(endofcontent); endofcontent = null;

                            endOfDoc = bookmarks.GetType().InvokeMember("Item", System.Reflection.BindingFlags.InvokeMethod, null, bookmarks, new object[] { name });
                            range = endOfDoc.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, endOfDoc, null);
                            // The header table has one row for the warning and prompt plus one row
                            // per infoHeader row, again with seven columns.
                            tables.GetType().InvokeMember("Add", System.Reflection.BindingFlags.InvokeMethod, null, tables, new object[] { range, infoHeader.GetLength(0) + 1, 7, oMissing, oMissing });
                            // Tables.Item(2) is the header table because it is the second table
                            // added to the document; adding another table before it would shift
                            // this index.
                            headerTable = tables.GetType().InvokeMember("Item", System.Reflection.BindingFlags.InvokeMethod, null, tables, new object[] { 2 });
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(range); range = null;
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(endOfDoc); endOfDoc = null;
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(bookmarks); bookmarks = null;

                            // The header table gets the same width scheme as the parameter table:
                            // 250 points over the first six columns and the rest of the measured
                            // total on column 7.
                            wordColumns = headerTable.GetType().InvokeMember("Columns", System.Reflection.BindingFlags.GetProperty, null, headerTable, null);
                            columnCount = 7;
                            ColWidthSum = 0.0f;
                            for (int k = 1; k <= columnCount; k++) {
                                try {
                                    wordColumn = wordColumns.GetType().InvokeMember("Item", System.Reflection.BindingFlags.InvokeMethod, null, wordColumns, new object[] { k });
                                    ColWidthSum += (float)wordColumn.GetType().InvokeMember("Width", System.Reflection.BindingFlags.GetProperty, null, wordColumn, null);
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(wordColumn); wordColumn = null;
                                } catch (Exception e) { e.ToString(); }
                            }
                            wordColumn = wordColumns.GetType().InvokeMember("Item", System.Reflection.BindingFlags.InvokeMethod, null, wordColumns, new object[] { 1 });
                            wordColumn.GetType().InvokeMember("Width", System.Reflection.BindingFlags.SetProperty, null, wordColumn, new object[] { 30f });
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(wordColumn); wordColumn = null;
                            wordColumn = wordColumns.GetType().InvokeMember("Item", System.Reflection.BindingFlags.InvokeMethod, null, wordColumns, new object[] { 2 });
                            wordColumn.GetType().InvokeMember("Width", System.Reflection.BindingFlags.SetProperty, null, wordColumn, new object[] { 40f });
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(wordColumn); wordColumn = null;
                            wordColumn = wordColumns.GetType().InvokeMember("Item", System.Reflection.BindingFlags.InvokeMethod, null, wordColumns, new object[] { 3 });
                            wordColumn.GetType().InvokeMember("Width", System.Reflection.BindingFlags.SetProperty, null, wordColumn, new object[] { 40f });
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(wordColumn); wordColumn = null;
                            wordColumn = wordColumns.GetType().InvokeMember("Item", System.Reflection.BindingFlags.InvokeMethod, null, wordColumns, new object[] { 4 });
                            wordColumn.GetType().InvokeMember("Width", System.Reflection.BindingFlags.SetProperty, null, wordColumn, new object[] { 40f });
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(wordColumn); wordColumn = null;
                            wordColumn = wordColumns.GetType().InvokeMember("Item", System.Reflection.BindingFlags.InvokeMethod, null, wordColumns, new object[] { 5 });
                            wordColumn.GetType().InvokeMember("Width", System.Reflection.BindingFlags.SetProperty, null, wordColumn, new object[] { 40f });
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(wordColumn); wordColumn = null;
                            wordColumn = wordColumns.GetType().InvokeMember("Item", System.Reflection.BindingFlags.InvokeMethod, null, wordColumns, new object[] { 6 });
                            wordColumn.GetType().InvokeMember("Width", System.Reflection.BindingFlags.SetProperty, null, wordColumn, new object[] { 60f });
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(wordColumn); wordColumn = null;
                            wordColumn = wordColumns.GetType().InvokeMember("Item", System.Reflection.BindingFlags.InvokeMethod, null, wordColumns, new object[] { 7 });
                            wordColumn.GetType().InvokeMember("Width", System.Reflection.BindingFlags.SetProperty, null, wordColumn, new object[] { ColWidthSum - 250f });
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(wordColumn); wordColumn = null;
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(wordColumns); wordColumns = null;

                            // The prompt is read from the same language-file key as in the text
                            // and Excel outputs.
                            StringBuilder sbHeaderInformationPrompt = new StringBuilder(256);
                            GlobalVariable.GetPrivateProfileString("ParameterListForm", "HeaderInformationPrompt", "",
                                sbHeaderInformationPrompt, sbHeaderInformationPrompt.Capacity, GlobalVariable.LanguageFilePath);
                            // Cell (1, 7) holds the fixed warning and the prompt on two lines, in
                            // bold at size 10 with font color 128; the other cells of row 1 stay
                            // empty.
                            cell = headerTable.GetType().InvokeMember("Cell", System.Reflection.BindingFlags.InvokeMethod, null, headerTable, new object[] { 1, 7 });
                            range = cell.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, cell, null);
                            font = range.GetType().InvokeMember("Font", System.Reflection.BindingFlags.GetProperty, null, range, null);
                            font.GetType().InvokeMember("Bold", System.Reflection.BindingFlags.SetProperty, null, font, new object[] { 1 });
                            font.GetType().InvokeMember("Size", System.Reflection.BindingFlags.SetProperty, null, font, new object[] { 10f });
                            font.GetType().InvokeMember("Color", System.Reflection.BindingFlags.SetProperty, null, font, new object[] { 128 });
                            format = range.GetType().InvokeMember("ParagraphFormat", System.Reflection.BindingFlags.GetProperty, null, range, null);
                            format.GetType().InvokeMember("Alignment", System.Reflection.BindingFlags.SetProperty, null, format, new object[] { 0 });
                            range.GetType().InvokeMember("Text", System.Reflection.BindingFlags.SetProperty, null, range,
                                new object[] { "This is the Header Information of this file, Don't change this sheet!" + Environment.NewLine + sbHeaderInformationPrompt.ToString() });
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(format); format = null;
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(font); font = null;
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(range); range = null;
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(cell); cell = null;

                            // infoHeader row i goes to table row i + 2 because row 1 holds the
                            // warning; a header row with more than seven fields asks for a missing
                            // cell, which throws and ends in the catch block.
                            for (int i = 0; i < infoHeader.GetLength(0); i++) {
                                for (int j = 0; j < infoHeader[i].Length; j++) {
                                    cell = headerTable.GetType().InvokeMember("Cell", System.Reflection.BindingFlags.InvokeMethod, null, headerTable, new object[] { i + 2, j + 1 });
                                    range = cell.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, cell, null);
                                    range.GetType().InvokeMember("Text", System.Reflection.BindingFlags.SetProperty, null, range, new object[] { infoHeader[i][j] });
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(range); range = null;
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(cell); cell = null;
                                }
                            }

                            // This final Save writes everything built since the first save to the
                            // path that SaveAs fixed earlier.
                            document.GetType().InvokeMember("Save", System.Reflection.BindingFlags.InvokeMethod, null, document, null);
                            document.GetType().InvokeMember("Saved", System.Reflection.BindingFlags.SetProperty, null, document, new Object[] { true });

                            ret = true;
                        } catch (Exception e) {
                            // Marks the run as failed so the finally block saves, closes and quits
                            // Word instead of leaving it open.
                            bRetry = true;
                            errorMessage = e.Message;
                        } finally {
                            // Child objects are released before the ones they came from, each one
                            // is null-checked and then set to null, so objects never obtained are
                            // skipped and nothing is released twice.
                            if (font != null) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(font); font = null;
                            }
                            if (format != null) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(format); format = null;
                            }
                            if (shading != null) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(shading); shading = null;
                            }
                            if (wordColumn != null) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(wordColumn); wordColumn = null;
                            }
                            if (wordColumns != null) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(wordColumns); wordColumns = null;
                            }
                            if (range != null) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(range); range = null;
                            }
                            if (cell != null) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(cell); cell = null;
                            }
                            if (table != null) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(table); table = null;
                            }
                            if (headerTable != null) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(headerTable); headerTable = null;
                            }
                            if (tables != null) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(tables); tables = null;
                            }
                            if (endOfDoc != null) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(endOfDoc); endOfDoc = null;
                            }
                            if (bookmarks != null) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(bookmarks); bookmarks = null;
                            }
                            if (paragraph != null) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(paragraph); paragraph = null;
                            }
                            if (paragraphs != null) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(paragraphs); paragraphs = null;
                            }
                            if (endofcontent != null) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(endofcontent); endofcontent = null;
                            }
                            if (wordTemplate != null) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(wordTemplate); wordTemplate = null;
                            }
                            // On failure the partial document is saved, marked unchanged and
                            // closed with 0 as its save-changes argument, then Word quits; errors
                            // are ignored so that the releases below still run.
                            if (wordApp != null) {
                                if (bRetry) {
                                    try {
                                        if (document != null) {
                                            document.GetType().InvokeMember("Save", System.Reflection.BindingFlags.InvokeMethod, null, document, null);
                                            document.GetType().InvokeMember("Saved", System.Reflection.BindingFlags.SetProperty, null, document, new object[] { true });
                                            document.GetType().InvokeMember("Close", System.Reflection.BindingFlags.InvokeMethod, null, document, new object[] { 0, oMissing, oMissing });
                                            System.Runtime.InteropServices.Marshal.ReleaseComObject(document); document = null;
                                        }
                                        wordApp.GetType().InvokeMember("Quit", System.Reflection.BindingFlags.InvokeMethod, null, wordApp, new object[] { 0, oMissing, oMissing });
                                    } catch { }
                                }
                                if (document != null) {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(document); document = null;
                                }
                                if (wordDocs != null) {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(wordDocs); wordDocs = null;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(wordApp); wordApp = null;
                            }
                            // Releases the document and the Documents collection in any case the
                            // block above left them, so each is released once whichever path was
                            // taken.
                            if (document != null) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(document); document = null;
                            }
                            if (wordDocs != null) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(wordDocs); wordDocs = null;
                            }
                        }
                    }
                    break;
            }
            // For an extension no case handles, this is still false with an empty errorMessage,
            // which lets callers tell an unsupported format apart from a failed write.
            return ret;

        }
    }
}
