/*
 * Exercises the gain tuning window end to end. Each test builds the window over a Drive whose
 * registers hold known values, invokes its event handlers by name, and then checks both the
 * controls and the registers read back over the ascii link. Register and SetRegister move four hex
 * digits through Communication, splitting an address into its high and low bytes. The online flag,
 * language and servo model are set in the constructor before the window is created, and tests that
 * need the gain-switch layout reopen the window after changing the model. One Drive instance
 * serves every test in the class, so a register written by one test can be seen by another.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using GalvoNor;
using Xunit;

namespace GalvoNor.Tests
{
    /// <summary>
    /// A drive with an alarm, a position, estimates and resonance filters in its registers.
    /// </summary>
    public sealed class TuningDrive : IDisposable
    {
        /// <summary>
        /// Each string pairs a register address with a hex value, as the tests read them back:
        /// 0x0201=21 shows as alarm AL21, 0x0203=1234 reads as 4660, 0x0204=120 is the bandwidth
        /// estimate 288, 0x0205=2D (45) is the inertia ratio 4.5, 0x0400=2BC is the 700 shown for
        /// PB01, and 0x0304=7 appears as "0007".
        /// </summary>
        public readonly Drive Drive = new Drive("0000", "0x0201=21", "0x0202=3", "0x0203=1234", "0x0204=120", "0x0205=2D",
            "0x0400=2BC", "0x0402=A", "0x0428=190", "0x042A=4", "0x040A=28", "0x0304=7");

        public void Dispose()
        {
            Drive.Dispose();
        }
    }

    /// <summary>
    /// The gain tuning window against the stand-in drive, driven through its own handlers.
    /// </summary>
    public class AutoGainTuningTests : IClassFixture<TuningDrive>, IDisposable
    {
        readonly Drive drive;
        Window window;

        /// <summary>
        /// xUnit builds a new instance for each test but passes the same TuningDrive, so the
        /// connection, the global settings and a fresh window are set up again before every test.
        /// </summary>
        public AutoGainTuningTests(TuningDrive fixture)
        {
            drive = fixture.Drive;
            drive.Connect("ascii");
            Properties.Settings.Default.Online = true;
            GlobalVariable.CurrentLanguage = "zh-TW";
            GlobalVariable.ServoType = ServoTypes.SDA;
            // Created after the settings above, so it opens for the SDA model, in Chinese and
            // online; that layout hides panelBase and offers the auto-detect panel.
            window = new Window("AutoGainTuningForm");
        }

        public void Dispose()
        {
            window.Dispose();
        }

        /// <summary>
        /// Opens the window for a model that offers the manual/auto gain switch and the auto
        /// resonance panel in place of the computation and the auto-detect panel.
        /// </summary>
        void OpenForGainSwitchModel()
        {
            // The layout follows the model in effect when the window is built, so the model is
            // changed and a new window created; the two assertions confirm that the gain-switch
            // layout appeared.
            window.Dispose();
            GlobalVariable.ServoType = ServoTypes.SDP_A;
            window = new Window("AutoGainTuningForm");
            Assert.True(Get<Panel>("panelBase").Visible);
            Assert.False(Get<Panel>("panelAutoDetect").Visible);
        }

        T Get<T>(string field)
        {
            return window.Get<T>(field);
        }

        static int Register(int address)
        {
            byte[] data = new byte[4];
            string errMsg = "";
            // Reads four ASCII hex digits. For 0x040E, the high byte 0x04 and the low byte 0x0E
            // are passed separately, and a reply of "1000" parses to 4096. A failed read fails the
            // test with the driver's error text.
            Assert.True(Communication.DSPtoPC(address >> 8, address & 0xFF, ref data, 0, 4, ref errMsg, false), errMsg);
            return Convert.ToInt32(Encoding.ASCII.GetString(data), 16);
        }

        static void SetRegister(int address, int value)
        {
            // X4 pads to four upper-case hex digits, so 300 goes out as "012C" and 0 as "0000",
            // matching the four-byte length passed below.
            byte[] data = Encoding.ASCII.GetBytes(value.ToString("X4"));
            string errMsg = "";
            Assert.True(Communication.PCtoDSP(address >> 8, address & 0xFF, ref data, 0, 4, ref errMsg, false), errMsg);
        }

        void Mouse(string handler, string button)
        {
            // The handler gets the named button as sender and a single left click at 0,0.
            window.Call(handler, Get<Button>(button), new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
        }

        /// <summary>
        /// Closes the window by its close box as Mono does, validating every box, and answers
        /// any message; returns the messages shown.
        /// </summary>
        string Close()
        {
            // Answers each box with OK; the result stays null when no box appeared, which the
            // first test relies on. Asserting disposal shows the close went through, with any
            // message text as the failure reason.
            string text = Dialogs.CloseMessageBox(() => window.Form.Close(), DialogResult.OK);
            Assert.True(window.Form.IsDisposed, text);
            return text;
        }

        [Fact]
        public void TheWindowClosesFreshAndAfterUseOfEachLayout()
        {
            // A fresh window closes without showing any message, so Close returns null.
            Assert.Null(Close());
            OpenForGainSwitchModel();
            // PB-07 below its range, as a drive holding no values yet has it.
            SetRegister(0x040C, 0);
            // Activating the panel loads that value into its box; the close then validates every
            // box, and it must report the range error and still close.
            Get<CheckBox>("chkActivate").Checked = true;
            Assert.Contains("數值超過範圍!", Close());
        }

        [Fact]
        public void TheAutoDetectPanelRunsTheServoJogsAndShowsTheLiveReadingsUntilItIsTurnedOff()
        {
            // Under the SDA model the base panel is hidden and the auto-detect panel is offered
            // instead.
            Assert.False(Get<Panel>("panelBase").Visible);
            CheckBox panel = Get<CheckBox>("ckAutoDetect");
            // Checking the box starts continuous communication and the polling timer; jogging
            // stays disabled until the servo is on.
            panel.Checked = true;
            Assert.True(window.Main.ContinuingCommunicationFlag);
            Assert.True(Get<System.Windows.Forms.Timer>("timer1").Enabled);
            Button servo = Get<Button>("btnServoOn");
            Assert.True(servo.Enabled);
            Assert.False(Get<Button>("btnForwardJog").Enabled);

            // Servo-on writes 1 to 0x0200 and relabels the button; only after that are the jog
            // buttons enabled.
            window.Click("btnServoOn_Click");
            Assert.Equal(1, Register(0x0200));
            Assert.Equal("關閉伺服", servo.Text);
            Assert.True(Get<Button>("btnForwardJog").Enabled);

            // Forward and reverse jog write 1 and 2 to 0x0904 on mouse down, and the shared
            // mouse-up handler writes 0 for either button.
            Mouse("btnForwardJog_MouseDown", "btnForwardJog");
            Assert.Equal(1, Register(0x0904));
            Mouse("btnJog_MouseUp", "btnForwardJog");
            Assert.Equal(0, Register(0x0904));
            Mouse("btnReverseJog_MouseDown", "btnReverseJog");
            Assert.Equal(2, Register(0x0904));
            Mouse("btnJog_MouseUp", "btnReverseJog");
            Assert.Equal(0, Register(0x0904));

            // One tick is driven by hand instead of waiting for the timer; it refreshes the alarm,
            // position and estimate displays from the registers.
            window.Click("timer1_Tick");
            Assert.Equal("AL21", Get<Label>("labAlarm").Text);
            // Compared with the live register rather than a constant, because another test in the
            // class writes 0x0202 and 0x0203 on the shared drive.
            Assert.Equal(Register(0x0202).ToString(), Get<Label>("labCurrentPositionRotation").Text);
            Assert.Equal(Register(0x0203).ToString(), Get<Label>("labCurrentPositionPulse").Text);
            Assert.Equal("288", Get<TextBox>("tbEstBandwidth").Text);
            Assert.Equal("4.5", Get<TextBox>("tbEstInertiaRatio").Text);

            // Unchecking undoes each step: communication and the timer stop, the servo is turned
            // off (0x0200 back to 0) and jogging is disabled again.
            panel.Checked = false;
            Assert.False(window.Main.ContinuingCommunicationFlag);
            Assert.False(Get<System.Windows.Forms.Timer>("timer1").Enabled);
            Assert.Equal(0, Register(0x0200));
            Assert.False(Get<Button>("btnForwardJog").Enabled);
        }

        [Fact]
        public void PositionsTakenFromTheCurrentPositionAreRunBetweenAndMotionSettingsAreWritten()
        {
            SetRegister(0x0202, 3);
            SetRegister(0x0203, 0x1234);
            // The tick must run before each position button, because that button copies the
            // displayed position; 0x0203 = 0x10 is shown as 16.
            window.Click("timer1_Tick");
            window.Click("btnPosition1_Click");
            SetRegister(0x0202, 5);
            SetRegister(0x0203, 0x10);
            window.Click("timer1_Tick");
            window.Click("btnPosition2_Click");
            Assert.Equal("3", Get<Label>("labPositionRotation1").Text);
            Assert.Equal("16", Get<Label>("labPositionPulse2").Text);

            // Start writes both positions, 500 and 1 to 0x0905..0x090A and turns the button into a
            // stop button; a second click clears 0x090A.
            window.Click("btnStartPosition_Click");
            Assert.Equal(new[] { 3, 0x1234, 5, 0x10, 500, 1 }, new[] { 0x0905, 0x0906, 0x0907, 0x0908, 0x0909, 0x090A }.Select(Register));
            Assert.Equal("停止(&S)", Get<Button>("btnStartPosition").Text);
            window.Click("btnStartPosition_Click");
            Assert.Equal(0, Register(0x090A));

            Get<TextBox>("ntbAccTime").Text = "150";
            Get<TextBox>("ntbSCurveTime").Text = "20";
            Get<TextBox>("ntbJogSpeed").Text = "600";
            // Download writes the three motion boxes: 150 and 20 land at 0x0500 and 0x0504, and
            // the acceleration time and jog speed also go to the jog registers.
            window.Click("btnDownload_Click");
            // PC-01..03 at 0x0500.., the jog's acc/dec and speed at 0x0902/0x0903.
            Assert.Equal(new[] { 150, 200, 20, 150, 600 }, new[] { 0x0500, 0x0502, 0x0504, 0x0902, 0x0903 }.Select(Register));
        }

        [Fact]
        public void GainsAreComputedClampedAndShownRedWrittenAndReadBack()
        {
            Get<TextBox>("ntbBandwidth").Text = "100";
            Get<TextBox>("ftbInertiaRatio").Text = "4";
            Get<ComboBox>("cbRigidHolding").SelectedIndex = 2;
            window.Click("btnCompute_Click");
            // wc = 628.3: PB-06 40, PB-08 wc·5, PB-07 wc/4, PB-09 wc·2/4, PB-05 5000, PB-03 500.
            string[] boxes = { "ntbPB06", "ntbPB08", "ntbPB07", "ntbPB09", "ntbPB05", "ntbPB03" };
            // In-range results are shown blue. With bandwidth 100, PB-08 is 628.3 × 5 = 3141.6,
            // which rounds to 3142.
            Assert.Equal(new[] { "40", "3142", "157", "314", "5000", "500" }, boxes.Select(b => Get<TextBox>(b).Text));
            Assert.Equal(Color.Blue, Get<TextBox>("ntbPB08").ForeColor);

            // At 1000, wc is 6283, so PB-08 would be 31416 and PB-07 1571. Both are clamped, to
            // 4096 and 1024, and shown red, while PB-03 stays in range and blue.
            Get<TextBox>("ntbBandwidth").Text = "1000";
            window.Click("btnCompute_Click");
            Assert.Equal("4096", Get<TextBox>("ntbPB08").Text);
            Assert.Equal(Color.Red, Get<TextBox>("ntbPB08").ForeColor);
            Assert.Equal("1024", Get<TextBox>("ntbPB07").Text);
            Assert.Equal(Color.Blue, Get<TextBox>("ntbPB03").ForeColor);

            // Both write buttons share one handler, which tells gain from notch by the sender. It
            // reads back after writing, so the labels show 4096 and PB01's 700 from 0x0400.
            window.Call("btnWriteToDriver_Click", Get<Button>("btnWriteToDriver_Gain"), EventArgs.Empty);
            Assert.Equal(4096, Register(0x040E));
            Assert.Equal("4096", Get<Label>("labPB08").Text);
            Assert.Equal("700", Get<Label>("labPB01").Text);

            Get<TextBox>("ntbPB21").Text = "900";
            window.Call("btnWriteToDriver_Click", Get<Button>("btnWriteToDriver_Notch"), EventArgs.Empty);
            Assert.Equal(900, Register(0x0428));
        }

        [Fact]
        public void AutoResonanceSuppressionStartsAndShowsTheFiltersAndAnOutOfRangeEntryIsRefused()
        {
            // Only the gain-switch layout carries the auto resonance panel.
            OpenForGainSwitchModel();
            Get<TextBox>("nb_notchPB28").Text = "80";
            // PB28's box is written on its own to 0x0436; the next button writes 1 to 0x0434 and
            // fills the filter boxes from the registers.
            window.Click("btn_PB28write_Click");
            Assert.Equal(80, Register(0x0436));
            window.Click("btn_writePB27to1_Click");
            Assert.Equal(1, Register(0x0434));
            // Registers are read live because the gain test writes 900 to 0x0428 on the shared
            // drive.
            Assert.Equal(new[] { 0x0400, 0x0402, 0x0428, 0x042A }.Select(a => Register(a).ToString()),
                new[] { "tb_notchShowPB01", "tb_notchShowPB02", "tb_notchShowPB21", "tb_notchShowPB22" }.Select(b => Get<TextBox>(b).Text));

            TextBox speed = Get<TextBox>("ntbJogSpeed");
            speed.Text = "5000";
            CancelEventArgs check = new CancelEventArgs();
            // A refused entry shows a message box, so the call runs under CloseMessageBox; the
            // event is cancelled and the text names the 1 ~ 3000 range.
            string text = Dialogs.CloseMessageBox(() => window.Call("Input_Validating", speed, check), DialogResult.OK);
            Assert.True(check.Cancel);
            Assert.Contains("1 ~ 3000", text);
            // 3000 is the inclusive upper bound, so it passes without cancelling.
            speed.Text = "3000";
            check = new CancelEventArgs();
            window.Call("Input_Validating", speed, check);
            Assert.False(check.Cancel);
        }

        [Fact]
        public void TheSwitchPanelShowsTheModeAndWritesModeResponsivenessGainsAndDefaults()
        {
            OpenForGainSwitchModel();
            // Activating enables the work area and fills the displays: PA03 as four hex digits
            // from 0x0304=7, and PB06 from 0x040A.
            Get<CheckBox>("chkActivate").Checked = true;
            Assert.True(Get<Panel>("panelWorkArea").Enabled);
            Assert.Equal("伺服未啟動", Get<Label>("labServoStatus").Text);
            Assert.Equal("0007", Get<ComboBox>("comboPa03").Text);
            Assert.Equal(Register(0x040A).ToString(), Get<Label>("dspPb06").Text);

            ComboBox mode = Get<ComboBox>("comboAutoManualSwitch");
            // Index 2 enables only the PB06 panel. The mode is written only when the drop-down
            // closes, here 2 to 0x0302, and the mode label changes with it.
            mode.SelectedIndex = 2;
            Assert.True(Get<Panel>("panelPb06").Enabled);
            Assert.False(Get<Panel>("panelPbs").Enabled);
            window.Click("comboAutoManualSwitch_DropDownClosed");
            Assert.Equal(2, Register(0x0302));
            Assert.Equal("半自動增益模式", Get<Label>("labTunningMode").Text);

            // Index 10 shows as "000B", and confirming writes 11 to 0x0304.
            Get<ComboBox>("comboPa03").SelectedIndex = 10;
            Assert.Equal("000B", Get<Label>("texPa03Input").Text);
            window.Click("comPa03_Click");
            Assert.Equal(11, Register(0x0304));

            Get<TextBox>("texPb07Input").Text = "300";
            window.Click("conPbs_Click");
            Assert.Equal(300, Register(0x040C));
            // Defaults write 0, 4, 40 and 1 to 0x040A..0x0410 and refresh the displays, so PB07
            // shows 4 instead of the 300 written just before.
            window.Click("comDefault_Click");
            Assert.Equal(new[] { 0, 4, 40, 1 }, new[] { 0x040A, 0x040C, 0x040E, 0x0410 }.Select(Register));
            Assert.Equal("4", Get<Label>("dspPb07").Text);
        }
    }
}
