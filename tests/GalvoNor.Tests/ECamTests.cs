/*
 * ECamDrive, a class fixture, presets E-CAM registers and an 800-entry table on one virtual drive
 * that all ECamTests share. Each test builds a new MainForm, goes online over the drive's serial
 * line in ASCII mode, opens the E-CAM tool and its capture/compare window, and then calls that
 * window's private handlers by reflection with message boxes closed automatically. Results are
 * checked in the window's boxes and grids and in the Modbus frames the drive logs. Tests that
 * change drive values restore them with SetOnDrive so the next test sees the preset. Paused stops
 * the window's poll timer and waits for its worker thread before a test uses the line itself.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BELRIVIO;
using GalvoNor;
using Xunit;

namespace GalvoNor.Tests
{
    /// <summary>
    /// A drive (SDH, on the TRC USB driver) with the E-CAM parameters PC41 = 10, PC43 = 5, PC44 = 0x10, PC47 = 20,
    /// PC49 = 7, PC50 = 0x21 (compare running), PC66 = 0 (change point mode off), and table entry
    /// i = 3i.
    /// </summary>
    public sealed class ECamDrive : IDisposable
    {
        /// <summary>
        /// Uses model "0000" rather than Drive's default "000A".
        /// </summary>
        public readonly Drive Drive = new Drive("0000", Registers().ToArray());

        /// <summary>
        /// Each line is "address=value" in hex; PC n sits at 0x0550 + 2·(n − 41), so PC47 is at
        /// 0x055C and its 0x14 is 20.
        /// </summary>
        static IEnumerable<string> Registers()
        {
            yield return "0x0550=A";
            yield return "0x0554=5";
            yield return "0x0556=10";
            yield return "0x055C=14";
            yield return "0x0560=7";
            yield return "0x0562=21";
            // Entry i at 0x12000 + 2i holds 3i. For example, entry 10 is at 0x12014 with 0x1E =
            // 30, so every table check below expects three times the entry number.
            for (int i = 0; i < 800; i++)
                yield return string.Format("0x{0:X}={1:X}", 0x12000 + 2 * i, 3 * i);
        }

        public void Dispose()
        {
            Drive.Dispose();
        }
    }

    /// <summary>
    /// The E-CAM tool opened from MainForm's menu while online over the serial line, driven
    /// through its windows' own handlers.
    /// </summary>
    public class ECamTests : IClassFixture<ECamDrive>, IDisposable
    {
        /// <summary>
        /// Lets Get, Click and Paused reach CCA's private fields and handlers by reflection.
        /// </summary>
        const BindingFlags All = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        readonly Drive drive;
        readonly MainForm main;
        readonly Form1 tool;
        /// <summary>
        /// This field is not readonly because a test that closes and reopens the capture/compare
        /// window points it at the new instance.
        /// </summary>
        CCA cca;

        public ECamTests(ECamDrive fixture)
        {
            drive = fixture.Drive;
            // Links are global, so any link an earlier test left open is closed before MainForm
            // goes online itself.
            Drive.Disconnect();
            main = new MainForm();
            main.Show();
            // English is chosen first because the tests look for English message texts.
            Dialogs.Get<ToolStripMenuItem>(main, "menuEnUS").PerformClick();
            Dialogs.Get<ToolStripComboBox>(main, "cbDevice").SelectedItem = "RS232";
            Dialogs.Get<ToolStripComboBox>(main, "cbMode").SelectedItem = "ASCII";
            Dialogs.Get<ToolStripComboBox>(main, "cbPort").Text = drive.Lines + "/serial";
            Dialogs.Get<ToolStripButton>(main, "btnOnline").PerformClick();
            // The checked button shows that the serial link opened; the menus below need the tool
            // to be online.
            Assert.True(Dialogs.Get<ToolStripButton>(main, "btnOnline").Checked);
            Dialogs.Get<ToolStripMenuItem>(main, "menuFunction").DropDownItems.Find("menuECam", false)[0].PerformClick();
            tool = main.MdiChildren.OfType<Form1>().Single();
            Item(tool, "menuCCA").PerformClick();
            cca = main.MdiChildren.OfType<CCA>().Single();
            // Lets the new windows handle pending messages before the test starts.
            Application.DoEvents();
        }

        public void Dispose()
        {
            main.Close();
            main.Dispose();
        }

        static ToolStripItem Item(Form form, string name)
        {
            return form.Controls.OfType<ToolStrip>().First().Items.Find(name, true)[0];
        }

        T Get<T>(string field)
        {
            return (T)typeof(CCA).GetField(field, All).GetValue(cca);
        }

        string Click(string handler, DialogResult answer = DialogResult.OK)
        {
            // The handler is invoked with cca as sender and empty event args, as a click would.
            // CloseMessageBox answers any box it shows with answer and returns the box's text.
            return Dialogs.CloseMessageBox(() => typeof(CCA).GetMethod(handler, All).Invoke(cca, new object[] { cca, EventArgs.Empty }), answer);
        }

        string Text(string box)
        {
            return Get<Control>(box).Text;
        }

        /// <summary>
        /// Pumps messages so that the window's timers keep firing. It gives up after 20 s without
        /// failing, and callers assert afterwards.
        /// </summary>
        static void WaitUntil(Func<bool> done)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!done() && watch.Elapsed.TotalSeconds < 20)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Writes one drive value through the tool's own link, as the drive's own work would
        /// change it.
        /// </summary>
        static void SetOnDrive(int pc, string hex)
        {
            communication link = new communication();
            string err;
            // MakeAddress turns the PC number into the hex register address, and an empty err
            // means the write succeeded.
            link.WriteBRAMEVIAData(link.MakeAddress(pc), hex, out err);
            Assert.Equal("", err);
        }

        /// <summary>
        /// Runs an action on the link while the capture/compare poll is held, so that the two
        /// do not share the line.
        /// </summary>
        void Paused(Action action)
        {
            System.Windows.Forms.Timer poll = Get<System.Windows.Forms.Timer>("timer1");
            poll.Stop();
            // A null thread means no poll read has started; otherwise the read in flight must
            // finish so that its frames do not interleave with the action's.
            WaitUntil(() => Get<Thread>("thread") == null || !Get<Thread>("thread").IsAlive);
            action();
            poll.Start();
        }

        [Fact]
        public void AddressesOfPcAndPaParameters()
        {
            communication link = new communication();
            // PC96 gives 0x0550 + 2·(96 − 41) = 0x0550 + 110 = 0x05BE.
            Assert.Equal("0550", link.MakeAddress(41));
            Assert.Equal("05be", link.MakeAddress(96));
            Assert.Equal("0356", link.MakeAddressPA(43));
        }

        [Fact]
        public void ReadingEverythingFillsTheTabsTheTableAndTheAmounts()
        {
            Assert.Contains("All data read", Dialogs.CloseMessageBox(() => Item(cca, "toolStripButton4").PerformClick()));
            // The capture and compare tabs and the array tab all show PC41, PC43, PC47 and PC49 in
            // decimal.
            Assert.Equal(new[] { "10", "5", "20", "7" }, new[] { "textBox1", "textBox3", "textBox6", "textBox8" }.Select(Text));
            Assert.Equal(new[] { "10", "5", "20", "7" }, new[] { "textBox15", "textBox16", "textBox17", "textBox18" }.Select(Text));
            // The amounts come from PC43 and PC49.
            Assert.Equal("5", Text("label25"));
            Assert.Equal("7", Text("label26"));
            Assert.Equal("10", Text("textBox4"));
            DataGridView table = Get<DataGridView>("dataGridView3");
            // Each grid row holds ten entries, so column c of row r is entry 10r + c; cell [2, 1]
            // is entry 12, and 3·12 = 36.
            Assert.Equal("36", table[2, 1].Value);
            Assert.Equal("[010]", table.Rows[1].HeaderCell.Value);
            // The start bit is set in the start parameter as read, its other bits kept.
            Assert.Equal("17", cca.SetBitData(1, 1));
            Assert.Equal("32", cca.SetBitData(2, 0));
        }

        [Fact]
        public void CaptureParametersAreReadAndWrittenOnlyOnceChangePointModeOffIsConfirmed()
        {
            Assert.Contains("Parameters read", Click("button3_Click"));
            Assert.Equal("10", Text("textBox1"));
            Get<TextBox>("textBox1").Text = "300";
            // Because PC66 is 0, writing first asks to confirm that change point mode is off.
            // Answering Cancel must send nothing, so no write of 300 = 0x012C to 0x0550 may
            // appear.
            Assert.Contains("Change point mode", Click("button4_Click", DialogResult.Cancel));
            Assert.DoesNotContain(":0110055000020401", drive.Log);
            string text = Click("button4_Click");
            Assert.Contains("Parameters written", text);
            // 300 = 0x012C is sent low word first as 012c0000 in a two-register write at 0x0550.
            Assert.Contains(":01100550000204012c0000", drive.Log);
            // PC44 goes with its start bit cleared.
            Assert.Contains(":011005560002040010", drive.Log);
            // The fixture drive is shared, so PC41 goes back to its preset 10.
            SetOnDrive(41, "A");
        }

        [Fact]
        public void CompareParametersAreReadAndTheCurrentTabIsWritten()
        {
            Assert.Contains("Parameters read", Click("button7_Click"));
            Assert.Equal("20", Text("textBox6"));
            Get<TextBox>("textBox6").Text = "30";
            // toolStripButton6 writes only the selected tab's parameters; 30 = 0x1E reaches PC47
            // at 0x055C.
            Get<TabControl>("tabControl11").SelectedIndex = 1;
            Assert.Contains("Parameters written", Dialogs.CloseMessageBox(() => Item(cca, "toolStripButton6").PerformClick()));
            Assert.Contains(":0110055C000204001e0000", drive.Log);
            SetOnDrive(47, "14");
            // PC50 is written as 0x20, the read 0x21 with its compare start bit cleared.
            Assert.Contains(":011005620002040020", drive.Log);
            Get<TabControl>("tabControl11").SelectedIndex = 3;
            Get<ComboBox>("comboBox1").SelectedItem = "PC60";
            // label28 shows the address of the parameter chosen in comboBox1; PC60 is at 0x0550 +
            // 2·19 = 0x0576, and 12 = 0x0C is written there.
            Assert.Equal("0576", Text("label28"));
            Get<TextBox>("textBox4").Text = "12";
            Dialogs.CloseMessageBox(() => Item(cca, "toolStripButton6").PerformClick());
            Assert.Contains(":01100576000204000c0000", drive.Log);
        }

        [Fact]
        public void CaptureRunsWithLiveReadoutsUntilTheDriveEndsItAndCompareStopsOnTheSecondPress()
        {
            // Capture parameters are read first, so Start writes PC44 from the values read.
            Click("button3_Click");
            Click("button1_Click");
            Assert.Equal("Stop", Text("button1"));
            // Start writes PC44 as 0x11, the read 0x10 with bit 0 set.
            Assert.Contains(":011005560002040011", drive.Log);
            // PC43 and PC42 change while the poll is held. After that, only the poll can bring
            // them into label25 and textBox2.
            Paused(() =>
            {
                SetOnDrive(43, "9");
                SetOnDrive(42, "4");
            });
            WaitUntil(() => Text("label25") == "9");
            Assert.Equal("9", Text("label25"));
            Assert.Equal("4", Text("textBox2"));
            // PC44 goes back to 0x10 with its start bit clear, which the poll takes as the drive
            // ending the capture, so button1 returns to Start.
            Paused(() => SetOnDrive(44, "10"));
            WaitUntil(() => Text("button1") == "Start");
            Assert.Equal("Start", Text("button1"));

            Paused(() =>
            {
                Click("button7_Click");
                Click("button5_Click");
            });
            Assert.Equal("Stop", Text("button5"));
            Paused(() => SetOnDrive(49, "3"));
            WaitUntil(() => Text("label26") == "3");
            Assert.Equal("3", Text("label26"));
            // A second press stops the compare; the logged frame shows PC50 written back as 0x20.
            Paused(() => Click("button5_Click"));
            Assert.Equal("Start", Text("button5"));
            Assert.Contains(":011005620002040020", drive.Log);
            // Restores the preset amounts 5 and 7.
            SetOnDrive(43, "5");
            SetOnDrive(49, "7");
        }

        [Fact]
        public void TableRangesAreReadIntoEachGridAndTheCompareGridIsWrittenBack()
        {
            // textBox1 is taken as the first entry and textBox3 as the count, so the capture grid
            // holds entries 5 to 7. Row 2 is entry 7 with 3·7 = 21, and its middle cell is the row
            // index.
            Get<TextBox>("textBox1").Text = "5";
            Get<TextBox>("textBox3").Text = "3";
            Assert.Contains("Table read", Click("button2_Click"));
            DataGridView capture = Get<DataGridView>("dataGridView1");
            Assert.Equal(new object[] { "[007]", 2, "21" }, capture.Rows[2].Cells.Cast<DataGridViewCell>().Select(c => c.Value));
            // Entries 100 and 101 fill two rows, so cell [2, 1] is entry 101 with 303.
            Get<TextBox>("textBox6").Text = "100";
            Get<TextBox>("textBox8").Text = "2";
            Click("button6_Click");
            DataGridView compare = Get<DataGridView>("dataGridView2");
            Assert.Equal(2, compare.RowCount);
            Assert.Equal("303", compare[2, 1].Value);
            compare[2, 1].Value = "1000";
            Assert.Contains("Table written", Click("button9_Click"));
            Click("button6_Click");
            Assert.Equal("1000", compare[2, 1].Value);
            // After the write and a re-read, entry 101 holds 1000 while entry 100 keeps 300.
            Assert.Equal("300", compare[2, 0].Value);
            // 0x65 = 101 and 0x12F = 303 = 3·101 are written to PC93 and PC94, so entry 101 gets
            // its preset value again.
            SetOnDrive(93, "65");
            SetOnDrive(94, "12F");
        }

        [Fact]
        public void TheWholeTableIsReadPagedEditedAndWritten()
        {
            // button12 reads the whole table and button15 turns to the next page of 100 entries,
            // where row 2 is entry 120 and cell [2, 2] is entry 122 with 366.
            Click("button12_Click");
            DataGridView table = Get<DataGridView>("dataGridView3");
            Click("button15_Click");
            Assert.Equal("Table 100-199", Text("label24"));
            Assert.Equal("[120]", table.Rows[2].HeaderCell.Value);
            Assert.Equal("366", table[2, 2].Value);
            table.CurrentCell = table[4, 0];
            table.BeginEdit(true);
            table.EditingControl.Text = "7";
            table.EndEdit();
            // An edit made through the grid's editor is marked blue, and both the value and the
            // mark survive paging away and back.
            Assert.Equal(Color.Blue, table[4, 0].Style.ForeColor);
            Click("button14_Click");
            Assert.Equal("Table 000-099", Text("label24"));
            Click("button15_Click");
            Assert.Equal("7", table[4, 0].Value);
            Assert.Equal(Color.Blue, table[4, 0].Style.ForeColor);
            Assert.Contains("Table written", Click("button13_Click"));
            Click("button12_Click");
            // The re-read confirms entry 104 now holds 7, while the last entry, 799, keeps 3·799 =
            // 2397.
            Assert.Equal("7", new ParamTable().getTableData(104));
            Assert.Equal("2397", new ParamTable().getTableData(799));
            // 0x68 = 104 and 0x138 = 312 = 3·104 restore entry 104.
            SetOnDrive(93, "68");
            SetOnDrive(94, "138");
        }

        [Fact]
        public void TheTableEditorOpensBesideTheWindowAndItsEditsReachTheDrive()
        {
            Click("button12_Click");
            // button16 opens the table editor as an MDI child of MainForm. Editing its row 5
            // changes entry 5's data and sets its changed flag.
            Click("button16_Click");
            TableEdit editor = Form1.TEditForm;
            Assert.True(editor.Visible);
            Assert.Same(main, editor.MdiParent);
            DataGridView list = (DataGridView)editor.Controls[0];
            list[0, 5].Value = "55";
            Assert.Equal("55", new ParamTable().getTableData(5));
            Assert.True(new ParamTable().getTableFlag(5));
            Click("button16_Click");
            // A second press reuses the open editor rather than making a new one.
            Assert.Same(editor, Form1.TEditForm);
            // Entry 5 is on the page the capture/compare window shows.
            Assert.Equal("55", Get<DataGridView>("dataGridView3")[5, 0].Value);
            Assert.Contains("Table written", Click("button13_Click"));
            Click("button12_Click");
            Assert.Equal("55", new ParamTable().getTableData(5));
            // Entry 5 goes back to 15 = 0xF.
            SetOnDrive(93, "5");
            SetOnDrive(94, "F");
        }

        [Fact]
        public void ArrayParametersAreWrittenAndSavedToEeprom()
        {
            string[] values = { "11", "5", "20", "7", "600", "4" };
            for (int i = 0; i < 6; i++)
                Get<TextBox>("textBox" + (15 + i)).Text = values[i];
            // Values typed in the array tab also appear in the matching capture and compare boxes.
            Assert.Equal("11", Text("textBox1"));
            Assert.Equal("7", Text("textBox8"));
            Assert.Contains("Parameters written", Click("button10_Click"));
            // 600 = 0x258 goes low word first to 0x0574.
            Assert.Contains(":0110057400020402580000", drive.Log);
            SetOnDrive(41, "A");
            Assert.Contains("EEPROM Write", Click("button11_Click"));
            // The EEPROM save is seen as a write to 0x05B4.
            Assert.Contains(":011005B4000204001E0000", drive.Log);
        }

        [Fact]
        public void NumberBoxesTakeDigitsAndSignedBoxesOneMinus()
        {
            // Runs a KeyPress handler on a new box holding text, and returns whether the handler
            // refused the key.
            Func<string, char, string, bool> handled = (handler, key, text) =>
            {
                TextBox box = new TextBox { Text = text };
                KeyPressEventArgs e = new KeyPressEventArgs(key);
                typeof(CCA).GetMethod(handler, All).Invoke(cca, new object[] { box, e });
                return e.Handled;
            };
            Assert.True(handled("textBox15_KeyPress", 'a', ""));
            Assert.True(handled("textBox15_KeyPress", '-', ""));
            Assert.False(handled("textBox15_KeyPress", '5', ""));
            // textBox7 accepts one minus and refuses a second once the text has one; backspace
            // always passes.
            Assert.False(handled("textBox7_KeyPress", '-', "12"));
            Assert.True(handled("textBox7_KeyPress", '-', "-12"));
            Assert.False(handled("textBox7_KeyPress", '\b', "-12"));
        }

        [Fact]
        public void LanguageFollowsMainFormAndTheToolsOwnMenu()
        {
            Dialogs.Get<ToolStripMenuItem>(main, "menuZhTW").PerformClick();
            // The language chosen in MainForm reaches the tool's strings and checks item 2 of the
            // tool's own menu.
            Assert.Equal("開始", Form1.LangCode.getLangData(320));
            Assert.True(((ToolStripMenuItem)((ToolStripDropDownItem)Item(tool, "menuLanguage")).DropDownItems[2]).Checked);
            ((ToolStripDropDownItem)Item(tool, "menuLanguage")).DropDownItems[1].PerformClick();
            Click("button15_Click");
            Assert.Equal("表格 100-199", Text("label24"));
            Assert.Contains("已从伺服读取参数", Click("button3_Click"));
            // Language is global, so English is restored for later tests.
            Dialogs.Get<ToolStripMenuItem>(main, "menuEnUS").PerformClick();
            Assert.Equal("Start", Form1.LangCode.getLangData(320));
        }

        [Fact]
        public void TheOpenWindowsFollowGoingOfflineAndOnlineAndOpenOnce()
        {
            // The window is opened, the tool goes offline, and CCA is closed. Both tool menus and
            // MainForm's menu then reopen windows; there is still one Form1 and one E_CAM, and
            // there is a new CCA.
            Item(tool, "menuECam").PerformClick();
            Dialogs.Get<ToolStripButton>(main, "btnOnline").PerformClick();
            cca.Close();
            Item(tool, "menuCCA").PerformClick();
            Item(tool, "menuECam").PerformClick();
            Dialogs.Get<ToolStripMenuItem>(main, "menuFunction").DropDownItems.Find("menuECam", false)[0].PerformClick();
            Assert.Same(tool, main.MdiChildren.OfType<Form1>().Single());
            Assert.Single(main.MdiChildren.OfType<E_CAM>());
            cca = main.MdiChildren.OfType<CCA>().Single();
            Dialogs.Get<ToolStripButton>(main, "btnOnline").PerformClick();
            Click("button3_Click");
            Click("button1_Click");
            Paused(() =>
            {
                SetOnDrive(43, "9");
                SetOnDrive(44, "10");
            });
            // The wait needs both conditions, because the capture may end before the poll has
            // shown the new amount.
            WaitUntil(() => Text("button1") == "Start" && Text("label25") == "9");
            Assert.Equal("Start", Text("button1"));
            Assert.Equal("9", Text("label25"));
            SetOnDrive(43, "5");
        }

        [Fact]
        public void OfflineEveryReadReportsItAndReleasesThePoll()
        {
            Dialogs.Get<ToolStripButton>(main, "btnOnline").PerformClick();
            // Offline, button3 shows no message box and writes the offline notice into textBox5
            // instead.
            Assert.Null(Click("button3_Click"));
            Assert.Equal("Offline: the servo is not connected.", Text("textBox5"));
            Assert.Contains("Offline", Click("button4_Click"));
            // The flag being false shows that the failed read did not leave the poll stopped.
            Assert.False(GlobalVariable.IsStopTickEvent);
        }

        [Fact]
        public void ConnectingReadsThroughTheUsbDriverOfTheModel()
        {
            // menuConnect moves to the USB driver for the model. The "trc <<" entry shows PC41's
            // two registers at 0x0550 read over the TRC line.
            Item(tool, "menuConnect").PerformClick();
            Assert.Equal(Communication.Device.USB, GlobalVariable.CurrentCommunicationDevice);
            Assert.Contains("Parameters read", Click("button3_Click"));
            Assert.Equal("10", Text("textBox1"));
            Assert.Contains("trc << :000305500002", drive.Log);
            Drive.Disconnect();
            // The serial device is set again so that later tests start from RS232.
            GlobalVariable.CurrentCommunicationDevice = Communication.Device.RS232;
        }

        [Fact]
        public void TheCamCurveIsDrawnFromTheTableAndFollowsItsEdits()
        {
            Type type = typeof(MainForm).Assembly.GetType("BELRIVIO.camProfile");
            // camProfile is looked up by name and created with nonpublic constructors allowed;
            // getCamProfile returns the curve at a fraction x from 0 to 1.
            object profile = Activator.CreateInstance(type, true);
            Func<double, double> at = x => (double)type.GetMethod("getCamProfile").Invoke(profile, new object[] { x });
            Item(tool, "menuECam").PerformClick();
            Click("button16_Click");
            DataGridView list = (DataGridView)Form1.TEditForm.Controls[0];
            // The eleven points lie at x = i/10. Edits reach the curve through the editor, so the
            // test waits until point 3 shows 900.
            int[] hump = { 0, 100, 400, 900, 1600, 2500, 1600, 900, 400, 100, 0 };
            for (int i = 0; i <= 10; i++)
                list[0, i].Value = hump[i].ToString();
            WaitUntil(() => at(0.3) == 900.0);
            Assert.Equal(2500.0, at(0.5), 6);
            // Between points 4 and 5, the curve stays between their values.
            Assert.InRange(at(0.45), 1600.0, 2500.0);
            list[0, 5].Value = "2000";
            WaitUntil(() => at(0.5) == 2000.0);
            Assert.Equal(2000.0, at(0.5), 6);
        }

        [Fact]
        public void TheCamCurvePassesThroughItsPointsAndIsStraightOnAStraightLine()
        {
            Type type = typeof(MainForm).Assembly.GetType("BELRIVIO.camProfile");
            object profile = Activator.CreateInstance(type, true);
            Func<double, double> at = x => (double)type.GetMethod("getCamProfile").Invoke(profile, new object[] { x });
            // createTest loads fixed points, and the curve must pass through each of them at i/10.
            type.GetMethod("createTest").Invoke(profile, null);
            double[] points = { 400.0, 450.0, 600.0, 900.0, 500.0, 750.0, 600.0, 600.0, 800.0, 1000.0, 800.0 };
            for (int i = 0; i <= 10; i++)
                Assert.Equal(points[i], at(i / 10.0), 6);
            Assert.InRange(at(0.35), 500.0, 900.0);
            // The five points 0, 100, 200, 300 and 400 are sent through createCamProfile. Each
            // call returns the next seq to pass in, and -1 ends the loop.
            double[] line = Enumerable.Range(0, 5).Select(i => 100.0 * i).ToArray();
            MethodInfo create = type.GetMethod("createCamProfile");
            int seq = 0;
            do
                seq = (int)create.Invoke(profile, new object[] { seq, 5, line, 0 });
            while (seq != -1);
            // Points spaced 0.25 apart on a straight line give 400x: at 0.125 that is 50, and at
            // 0.84375 it is 300 + 0.375·100 = 337.5.
            Assert.Equal(50.0, at(0.125), 6);
            Assert.Equal(337.5, at(0.84375), 6);
        }
    }
}
