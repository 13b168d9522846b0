/*
 * Drives the parameter list window through its private handlers while a Drive fixture answers over
 * Modbus ASCII. Each test builds a fresh window, seeds drive registers with
 * Communication.WriteParameter, invokes a handler, waits for the transfer that a timer carries
 * out, and then checks the window's values, changed flags and the drive's registers. The
 * constructor sets the static settings and globals that the window reads when it opens. The Drive
 * fixture is shared by the whole class, so a register written in one test keeps its value in later
 * tests unless that test restores it. ParameterListModelTests instead opens a separate Drive for
 * each model it checks.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GalvoNor;
using GalvoNor.Dialog;
using GalvoNor.PameForm;
using SDAControl;
using Xunit;

namespace GalvoNor.Tests
{
    /// <summary>
    /// The parameter list window against the stand-in drive (model 000A, SDP_E2, over Modbus
    /// ASCII), driven through its own handlers.
    /// </summary>
    public class ParameterListFormTests : IClassFixture<Drive>, IDisposable
    {
        /// <summary>
        /// Shared by every test in the class, so register values carry over from one test to the
        /// next.
        /// </summary>
        readonly Drive drive;
        readonly ParameterList list;

        public ParameterListFormTests(Drive drive)
        {
            this.drive = drive;
            // The connection and globals are set before the window is built because the window
            // reads them as it opens.
            drive.Connect("ascii");
            Properties.Settings.Default.Online = true;
            GlobalVariable.CurrentLanguage = "zh-TW";
            // The model is deliberately set to SDH here; the first test checks that opening the
            // window replaces it with SDP_E2, the model the drive reports.
            GlobalVariable.ServoType = ServoTypes.SDH;
            // Each test gets its own window, and Dispose closes it again.
            list = new ParameterList();
        }

        public void Dispose()
        {
            list.Dispose();
        }

        /// <summary>
        /// A refused write fails the test and shows the returned error text; with hex set, the
        /// value is sent as hex digits (for example "0102").
        /// </summary>
        static void Write(int group, int command, int words, string value, bool hex = false)
        {
            string errMsg;
            Assert.True(Communication.WriteParameter(group, command, words, value, hex, false, out errMsg), errMsg);
        }

        static string Read(int group, int command, int words)
        {
            string errMsg;
            // 4 * words is the reply width the tests compare against, four hex digits per word:
            // one word gives "0102", two words give "FFFEEE90".
            return Communication.ReadParameter(group, command, words, 4 * words, false, false, out errMsg);
        }

        void ReadAll()
        {
            // The click only starts Read All; the values arrive while WaitForTransfer pumps the
            // timer that carries out the transfer.
            list.Click("btnReadAllParameter_Click");
            list.WaitForTransfer();
        }

        [Fact]
        public void OpensWithTheDrivesModelAndSeriesAndShowsEachGroup()
        {
            Assert.Equal(ServoTypes.SDP_E2, GlobalVariable.ServoType);
            Assert.Equal("SDP_E2", Properties.Settings.Default.CurrentServoSeries);
            ComboBox groups = list.Get<ComboBox>("cbGroup");
            // Nineteen groups are offered before any read; the Read All test sees the list grow to
            // 21.
            Assert.Equal(19, groups.Items.Count);
            ExcelTable table = list.Get<ExcelTable>("excelTable1");
            for (int i = 0; i < groups.Items.Count; i++)
            {
                list.SelectGroup(i);
                Assert.True(table.Items.Count > 0, groups.Items[i].ToString());
            }
            // Group 6 is the PL group, and its first row is PL-01.
            list.SelectGroup(6);
            Assert.Equal("PL-01", table.Items[0].Text);
            // The speed-mode view follows the seven groups and lists parameters of several.
            list.SelectGroup(7);
            Assert.Equal(new[] { "PA-01", "PA-05", "PA-14", "PB-18" }, Enumerable.Range(0, 4).Select(i => table.Items[i].Text));
        }

        [Fact]
        public void EditingInPlaceRefusesBadValuesAndMarksAGoodOneChanged()
        {
            // A new file loads a full default set, so the edits below have a row to land on.
            list.Click("tbNewParameterFile_Click");
            list.Edit(0, 1, "40000");
            // CloseMessageBox dismisses the box the validation raises and returns its text; each
            // bad value must produce its own message.
            Assert.Contains(GlobalVariable.MessageString[18], Dialogs.CloseMessageBox(() => list.Call("ValidateSettingValue")));
            list.Edit(0, 0, "12");
            Assert.Contains(GlobalVariable.MessageString[19], Dialogs.CloseMessageBox(() => list.Call("ValidateSettingValue")));
            list.Edit(0, 41, "E8");
            Assert.Contains(GlobalVariable.MessageString[93], Dialogs.CloseMessageBox(() => list.Call("ValidateSettingValue")));

            list.Edit(0, 1, "123");
            // An accepted value returns true, is stored in settingValues, sets the row's changed
            // flag and turns column 5 of that row red.
            Assert.True((bool)list.Call("ValidateSettingValue"));
            Assert.Equal("123", list.Values[0][1]);
            Assert.True(list.Changed(0, 1));
            Assert.Equal(System.Drawing.Color.Red, list.Get<ExcelTable>("excelTable1").Items[1].SubItems[5].ForeColor);
        }

        [Fact]
        public void ReadAllTakesSignedThirtyTwoBitAndHexValuesAndUnlocksHiddenGroups()
        {
            // Group-0 entry n sits at command 2n of group 0x03: 0x0A holds entry 5, 0x00 entry 0,
            // 0x02 entry 1, and 0x52 (82) entry 41.
            Write(0x03, 0x0A, 2, "-100000");
            Write(0x03, 0x00, 1, "0102", true);
            Write(0x03, 0x02, 1, "7");
            Write(0x03, 0x52, 2, "000000E8", true);
            ReadAll();
            Assert.Equal("-100000", list.Values[0][5]);
            Assert.Equal("0102", list.Values[0][0]);
            Assert.Equal("7", list.Values[0][1]);
            Assert.Equal("000000E8", list.Values[0][41]);
            // After Read All there are 21 groups, two more than the 19 the window opened with.
            Assert.Equal(21, list.Get<ComboBox>("cbGroup").Items.Count);
            Assert.True(list.Get<ToolStripButton>("tbSaveParameterFile").Enabled);
            // The shared drive keeps 0x52 at E8 unless it is restored here for the later tests.
            Write(0x03, 0x52, 2, "00000000", true);
        }

        [Fact]
        public void WritingOneParameterSendsItUnlessTheServoIsOnForIt()
        {
            Write(0x03, 0x00, 1, "0102", true);
            ReadAll();
            // Entry 5 is a 32-bit signed value: -70000 is 0xFFFEEE90 in two's complement, and the
            // next assertion reads it back in that form.
            list.Edit(0, 5, "-70000");
            list.Click("btnWriteSingleParameter_Click");
            Assert.Equal("FFFEEE90", Read(0x03, 0x0A, 2));
            // The low word goes to the parameter's address, the high word after it.
            Assert.Contains("030A000204EE90FFFE", drive.Log);
            // A successful single write clears the row's changed flag.
            Assert.False(list.Changed(0, 5));

            // PA-01 may be written only while the servo is off (register 0x0200 is 0).
            Write(0x02, 0x00, 1, "1");
            list.Edit(0, 0, "0005");
            // With register 0x0200 set to 1, the write is refused with message 85 and nothing is
            // sent.
            Assert.Contains(GlobalVariable.MessageString[85], Dialogs.CloseMessageBox(() => list.Click("btnWriteSingleParameter_Click")));
            // The servo is switched back off so later tests on the shared drive can write.
            Write(0x02, 0x00, 1, "0");
            // After the refusal both the list and the drive still hold the value that was there
            // before.
            Assert.Equal("0102", list.Values[0][0]);
            Assert.Equal("0102", Read(0x03, 0x00, 1));
        }

        [Fact]
        public void WritingChangedOrAllParametersGoesThroughTheDialog()
        {
            ReadAll();
            list.Edit(0, 2, "77");
            Assert.True((bool)list.Call("ValidateSettingValue"));
            // Answer runs the click and handles the dialog once it is shown; with the default
            // choice only changed entries are written, so 77 reaches 0x03/0x04 as 0x004D.
            Dialogs.Answer<WriteParameterDlg>(() => list.Click("btnWriteParameters_Click"), d => d.DialogResult = DialogResult.OK);
            list.WaitForTransfer();
            Assert.Equal("004D", Read(0x03, 0x04, 1));
            Assert.False(list.Changed(0, 2));

            // Assigning to the array directly sets no changed flag, so this value can only reach
            // the drive through the rbSecond choice of the dialog, which writes it as 12 = 0x000C.
            list.Values[6][4] = "12";
            Dialogs.Answer<WriteParameterDlg>(() => list.Click("btnWriteParameters_Click"), d =>
            {
                Dialogs.Get<RadioButton>(d, "rbSecond").Checked = true;
                d.DialogResult = DialogResult.OK;
            });
            list.WaitForTransfer();
            Assert.Equal("000C", Read(0x0E, 0x06, 1));
        }

        [Fact]
        public void RestoringFactoryDefaultsWritesThemAndMarksTheSetValuesThatDiffer()
        {
            ReadAll();
            list.Edit(0, 2, "55");
            Assert.True((bool)list.Call("ValidateSettingValue"));
            // The confirmation is answered OK; the completion message (28) appears later, while
            // the transfer runs.
            Dialogs.CloseMessageBox(() => list.Click("btnRefreshInitialValue_Click"), DialogResult.OK);
            Assert.Contains(GlobalVariable.MessageString[28], Dialogs.CloseMessageBox(() => list.WaitForTransfer()));
            Assert.Equal("0000", Read(0x03, 0x04, 1));
            // The set value 55 differs from the default now on the drive, so entry 2 is flagged;
            // entry 3 matches the default and is not.
            Assert.True(list.Changed(0, 2));
            Assert.False(list.Changed(0, 3));
        }

        [Fact]
        public void ComparingListsTheDifferencesFromTheDefaultsAndFromTheDrive()
        {
            list.Click("tbNewParameterFile_Click");
            list.Edit(0, 2, "5");
            Assert.True((bool)list.Call("ValidateSettingValue"));
            TextBox messages = list.Get<TextBox>("tbCompareMessage");
            // The default choice compares the set with the defaults; the listing includes each
            // differing entry with its value on the left of "<==>".
            Dialogs.Answer<CompareParameterDlg>(() => list.Click("tbCompareParameter_Click"), d => d.DialogResult = DialogResult.OK);
            Assert.Contains("PA-03:", messages.Text);
            Assert.Contains("5 <==>", messages.Text);

            Write(0x03, 0x04, 1, "9");
            // rbSecond compares the set with the drive, which is read first; only PA-03 differs (5
            // in the set, 9 on the drive), and the columns are padded to a fixed width.
            Dialogs.Answer<CompareParameterDlg>(() => list.Click("tbCompareParameter_Click"), d =>
            {
                Dialogs.Get<RadioButton>(d, "rbSecond").Checked = true;
                d.DialogResult = DialogResult.OK;
            });
            list.WaitForTransfer();
            Assert.Contains("PA-03:         5 <==>          9", messages.Text);
            Assert.DoesNotContain("PA-04:", messages.Text);
        }

        [Fact]
        public void ParameterFilesRoundTripInEachFormatAndAnotherModelsFileIsRefused()
        {
            // A unique temporary folder keeps runs apart; it is removed at the end of the test.
            string folder = Path.Combine(Path.GetTempPath(), "par-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            list.Click("tbNewParameterFile_Click");
            list.Values[0][5] = "-123456";
            list.Values[0][0] = "00AB";
            list.Values[6][0] = "42";
            object[] args;
            foreach (string name in new[] { "new.par", "new.txt" })
            {
                // Reflection writes the out message back into args[2], which the assertion then
                // shows if the file is missing.
                args = new object[] { Path.Combine(folder, name), list.Values, null };
                Dialogs.CloseMessageBox(() => list.Call("SaveParameterFileNewFmt", args));
                Assert.True(File.Exists(Path.Combine(folder, name)), name + ": " + args[2]);
            }
            // An old-format file names the model and its version in the first string, then gives
            // each group's count and values.
            using (BinaryWriter old = new BinaryWriter(File.Create(Path.Combine(folder, "old.par"))))
            {
                old.Write("Synorel Driver SDP_E2 3.3.2");
                old.Write("");
                // The old format holds as many groups as ParameterNumbers has entries, each
                // written as a count followed by its strings.
                foreach (string[] group in list.Values.Take(list.Get<int[]>("ParameterNumbers").Length))
                {
                    old.Write(group.Length);
                    foreach (string value in group)
                        old.Write(value);
                }
            }
            Assert.True((bool)list.Call("IsOldParFmt", Path.Combine(folder, "old.par")));
            Assert.False((bool)list.Call("IsOldParFmt", Path.Combine(folder, "new.par")));

            foreach (string name in new[] { "new.par", "new.txt", "old.par" })
            {
                // A set is loaded, so New asks whether to save it first.
                Dialogs.CloseMessageBox(() => list.Click("tbNewParameterFile_Click"), DialogResult.No);
                // New resets every value to "0", so the values checked after opening can only have
                // come from the file.
                Assert.Equal("0", list.Values[0][5]);
                args = new object[] { Path.Combine(folder, name), null };
                // Old-format files go to OpenParameterFile and the others to
                // OpenParameterFileNewFmt; args[1] receives the error text, and
                // UpdateParameterContent(true) then brings the loaded values into the list.
                bool read = (bool)list.Call(name == "old.par" ? "OpenParameterFile" : "OpenParameterFileNewFmt", args);
                Assert.True(read, name + ": " + args[1]);
                list.Call("UpdateParameterContent", true);
                Assert.Equal(new[] { "-123456", "00AB", "42" }, new[] { list.Values[0][5], list.Values[0][0], list.Values[6][0] });
            }

            // An SDH file older than 3.3.2 holds no counts; reading it leaves the model as it was.
            using (BinaryWriter old = new BinaryWriter(File.Create(Path.Combine(folder, "sdh-old.par"))))
            {
                old.Write("Synorel Driver SDH 3.3.0");
                old.Write("");
                // Every group's values are written as one flat run of strings, with no counts in
                // between.
                foreach (string value in list.Values.SelectMany(group => group))
                    old.Write(value);
            }
            ServoTypes model = GlobalVariable.ServoType;
            // Only the model is checked; the return value of this open is not asserted.
            list.Call("OpenParameterFile", new object[] { Path.Combine(folder, "sdh-old.par"), null });
            Assert.Equal(model, GlobalVariable.ServoType);

            // Excel files go through Excel's COM server, which Mono lacks: the reader reports it.
            File.WriteAllText(Path.Combine(folder, "sheet.xls"), "");
            args = new object[] { Path.Combine(folder, "sheet.xls"), null };
            // The empty .xls file fails to open, and the exception text appears in
            // tbOpenFileMessage.
            Assert.False((bool)list.Call("OpenParameterFileNewFmt", args));
            Assert.Contains("發生例外", list.Get<TextBox>("tbOpenFileMessage").Text);

            // A file saved under another series is refused when it is opened again, and the error
            // text names that series' suffix.
            Properties.Settings.Default.CurrentServoSeries = "SDH-010A2";
            args = new object[] { Path.Combine(folder, "sdh.par"), list.Values, null };
            Dialogs.CloseMessageBox(() => list.Call("SaveParameterFileNewFmt", args));
            args = new object[] { Path.Combine(folder, "sdh.par"), null };
            Assert.False((bool)list.Call("OpenParameterFileNewFmt", args));
            Assert.Contains("-010A2", (string)args[1]);
            // The folder is deleted only when every assertion above has passed.
            Directory.Delete(folder, true);
        }

        [Fact]
        public void DoubleClickingAValueOpensItsHelperAndTheHelpPaneShowsForHexValues()
        {
            list.Click("tbNewParameterFile_Click");
            TextBox editor = list.Edit(0, 1, "5");
            // The double-click opens the helper form for the row (index 1 is PA02); the value
            // accepted there is copied back into the editor.
            Dialogs.Answer<GalvoNorPameForm>(() => list.Call("settingValueTextBox_DoubleClick", editor, EventArgs.Empty), f =>
            {
                Assert.Equal("PA02", f.PameName);
                f.PameValue = "9";
                f.DialogResult = DialogResult.OK;
            });
            Assert.Equal("9", editor.Text);

            // With the small-helper box checked, editing entry 0 (a hex value) shows the help pane
            // with the list of mode options.
            list.Get<CheckBox>("ckSmallHelper").Checked = true;
            list.Edit(0, 0, "0000");
            MessagePanel helper = list.Get<MessagePanel>("smallHelper");
            Assert.True(helper.Visible);
            Assert.Contains("0:位置模式", helper.Message);
        }

        [Fact]
        public void PrintPreviewDrawsAllOrTheChangedParameters()
        {
            list.Click("tbNewParameterFile_Click");
            foreach (string handler in new[] { "tbPreviewPrintAllParameter_Click", "tbPreviewPrintDifferentParameter_Click" })
            {
                // The preview draws its pages once it is shown; it is closed after that.
                Dialogs.Answer<PrintPreviewDialog>(() => list.Click(handler), d =>
                {
                    Stopwatch watch = Stopwatch.StartNew();
                    // The loop pumps messages until a second page has been drawn or five seconds
                    // have passed, whichever comes first.
                    while (list.Get<int>("currentPrintPageNumber") < 2 && watch.ElapsedMilliseconds < 5000)
                        Application.DoEvents();
                    d.Close();
                });
                Assert.True(list.Get<int>("currentPrintPageNumber") > 1, handler);
            }
        }

        [Fact]
        public void LanguageOnlineAndBusyChangesReachTheWindowAndCloseEndsIt()
        {
            // The language is a static setting, so it is switched back to zh-TW below, before the
            // rest of the test and the later tests use it.
            GlobalVariable.CurrentLanguage = "en-US";
            ((IFunctionForm)list.Form).LanguageChanged(PublicMethod.GetLanguageFilePath());
            Assert.Equal("Parameter List", list.Form.Text);
            Assert.Equal("Parameter", list.Get<ExcelTable>("excelTable1").Columns[0].Text);
            Assert.Equal("PA: Basic settings", list.Get<ComboBox>("cbGroup").Items[0]);
            Assert.Equal("Control mode", list.Get<ExcelTable>("excelTable1").Items[0].SubItems[1].Text);
            GlobalVariable.CurrentLanguage = "zh-TW";

            Button read = list.Get<Button>("btnReadAllParameter");
            ((IFunctionForm)list.Form).OnlineModeChanged(false);
            Assert.False(read.Enabled);
            ((IFunctionForm)list.Form).OnlineModeChanged(true);
            Assert.True(read.Enabled);
            // A busy flag on the main form disables the transfer and file buttons, and clearing it
            // enables them again.
            list.Main.ContinuingCommunicationFlag = true;
            Assert.False(read.Enabled);
            Assert.False(list.Get<ToolStripButton>("tbOpenParameterFile").Enabled);
            list.Main.ContinuingCommunicationFlag = false;
            Assert.True(list.Get<ToolStripButton>("tbOpenParameterFile").Enabled);

            // The close handler disposes the form; the Dispose of the test then has nothing left
            // to close.
            list.Click("btnClose_Click");
            Assert.True(list.Form.IsDisposed);
        }
    }
}

namespace GalvoNor.Tests
{
    /// <summary>
    /// Unlike the class above, each case here opens its own Drive, so every model starts from a
    /// fresh drive.
    /// </summary>
    public class ParameterListModelTests
    {
        /// <summary>
        /// For each model the drive reports: the window opens with the model's groups, every group
        /// lists parameters, Read All takes the drive's values, and a saved set opens again.
        /// </summary>
        [Theory]
        [InlineData("0000", 18)]
        [InlineData("0001", 13)]
        [InlineData("0002", 13)]
        [InlineData("0004", 15)]
        [InlineData("0005", 18)]
        [InlineData("0006", 15)]
        [InlineData("0007", 19)]
        [InlineData("0008", 19)]
        [InlineData("0009", 19)]
        [InlineData("000A", 19)]
        [InlineData("000B", 19)]
        [InlineData("000C", 19)]
        [InlineData("000D", 19)]
        public void EachModelOpensReadsSavesAndOpensItsSet(string model, int groups)
        {
            using (Drive drive = new Drive(model))
            {
                drive.Connect("ascii");
                Properties.Settings.Default.Online = true;
                GlobalVariable.CurrentLanguage = "zh-TW";
                // The model is set from the code the drive reports before the window opens, and
                // the window must keep it.
                GlobalVariable.ServoType = GlobalVariable.GetServoType(model);
                ParameterList list = null;
                // SDA and SDB drives are told to use their own program; the list goes on with them.
                string warning = Dialogs.CloseMessageBox(() => list = new ParameterList());
                Assert.Equal(model == "0001" || model == "0002", warning != null);
                using (list)
                {
                    Assert.Equal(GlobalVariable.GetServoType(model), GlobalVariable.ServoType);
                    ComboBox combo = list.Get<ComboBox>("cbGroup");
                    Assert.Equal(groups, combo.Items.Count);
                    for (int i = 0; i < groups; i++)
                    {
                        list.SelectGroup(i);
                        Assert.True(list.Get<ExcelTable>("excelTable1").Items.Count > 0, combo.Items[i].ToString());
                    }
                    string errMsg;
                    // 321 goes to command 0x02 of group 0x03, which is entry 1 of group 0.
                    Assert.True(Communication.WriteParameter(0x03, 0x02, 1, "321", false, false, out errMsg), errMsg);
                    // Read All must complete without raising any message box, for every model.
                    Assert.Null(Dialogs.CloseMessageBox(() =>
                    {
                        list.Click("btnReadAllParameter_Click");
                        list.WaitForTransfer();
                    }));
                    Assert.Equal("321", list.Values[0][1]);

                    string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".par");
                    object[] args = { file, list.Values, null };
                    Dialogs.CloseMessageBox(() => list.Call("SaveParameterFileNewFmt", args));
                    // The No answer discards the current set, so the value checked next can only
                    // come from the saved file.
                    Dialogs.CloseMessageBox(() => list.Click("tbNewParameterFile_Click"), DialogResult.No);
                    args = new object[] { file, null };
                    Assert.True((bool)list.Call("OpenParameterFileNewFmt", args), (string)args[1]);
                    list.Call("UpdateParameterContent", true);
                    Assert.Equal("321", list.Values[0][1]);
                    File.Delete(file);
                }
            }
        }
    }
}
