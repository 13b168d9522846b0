/*
 * ErrorMapDrive presets the drive's pulse size, and ErrorMapTests opens the error map window
 * against that drive. Each test first connects over ASCII serial and sets the Online setting,
 * language and servo type that the window reads. Tests fill the window as a user would: Enter
 * types into a box and presses Return, and grid cells are edited directly. They then send the
 * table to flash and read it back in a new window, save and reopen files, or write ROM. Checks use
 * the grid columns and the Modbus frames in the drive log.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using GalvoNor;
using Xunit;

namespace GalvoNor.Tests
{
    /// <summary>
    /// A drive whose PL-05 (0x0E08, low word first) is 20000: one pulse is 20 µm.
    /// </summary>
    public sealed class ErrorMapDrive : IDisposable
    {
        /// <summary>
        /// 0x4E20 = 20000 goes in the low word at 0x0E08, and the high word at 0x0E09 is 0.
        /// </summary>
        public readonly Drive Drive = new Drive("0000", "0x0E08=4E20", "0x0E09=0");

        public void Dispose()
        {
            Drive.Dispose();
        }
    }

    /// <summary>
    /// The error map window against the stand-in drive, driven through its own handlers.
    /// </summary>
    public class ErrorMapTests : IClassFixture<ErrorMapDrive>
    {
        readonly Drive drive;

        public ErrorMapTests(ErrorMapDrive fixture)
        {
            drive = fixture.Drive;
            // Connect closes any earlier link first, so every test starts on the ASCII serial link
            // whatever the last test used.
            drive.Connect("ascii");
            Properties.Settings.Default.Online = true;
            GlobalVariable.CurrentLanguage = "zh-TW";
            GlobalVariable.ServoType = ServoTypes.SDA;
        }

        /// <summary>
        /// Types the text and then fires the box's KeyDown with Return, the way the window takes a
        /// value.
        /// </summary>
        static void Enter(Window map, string box, string text)
        {
            map.Get<TextBox>(box).Text = text;
            string handler = box == "textBox1" ? "textBox1_KeyDown" : box + "_KeyDown";
            map.Call(handler, map.Form, new KeyEventArgs(Keys.Return));
        }

        static double[] Column(Window map, int column)
        {
            return map.Get<DataGridView>("dataGridView1").Rows.Cast<DataGridViewRow>()
                .Select(row => double.Parse(row.Cells[column].Value.ToString())).ToArray();
        }

        /// <summary>
        /// Makes a table of the given size (start 10 mm, interval 0.5 mm), errors in whole pulses,
        /// sends it to flash, and reads it back in a newly opened window.
        /// </summary>
        double[] RoundTrip(int rows, out Window back)
        {
            // Errors are multiples of 20 from −500 (i = 0) to 480 (i = 49), so each is a whole
            // number of 20 µm pulses and comes back exactly.
            double[] errors = Enumerable.Range(0, rows).Select(i => 20.0 * (i % 50 - 25)).ToArray();
            using (Window map = new Window("ErrorMapForm"))
            {
                // The window reads PL05 from the drive when it opens.
                Assert.Equal(20000, map.Get<int>("PL05"));
                Enter(map, "tB_interval", "0.5");
                Enter(map, "tB_tolpoints", rows.ToString());
                Enter(map, "textBox1", "10");
                DataGridView grid = map.Get<DataGridView>("dataGridView1");
                Assert.Equal(rows, grid.RowCount);
                // Positions run from the start in steps of the interval, so 21 rows end at 10 +
                // 0.5·20 = 20.
                Assert.Equal(10 + 0.5 * (rows - 1), Column(map, 0).Last());
                for (int i = 0; i < rows; i++)
                    grid.Rows[i].Cells[1].Value = errors[i].ToString();
                map.Click("sendTabelToFlashMenuItem_Click");
            }
            // The sending window is already disposed; a fresh window reads flash, and the caller
            // disposes it.
            back = new Window("ErrorMapForm");
            back.Click("getTableFromFlashMenuItem_Click");
            return errors;
        }

        [Fact]
        public void ATableOfMillimetresGoesToFlashInPulsesAndComesBackAndTestReadShowsItsHeader()
        {
            Window back;
            double[] errors = RoundTrip(21, out back);
            using (back)
            {
                Assert.Equal(errors, Column(back, 1));
                Assert.Equal(Enumerable.Range(0, 21).Select(i => 10 + 0.5 * i), Column(back, 0));
                Assert.Equal("21", back.Get<TextBox>("tB_tolpoints").Text);
                // 10 mm and 0.5 mm at 20 µm a pulse: 500 and 25 pulses, then 21 points.
                back.Get<TextBox>("tB_testAddress").Text = "2000";
                back.Click("btn_testRead_Click");
                Assert.Equal("000001F40000001900000015", back.Get<RichTextBox>("rB_testDATA").Text);
            }
            // The same twelve bytes appear in the log as a write of six registers starting at
            // 0x2000.
            Assert.Contains("serial << :0110200000060C000001f400000019000000159A", drive.Log);
        }

        [Fact]
        public void ATableOfMoreThan1000RowsGoesInBlocksOf1000()
        {
            Window back;
            double[] errors = RoundTrip(1500, out back);
            using (back)
                Assert.Equal(errors, Column(back, 1));
            // The first block starts at 0x2006, right after the six-register header, with 0x03E8 =
            // 1000 in its count. The second starts 0x3E8 further on, at 0x23EE, with 0x01F4 = 500
            // for the rest of the 1500 rows.
            Assert.Contains("serial << :0110200603E8D0", drive.Log);
            Assert.Contains("serial << :011023EE01F4E8", drive.Log);
        }

        [Theory]
        [InlineData("rtu", 1500)]
        [InlineData("lrap", 1500)]
        [InlineData("si", 300)]
        public void TablesRoundTripOverEachLink(string link, int rows)
        {
            // rtu stays on the serial line, while lrap and si use their USB drivers. The finally
            // block returns to ASCII serial even when the round trip fails.
            drive.Connect(link);
            try
            {
                Window back;
                double[] errors = RoundTrip(rows, out back);
                using (back)
                    Assert.Equal(errors, Column(back, 1));
            }
            finally
            {
                drive.Connect("ascii");
            }
        }

        /// <summary>
        /// Chooses path in the file dialog of a File menu item; Mono's dialog first reports that
        /// its default folder, the desktop, is missing on a machine without one.
        /// </summary>
        static void FileMenu(Window map, string handler, string path)
        {
            // ChooseFile answers the file dialog with path, and the OK answer closes the
            // missing-folder message.
            Dialogs.CloseMessageBox(() => OscilloscopeTests.ChooseFile(path, () => map.Click(handler)), DialogResult.OK);
        }

        [Fact]
        public void ATableSavedToAFileClearedAndOpenedBackIsTheSame()
        {
            string path = Path.Combine(Path.GetTempPath(), "map-" + Guid.NewGuid().ToString("N") + ".txt");
            using (Window map = new Window("ErrorMapForm"))
            {
                Enter(map, "tB_interval", "0.5");
                Enter(map, "tB_tolpoints", "15");
                Enter(map, "textBox1", "10");
                DataGridView grid = map.Get<DataGridView>("dataGridView1");
                for (int i = 0; i < 15; i++)
                    grid.Rows[i].Cells[1].Value = (7.5 * i - 40).ToString();
                double[] positions = Column(map, 0), errors = Column(map, 1);
                // A value still being typed in a cell is saved too.
                grid.CurrentCell = grid.Rows[3].Cells[1];
                grid.BeginEdit(true);
                grid.EditingControl.Text = "99";
                // The expected error for row 3 follows the text still being typed.
                errors[3] = 99;
                FileMenu(map, "saveToolStripMenuItem_Click", path);

                // Interval, point count, start and every error are changed, so opening the file
                // must restore all three boxes and both columns.
                Enter(map, "tB_interval", "100");
                Enter(map, "tB_tolpoints", "40");
                Enter(map, "textBox1", "0");
                foreach (DataGridViewRow row in grid.Rows)
                    row.Cells[1].Value = "0";
                FileMenu(map, "openToolStripMenuItem_Click", path);
                Assert.Equal(positions, Column(map, 0));
                Assert.Equal(errors, Column(map, 1));
                Assert.Equal(new[] { "10", "0.5", "15" }, new[] { "textBox1", "tB_interval", "tB_tolpoints" }.Select(b => map.Get<TextBox>(b).Text));
            }
            File.Delete(path);
        }

        [Fact]
        public void DecimalsTypedIntoRowsTheWindowMadeStay()
        {
            using (Window map = new Window("ErrorMapForm"))
            {
                DataGridView grid = map.Get<DataGridView>("dataGridView1");
                // Rethrowing DataError makes a value the grid cannot take fail the test instead of
                // being shown or dropped by the grid.
                grid.DataError += (s, e) => { throw e.Exception; };
                // Row 1 is made at opening, row 11 by Total points + Enter.
                Enter(map, "tB_tolpoints", "12");
                foreach (int row in new[] { 1, 11 })
                {
                    grid.CurrentCell = grid.Rows[row].Cells[1];
                    grid.BeginEdit(true);
                    grid.EditingControl.Text = row == 1 ? "1.5" : "-12.5";
                    // EndEdit returns true only when the grid commits the typed value.
                    Assert.True(grid.EndEdit());
                }
                Assert.Equal(1.5, Column(map, 1)[1]);
                Assert.Equal(-12.5, Column(map, 1)[11]);
            }
        }

        [Fact]
        public void AnErrorClearedInTheGridIsSentAsZero()
        {
            using (Window map = new Window("ErrorMapForm"))
            {
                DataGridView grid = map.Get<DataGridView>("dataGridView1");
                grid.Rows[0].Cells[1].Value = "40";
                grid.CurrentCell = grid.Rows[0].Cells[1];
                grid.BeginEdit(true);
                grid.EditingControl.Text = "";
                grid.EndEdit();
                map.Click("sendTabelToFlashMenuItem_Click");
            }
            // The first data word of the block at 0x2006 is 0000, the cleared cell.
            Assert.Contains("serial << :01102006000B160000", drive.Log);
        }

        [Fact]
        public void WritingRomWaitsForTheDriveAndReportsSuccess()
        {
            using (Window map = new Window("ErrorMapForm"))
            {
                System.Windows.Forms.Timer poll = map.Get<System.Windows.Forms.Timer>("timer1");
                string text = Dialogs.CloseMessageBox(() =>
                {
                    map.Click("button1_Click");
                    Stopwatch watch = Stopwatch.StartNew();
                    // timer1 polls the drive after button1. The loop runs inside CloseMessageBox
                    // until the timer stops or 10 s pass, so the success box is answered.
                    while (poll.Enabled && watch.Elapsed.TotalSeconds < 10)
                    {
                        Application.DoEvents();
                        Thread.Sleep(10);
                    }
                }, DialogResult.OK);
                Assert.Contains(GlobalVariable.MessageString[115], text);
                // The ROM write is seen as a single-register write to 0x0980.
                Assert.Contains(":010609805757", drive.Log);
            }
        }
    }
}
