/*
 * Drives the oscilloscope window by reflection: each test opens a Window on "OscilloscopeForm",
 * finds its one Scope control, invokes private handlers by name with Call and reads private fields
 * with Get. Samples reach the two channels either through a real sampling run against the shared
 * drive fixture or through Fill, which feeds AddValue_CH1 and AddValue_CH2 directly. Every invoked
 * step is followed by Application.DoEvents, so work the form queues is done before the assertions
 * run. The constructor sets process-wide online, language and servo-type settings before each
 * test, so tests that change them restore them.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using GalvoNor;
using Oscilloscope;
using Xunit;
using Scope = Oscilloscope.Oscilloscope;

namespace GalvoNor.Tests
{
    /// <summary>
    /// A drive (SDA) whose PA-02 (0x0302) is 100 and PA-03 (0x0304) is -10.
    /// </summary>
    public sealed class ScopeDrive : IDisposable
    {
        /// <summary>
        /// Shared by every test in the class through IClassFixture, and disposed once after the
        /// last of them.
        /// </summary>
        public readonly Drive Drive = new Drive("0000", "0x0302=0064", "0x0304=FFF6");

        public void Dispose()
        {
            Drive.Dispose();
        }
    }

    /// <summary>
    /// The oscilloscope window against the stand-in drive, driven through the scope control's own
    /// handlers.
    /// </summary>
    public class OscilloscopeTests : IClassFixture<ScopeDrive>
    {
        /// <summary>
        /// Public and non-public instance members both, so Get and Call reach private controls and
        /// handlers.
        /// </summary>
        const BindingFlags All = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        readonly Drive drive;

        /// <summary>
        /// xUnit builds a new instance for each test, so this reconnects the drive and resets the
        /// globals before every test, including after a test that disconnected it.
        /// </summary>
        public OscilloscopeTests(ScopeDrive fixture)
        {
            drive = fixture.Drive;
            drive.Connect("ascii");
            Properties.Settings.Default.Online = true;
            GlobalVariable.CurrentLanguage = "zh-TW";
            GlobalVariable.ServoType = ServoTypes.SDA;
        }

        static Scope ScopeOf(Window window)
        {
            // Single throws if the form's own Controls hold no Scope or more than one.
            return window.Form.Controls.OfType<Scope>().Single();
        }

        static T Get<T>(object owner, string field)
        {
            // An unknown field name gives a null FieldInfo and so a NullReferenceException; a
            // wrong T fails the cast.
            return (T)owner.GetType().GetField(field, All).GetValue(owner);
        }

        static void Call(object owner, string name, params object[] args)
        {
            try
            {
                // The first method with the right name and argument count wins, so overloads of
                // equal arity resolve in reflection order.
                owner.GetType().GetMethods(All).First(m => m.Name == name && m.GetParameters().Length == args.Length).Invoke(owner, args);
            }
            catch (TargetInvocationException e)
            {
                // Rethrows the handler's own exception so assertions and failures see its real
                // type rather than the reflection wrapper.
                throw e.InnerException;
            }
            // Window messages queued by the handler are handled before the caller asserts.
            Application.DoEvents();
        }

        static void Pump(int milliseconds)
        {
            // Keeps the UI thread pumping for at least the given time so the form's timers and
            // posted work run while the test waits; the 5 ms sleep stops the loop from spinning.
            Stopwatch watch = Stopwatch.StartNew();
            while (watch.ElapsedMilliseconds < milliseconds)
            {
                Application.DoEvents();
                Thread.Sleep(5);
            }
        }

        /// <summary>
        /// Chooses the items at these indexes in the channels' lists, as the drop-downs offer them.
        /// </summary>
        static void Choose(Scope scope, int item1, int item2)
        {
            // The DropDown handlers run before the indexes are set, as a user's opening of each
            // list would.
            Call(scope, "cbRetrieveItem1_DropDown", Get<ComboBox>(scope, "cbRetrieveItem1"), EventArgs.Empty);
            Call(scope, "cbRetrieveItem2_DropDown", Get<ComboBox>(scope, "cbRetrieveItem2"), EventArgs.Empty);
            scope.SelectRetrieveItem_CH1 = item1;
            scope.SelectRetrieveItem_CH2 = item2;
        }

        [Fact]
        public void SamplingReadsTheChosenItemsOntoTheTracesUntilStoppedAndClearEmptiesThem()
        {
            using (Window window = new Window("OscilloscopeForm"))
            {
                Scope scope = ScopeOf(window);
                // The next assertion shows item 1 of channel 1's list is the PA-02 entry.
                Choose(scope, 1, 2);
                Assert.StartsWith("PA-02", Get<ComboBox>(scope, "cbRetrieveItem1").Text);
                // A failed read would stop sampling with a message.
                Assert.Null(Dialogs.CloseMessageBox(() =>
                {
                    // The same handler toggles: the first click starts sampling and raises the
                    // main form's continuing-communication flag, the second, after about 800 ms of
                    // pumping, stops it; CloseMessageBox gives null when no message box came up.
                    Call(scope, "btnStartSampling_Click", scope, EventArgs.Empty);
                    Assert.True(window.Main.ContinuingCommunicationFlag);
                    Pump(800);
                    Call(scope, "btnStartSampling_Click", scope, EventArgs.Empty);
                }));
                Assert.False(window.Main.ContinuingCommunicationFlag);
                Channel channel1 = Get<Channel>(scope, "channel1"), channel2 = Get<Channel>(scope, "channel2");
                Assert.StartsWith("PA-02", channel1.Description);
                // A range rather than an exact count, since how many reads fit into 800 ms depends
                // on timing.
                Assert.InRange(channel1.RealCount, 3, 9);
                Assert.Equal(channel1.RealCount, channel2.RealCount);
                // Every held point must equal the fixture's fixed register values, since nothing
                // changes them during the run.
                Assert.All(Enumerable.Range(0, channel1.Count), i => Assert.Equal(100, channel1[i]));
                Assert.All(Enumerable.Range(0, channel2.Count), i => Assert.Equal(-10, channel2[i]));
                // The drive's log must show the read request that produced these values.
                Assert.Contains(":010303020001", drive.Log);
                // Once stopped, 300 ms more of pumping must add no samples.
                int count = channel1.RealCount;
                Pump(300);
                Assert.Equal(count, channel1.RealCount);

                // Clearing empties both channels' real counts.
                Call(scope, "btnClearScreen_Click", scope, EventArgs.Empty);
                Assert.Equal(0, channel1.RealCount);
                Assert.Equal(0, channel2.RealCount);
            }
        }

        [Fact]
        public void AFailedReadStopsSamplingAndSaysWhy()
        {
            using (Window window = new Window("OscilloscopeForm"))
            {
                Scope scope = ScopeOf(window);
                Choose(scope, 1, 2);
                // The next test's constructor reconnects the drive.
                Drive.Disconnect();
                // CloseMessageBox answers the box with OK and returns its text, which must be
                // non-empty.
                string shown = Dialogs.CloseMessageBox(() =>
                {
                    Call(scope, "btnStartSampling_Click", scope, EventArgs.Empty);
                    Pump(500);
                }, DialogResult.OK);
                Assert.False(string.IsNullOrWhiteSpace(shown));
                Assert.True(scope.StopSampling);
                Assert.False(window.Main.ContinuingCommunicationFlag);
                // No sample is added when the first read fails.
                Assert.Equal(0, Get<Channel>(scope, "channel1").RealCount);
            }
        }

        /// <summary>
        /// Adds n samples to the channels as a run of sampling does, then stops.
        /// </summary>
        static void Fill(Scope scope, int n, Func<int, double> value1, Func<int, double> value2)
        {
            // Cleared around the adds and set again after, leaving the scope in its stopped state
            // as at the end of a real run.
            scope.StopSampling = false;
            for (int i = 0; i < n; i++)
            {
                scope.AddValue_CH1(value1(i));
                scope.AddValue_CH2(value2(i));
            }
            scope.StopSampling = true;
            Application.DoEvents();
        }

        static OscilloscopeScreen ScreenOf(Scope scope)
        {
            return Get<OscilloscopeScreen>(scope, "oscilloscopeScreen1");
        }

        /// <summary>
        /// The three readout strings in order: cursor a, cursor b and their delta.
        /// </summary>
        static string[] Readout(OscilloscopeScreen screen)
        {
            ChartCursor box = Get<ChartCursor>(screen, "chartCursor");
            return new[] { Get<string>(box, "strCursor_a"), Get<string>(box, "strCursor_b"), Get<string>(box, "strDelta") };
        }

        static void Mouse(OscilloscopeScreen screen, string handler, int x, int y)
        {
            Call(screen, handler, screen, new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
        }

        [Fact]
        public void TheTimeAxisScrollsByButtonsAndDragIntoPointsReadBackFromTheTempFile()
        {
            using (Window window = new Window("OscilloscopeForm"))
            {
                Scope scope = ScopeOf(window);
                // Channel 1 gets 0 to 10339 and channel 2 their negatives, so the newest value is
                // 10339 and the oldest held one is 10340 - 10240 = 100.
                Fill(scope, 10340, i => i, i => -i);
                Channel channel1 = Get<Channel>(scope, "channel1");
                // The newest 10240 points are held, all 10340 counted; max, min and average are the
                // held ones'.
                Assert.Equal(10240, channel1.Count);
                Assert.Equal(10340, channel1.RealCount);
                // The maximum is the newest sample, the minimum the oldest held one since 0 to 99
                // dropped out, and the average of consecutive integers 100 to 10339 is (100 +
                // 10339) / 2.
                Assert.Equal(10339, channel1.MaximumValue);
                Assert.Equal(100, channel1.MinimumValue);
                Assert.Equal((100 + 10339) / 2.0, channel1.AverageValue);
                // Index 0 is the newest sample shown.
                Assert.Equal(10339, channel1[0]);

                // One step right moves the view one sample back in time: index 0 now holds 10338.
                Call(scope, "btnRightMoveTime_Click", scope, EventArgs.Empty);
                Assert.Equal(10338, channel1[0]);
                OscilloscopeScreen screen = ScreenOf(scope);
                // A drag of 30 px to the right goes 10 samples further back, to points only the
                // temp file holds at the far end.
                Mouse(screen, "OscilloscopeScreen_MouseDown", 400, 30);
                // The move is 30 px from the down point; at 3 px a sample that is 10 samples.
                Mouse(screen, "OscilloscopeScreen_MouseMove", 430, 30);
                // Capture change ends the drag as a release would.
                Call(screen, "OscilloscopeScreen_MouseCaptureChanged", screen, EventArgs.Empty);
                // 10338 - 10 = 10328.
                Assert.Equal(10328, channel1[0]);
                // The oldest shown point is 10328 - 10239 = 89, below the oldest held 100, so it
                // was read back from the temp file.
                Assert.Equal(10328 - 10239, channel1[10239]);
                // One step left goes a sample forward: 10329.
                Call(scope, "btnLeftMoveTime_Click", scope, EventArgs.Empty);
                Assert.Equal(10329, channel1[0]);
            }
        }

        [Fact]
        public void AQuickDragBackAndForthAcrossThe10240thPointKeepsEveryPointAtItsOwnTime()
        {
            using (Window window = new Window("OscilloscopeForm"))
            {
                Scope scope = ScopeOf(window);
                Fill(scope, 10340, i => i, i => -i);
                Channel channel1 = Get<Channel>(scope, "channel1");
                OscilloscopeScreen screen = ScreenOf(scope);
                // 10300 samples back, then 200 forward: the 200 come partly from memory and partly
                // from the temp file. Then back to the newest.
                Mouse(screen, "OscilloscopeScreen_MouseDown", 0, 30);
                // At 3 px a sample these x positions are shifts of 10300, 10100 and 0 samples from
                // the newest.
                foreach (int x in new[] { 3 * 10300, 3 * 10100, 0 })
                {
                    Mouse(screen, "OscilloscopeScreen_MouseMove", x, 30);
                    int shift = x / 3;
                    // Only 10340 - shift older samples exist: 40 at a shift of 10300, 240 at
                    // 10100, and the full 10240 at 0.
                    Assert.Equal(Math.Min(10240, 10340 - shift), channel1.Count);
                    // Point i holds 10339 - shift - i; at a shift of 10100, index 0 is 239 and
                    // index 239 is 0.
                    Assert.All(Enumerable.Range(0, channel1.Count), i => Assert.Equal(10339 - shift - i, channel1[i]));
                }
                Call(screen, "OscilloscopeScreen_MouseCaptureChanged", screen, EventArgs.Empty);
            }
        }

        [Fact]
        public void CursorsReadValuesOrTimesAndMoveByButtonsAndDragAloneOrLinked()
        {
            using (Window window = new Window("OscilloscopeForm"))
            {
                Scope scope = ScopeOf(window);
                OscilloscopeScreen screen = ScreenOf(scope);
                // Channel 1 gets 0 to 100, channel 2 flat zero.
                Fill(scope, 101, i => i, i => 0);
                // Checking the box must show the cursor readout on the screen.
                Get<CheckBox>(scope, "ckShowCursor").Checked = true;
                Assert.True(Get<ChartCursor>(screen, "chartCursor").Visible);
                // Horizontal: a at a quarter of the height, b at three quarters, 50 px a division
                // of 10.
                int zero = Get<int>(screen, "zeroPosition"), height = screen.ClientSize.Height;
                // A cursor's value is its pixel height above zeroPosition times 10 per 50 px; with
                // zero at 200 and height 400, a = (200 - 100) * 10 / 50 = 20. height / 4 uses
                // integer division before the double arithmetic.
                double a = (zero - height / 4) * 10 / 50.0, b = (zero - height * 3 / 4) * 10 / 50.0;
                Assert.Equal(new[] { a.ToString("N4"), b.ToString("N4"), Math.Abs(a - b).ToString("N4") }, Readout(screen));
                // One step moves cursor a by 0.2, which is one pixel at 10 per 50 px.
                Call(scope, "btnRightMoveCursorA_Click", scope, EventArgs.Empty);
                Assert.Equal((a + 0.2).ToString("N4"), Readout(screen)[0]);
                // Dragging b up by 5 px.
                Mouse(screen, "OscilloscopeScreen_MouseDown", 300, height * 3 / 4);
                // 5 px up is 5 * 0.2 = 1 more in value.
                Mouse(screen, "OscilloscopeScreen_MouseMove", 300, height * 3 / 4 - 5);
                Call(screen, "OscilloscopeScreen_MouseCaptureChanged", screen, EventArgs.Empty);
                Assert.Equal((b + 1).ToString("N4"), Readout(screen)[1]);

                // Vertical: times since the first sample, 10 ms a pixel at 500 ms a division.
                Get<ComboBox>(scope, "cbCursorType").SelectedIndex = 1;
                // Index 1 makes the cursors vertical, so the readouts are times ending in the
                // seconds unit.
                string[] times = Readout(screen);
                Assert.EndsWith(OscilloscopeScreen.strSec, times[0]);
                // Moving a alone changes a's time but leaves b's.
                Call(scope, "btnRightMoveCursorA_Click", scope, EventArgs.Empty);
                Assert.NotEqual(times[0], Readout(screen)[0]);
                Assert.Equal(times[1], Readout(screen)[1]);
                // Once linked, moving a moves b with it, so b's time changes while the delta
                // stays.
                Get<CheckBox>(scope, "ckCursorLink").Checked = true;
                times = Readout(screen);
                Call(scope, "btnLeftMoveCursorA_Click", scope, EventArgs.Empty);
                Assert.NotEqual(times[1], Readout(screen)[1]);
                Assert.Equal(times[2], Readout(screen)[2]);
            }
        }

        [Fact]
        public void AClickNearATracePicksItsSampleAndElsewhereNothing()
        {
            using (Window window = new Window("OscilloscopeForm"))
            {
                Scope scope = ScopeOf(window);
                OscilloscopeScreen screen = ScreenOf(scope);
                // Set before filling so the traces sit at fixed heights for the clicks below.
                scope.SetScaleY(50);
                Fill(scope, 101, i => 100, i => -10);
                int zero = Get<int>(screen, "zeroPosition");
                // Clicks at the right edge, where the newest samples are, a few pixels from
                // channel 1's trace at 100; capture change ends the click.
                Mouse(screen, "OscilloscopeScreen_MouseDown", screen.Width - 1, zero - 100 + 3);
                Call(screen, "OscilloscopeScreen_MouseCaptureChanged", screen, EventArgs.Empty);
                Assert.True(Get<ChartCursor>(screen, "chartCursor").Visible);
                Assert.Equal((100.0).ToString("N4"), Readout(screen)[0]);
                // A click near channel 2's trace picks its value instead.
                Mouse(screen, "OscilloscopeScreen_MouseDown", screen.Width - 1, zero + 2);
                Assert.Equal((-10.0).ToString("N4"), Readout(screen)[0]);
                // Far from both traces the readout is hidden.
                Mouse(screen, "OscilloscopeScreen_MouseDown", screen.Width - 1, zero - 50);
                Assert.False(Get<ChartCursor>(screen, "chartCursor").Visible);
                // With the cursors shown, a click on nothing puts their readout back.
                screen.ShowCursor = true;
                string[] cursors = Readout(screen);
                Mouse(screen, "OscilloscopeScreen_MouseDown", screen.Width - 1, zero + 2);
                Mouse(screen, "OscilloscopeScreen_MouseDown", screen.Width - 1, zero - 50);
                Assert.True(Get<ChartCursor>(screen, "chartCursor").Visible);
                Assert.Equal(cursors, Readout(screen));
            }
        }

        [Fact]
        public void ScreenAndChannelSettingsReachTheScreenAndTheChannelsStyleAndBack()
        {
            using (Window window = new Window("OscilloscopeForm"))
            {
                Scope scope = ScopeOf(window);
                OscilloscopeScreen screen = ScreenOf(scope);
                // Each numeric control's value must reach the matching screen property.
                Get<NumericUpDown>(scope, "nudYScale").Value = 20;
                Get<NumericUpDown>(scope, "nudOriginOffset").Value = 5;
                Get<NumericUpDown>(scope, "nudTimeScale").Value = 1000;
                Assert.Equal(20, screen.YScale);
                Assert.Equal(5, screen.ZeroOffset);
                Assert.Equal(1000, screen.TimeScale);

                Channel channel1 = Get<Channel>(scope, "channel1");
                // The colour box's BackColor carries the chosen colour into the series pen.
                Get<EUControl.ColorComboBox>(scope, "ccbDataLineColor1").BackColor = System.Drawing.Color.Red;
                Get<NumericUpDown>(scope, "nudAveLineWidth1").Value = 4;
                Get<CheckBox>(scope, "ckShowPeakValue1").Checked = false;
                Assert.Equal(System.Drawing.Color.Red, channel1.SeriesStyle.SeriesLinePenProperty.PenColor);
                Assert.Equal(4, channel1.SeriesStyle.AverageLinePenProperty.PenWidth);
                Assert.False(channel1.SeriesStyle.IsShowPeakValue);
                // A change made in the style (as the property grid makes it) shows in the controls.
                channel1.SeriesStyle.IsDrawAverageLine = false;
                // The reverse direction: style changes must update the controls.
                channel1.SeriesStyle.SeriesLinePenProperty.PenWidth = 2;
                Assert.False(Get<CheckBox>(scope, "ckShowAveLine1").Checked);
                Assert.Equal(2, Get<NumericUpDown>(scope, "nudDataLineWidth1").Value);
                // Set to 80 first so that setting 90 is a change whatever the starting value was.
                screen.ScreenStyle.ScaleSpacing = 80;
                // The raised name is the dotted path from the screen to the style property.
                Assert.Contains("ScreenStyle.ScaleSpacing", changed(screen, () => screen.ScreenStyle.ScaleSpacing = 90));
            }
        }

        static string changed(OscilloscopeScreen screen, Action action)
        {
            // Collects each PropertyChanged name raised during action, each followed by ';'.
            string names = "";
            System.ComponentModel.PropertyChangedEventHandler handler = (s, e) => names += e.PropertyName + ";";
            screen.PropertyChanged += handler;
            action();
            screen.PropertyChanged -= handler;
            return names;
        }

        /// <summary>
        /// Runs an action that shows a file dialog, and chooses path in it.
        /// </summary>
        internal static void ChooseFile(string path, Action action)
        {
            // A WinForms timer ticks on the UI thread even while action blocks in the dialog's
            // modal loop, so it can work the dialog from there.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // Nothing to do until the dialog form is up and visible.
                Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "DialogForm" && f.Visible);
                if (form == null)
                    return;
                // Tried again on each tick while the dialog stays open: Mono's dialog may not take
                // its first click while it is still being shown.
                FileDialog dialog = (FileDialog)form.GetType().GetField("owner", All).GetValue(form);
                // No path: the dialog is cancelled.
                if (path == null)
                {
                    // Invoking the dialog's cancel handler closes it as Cancel.
                    typeof(FileDialog).GetMethod("OnClickCancelButton", All).Invoke(dialog, new object[] { null, EventArgs.Empty });
                    return;
                }
                // The file type whose filter names the file's extension, as a user would pick it.
                string[] patterns = dialog.Filter.Split('|').Where((part, i) => i % 2 == 1).ToArray();
                // Filter parts alternate description and pattern, so odd indexes are patterns; for
                // "Osc|*.osc|Text|*.txt" they are "*.osc" and "*.txt", and a.txt picks type 1.
                // Only a pattern exactly equal to "*" plus the extension matches.
                int type = Array.FindIndex(patterns, pattern => pattern == "*" + Path.GetExtension(path));
                if (type >= 0)
                    ((ComboBox)typeof(FileDialog).GetField("fileTypeComboBox", All).GetValue(dialog)).SelectedIndex = type;
                ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", All).GetValue(dialog)).Text = path;
                // The file name is typed and Open or Save pressed, as a user would.
                typeof(FileDialog).GetMethod("OnClickOpenSaveButton", All).Invoke(dialog, new object[] { null, EventArgs.Empty });
            };
            // Started before action, since action does not return until the dialog has closed.
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                // Disposing stops the timer even if action throws.
                timer.Dispose();
            }
        }

        static string SaveOrOpen(Scope scope, string handler, string path)
        {
            // The file dialog is answered by ChooseFile; the message box that follows is answered
            // with OK, and its text is returned.
            return Dialogs.CloseMessageBox(() => ChooseFile(path, () => Call(scope, handler, scope, EventArgs.Empty)), DialogResult.OK);
        }

        [Fact]
        public void OscAndTxtFilesOpenBackEveryPointAndTheSamplingAndImagesSave()
        {
            // A fresh folder per run so files from earlier runs cannot be opened by mistake.
            string dir = Path.Combine(Path.GetTempPath(), "scope-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            // Saved so the finally block can restore the thread's culture.
            System.Globalization.CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            try
            {
                using (Window window = new Window("OscilloscopeForm"))
                {
                    Scope scope = ScopeOf(window);
                    // The dialogs open in the folder, as after a first save there.
                    ScreenOf(scope).GetType().GetField("saveDirectory", All).SetValue(ScreenOf(scope), dir);
                    // Checked again after reopening to show the interval is saved with the data.
                    scope.Sampling = 20;
                    // Channel 1 cycles 0 to 499 and channel 2 steps by -0.25 through 0 to -17.25,
                    // so the 12000 samples overrun the 10240 held.
                    Fill(scope, 12000, i => i % 500, i => -(i % 70) * 0.25);
                    // Offline, the culture is the system's; a comma there is the decimal point.
                    Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
                    // The same data is saved in every offered format; each must report success and
                    // leave a non-empty file.
                    foreach (string name in new[] { "a.osc", "a.txt", "a.png", "a.bmp", "a.jpg" })
                    {
                        Assert.Contains(OscilloscopeScreen.strSaveFinished, SaveOrOpen(scope, "btnSave_Click", Path.Combine(dir, name)));
                        Assert.True(new FileInfo(Path.Combine(dir, name)).Length > 0);
                    }
                }
                // A new window, so the opened data can only come from the files.
                using (Window window = new Window("OscilloscopeForm"))
                {
                    Scope scope = ScopeOf(window);
                    Channel channel1 = Get<Channel>(scope, "channel1"), channel2 = Get<Channel>(scope, "channel2");
                    ScreenOf(scope).GetType().GetField("openDirectory", All).SetValue(ScreenOf(scope), dir);
                    // Set again so text written under a comma decimal point is read under the same
                    // culture.
                    Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
                    foreach (string name in new[] { "a.osc", "a.txt" })
                    {
                        Assert.Contains(OscilloscopeScreen.strOpenFinished, SaveOrOpen(scope, "btnOpen_Click", Path.Combine(dir, name)));
                        Assert.Equal(20, scope.Sampling);
                        // Past 10240 points the newest are held and the statistics are theirs.
                        Assert.Equal(12000, channel1.RealCount);
                        Assert.Equal(10240, channel1.Count);
                        // 11999 % 500 = 499.
                        Assert.Equal(11999 % 500, channel1[0]);
                        // The oldest held sample is 11999 - 10239 = 1760, and 1760 % 500 = 260.
                        Assert.Equal((11999 - 10239) % 500, channel1[10239]);
                        // The average is over held samples 1760 to 11999 only, compared to 9
                        // decimal places.
                        Assert.Equal(Enumerable.Range(12000 - 10240, 10240).Average(i => i % 500), channel1.AverageValue, 9);
                        // Every residue of 70 occurs among the held samples, so the minimum is
                        // -17.25.
                        Assert.Equal(-69 * 0.25, channel2.MinimumValue);
                        // 11999 % 70 = 29, so the newest channel 2 value is -7.25.
                        Assert.Equal(-(11999 % 70) * 0.25, channel2[0]);
                    }
                    // Agreeing to clear and then cancelling the file dialog keeps what is shown.
                    Dialogs.CloseMessageBox(() => ChooseFile(null, () => Call(scope, "btnOpen_Click", scope, EventArgs.Empty)), DialogResult.OK);
                    // The real count is still the 12000 opened last.
                    Assert.Equal(12000, channel1.RealCount);
                }
            }
            finally
            {
                // Restores the culture and deletes the folder even when an assertion fails.
                Thread.CurrentThread.CurrentCulture = culture;
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void AnEmptyTxtFileFailsToOpenWithTheCodesOwnMessage()
        {
            string path = Path.Combine(Path.GetTempPath(), "scope-" + Guid.NewGuid().ToString("N") + ".txt");
            // An empty file gives the open handler no samples to read.
            File.WriteAllText(path, "");
            try
            {
                using (Window window = new Window("OscilloscopeForm"))
                {
                    Scope scope = ScopeOf(window);
                    ScreenOf(scope).GetType().GetField("openDirectory", All).SetValue(ScreenOf(scope), Path.GetDirectoryName(path));
                    // The message box must show the screen's own open-failure text.
                    Assert.Contains(OscilloscopeScreen.strOpenFailedForSamplingError, SaveOrOpen(scope, "btnOpen_Click", path));
                }
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void TheLanguageSwitchRelabelsTheWindowTheScopeAndItsPropertyNames()
        {
            using (Window window = new Window("OscilloscopeForm"))
            {
                Scope scope = ScopeOf(window);
                Channel channel1 = Get<Channel>(scope, "channel1");
                try
                {
                    // Switching the language and reloading the language file relabels the form at
                    // once.
                    GlobalVariable.CurrentLanguage = "en-US";
                    ((IFunctionForm)window.Form).LanguageChanged(PublicMethod.GetLanguageFilePath());
                    Assert.Equal("Oscilloscope", window.Form.Text);
                    Assert.Equal("Start sampling", Get<Button>(scope, "btnStartSampling").Text);
                    Assert.Equal("Channel 1", Get<TabPage>(scope, "tabPage2").Text);
                    // The channel's static label strings change with the language too.
                    Assert.Equal("Maximum", Channel.strMaximumValue);
                    // Display names are read through the style's TypeConverter, as a property grid
                    // reads them.
                    System.ComponentModel.PropertyDescriptorCollection style = System.ComponentModel.TypeDescriptor.GetConverter(channel1.SeriesStyle).GetProperties(channel1.SeriesStyle);
                    Assert.Equal("Show peaks", style["IsShowPeakValue"].DisplayName);
                }
                finally
                {
                    // Put back in finally so later tests and the checks below see the Chinese
                    // labels.
                    GlobalVariable.CurrentLanguage = "zh-TW";
                    ((IFunctionForm)window.Form).LanguageChanged(PublicMethod.GetLanguageFilePath());
                }
                Assert.Equal("示波器", window.Form.Text);
                Assert.Equal("資料最大值", Channel.strMaximumValue);
            }
        }
    }
}
