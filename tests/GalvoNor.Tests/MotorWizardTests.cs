/*
 * Tests the motor setup wizard page by page. It covers the values each page reads from the drive,
 * the help and footer text, range checks that keep Next on the page, the writes made on Next, and
 * the jog and direction controls on the last page. xUnit builds a new instance for every test, so
 * each one starts online with freshly preset registers on the first page and goes offline in
 * Dispose. Field, Call and the Pad, Rows, Footer and Help properties reach private members of the
 * wizard and its current page by reflection.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GalvoNor;
using Xunit;

namespace GalvoNor.Tests
{
    /// <summary>
    /// The motor setup wizard, opened from MainForm's menu once online over the serial line with
    /// a drive (SDP_E2) whose PL parameters are preset, and driven through its own buttons and
    /// its pages' handlers.
    /// </summary>
    public class MotorWizardTests : IDisposable
    {
        /// <summary>
        /// Binding flags for instance members of any visibility.
        /// </summary>
        const BindingFlags All = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        /// <summary>
        /// PL-nn sits at 0x0E00 + 2 × (nn − 1), so 0x0E02 is PL-02 = 2, 0x0E1E to 0x0E22 are PL-16
        /// to PL-18 = 11, 12 and 13, and 0x0E26 and 0x0E28 hold 20 and 21; 0x0344=0 leaves
        /// direction inversion off.
        /// </summary>
        readonly Drive drive = new Drive("000A", "0x0E00=1", "0x0E02=2", "0x0E1E=B", "0x0E20=C", "0x0E22=D",
            "0x0E26=14", "0x0E28=15", "0x0E16=4", "0x0E18=5", "0x0344=0");
        readonly MainForm main;
        readonly Form wizard;

        public MotorWizardTests()
        {
            // A constructor that throws leaves no object for xUnit to dispose, so it cleans up on
            // its own and rethrows.
            try
            {
                GlobalVariable.CurrentLanguage = "zh-TW";
                main = new MainForm();
                main.Show();
                Dialogs.Get<ToolStripComboBox>(main, "cbDevice").SelectedItem = "RS232";
                Dialogs.Get<ToolStripComboBox>(main, "cbMode").SelectedItem = "ASCII";
                Dialogs.Get<ToolStripComboBox>(main, "cbPort").Text = Path.Combine(drive.Lines, "serial");
                // Going online must open no message box and must read the model SDP_E2 from the
                // drive's code 000A.
                Assert.Null(Dialogs.CloseMessageBox(() => Dialogs.Get<ToolStripButton>(main, "btnOnline").PerformClick()));
                Assert.Equal(ServoTypes.SDP_E2, GlobalVariable.ServoType);
                Dialogs.Get<ToolStripMenuItem>(main, "menuFunction").DropDownItems["menuMotorWizard"].PerformClick();
                Application.DoEvents();
                // Single fails unless exactly one MDI child is named MotorWizard.
                wizard = main.MdiChildren.Single(f => f.Name == "MotorWizard");
            }
            catch
            {
                Dispose();
                throw;
            }
        }

        public void Dispose()
        {
            try
            {
                // Offline again, as the other tests begin.
                if (main != null && Properties.Settings.Default.Online)
                    Dialogs.Get<ToolStripButton>(main, "btnOnline").PerformClick();
                // main is null when the constructor failed before creating it.
                if (main != null)
                    main.Dispose();
            }
            finally
            {
                // The drive is released even if closing the form throws.
                drive.Dispose();
            }
        }

        static object Field(object owner, string name)
        {
            // GetField with DeclaredOnly sees one class at a time, so the loop walks the base
            // types to reach private fields a page inherits; when none matches,
            // MissingFieldException is thrown.
            for (Type type = owner.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, All | BindingFlags.DeclaredOnly);
                if (field != null)
                    return field.GetValue(owner);
            }
            throw new MissingFieldException(owner.GetType().Name, name);
        }

        static object Call(object owner, string name, params object[] args)
        {
            // Picks the first method with that name and argument count, public or not; DoEvents
            // then lets the UI catch up.
            MethodInfo method = owner.GetType().GetMethods(All).First(m => m.Name == name && m.GetParameters().Length == args.Length);
            object result = method.Invoke(owner, args);
            Application.DoEvents();
            return result;
        }

        UserControl Pad
        {
            // The current page is the first control in the wizard's pnlPads panel.
            get { return (UserControl)((Panel)Field(wizard, "pnlPads")).Controls[0]; }
        }

        string Footer
        {
            get { return ((Label)Field(Pad, "labFooter")).Text; }
        }

        string Help
        {
            get { return ((TextBox)Field(Pad, "web")).Text; }
        }

        List<TextBox> Rows
        {
            // The page's text boxes, in row order, taken from its parEdt's boxes list.
            get { return (List<TextBox>)Field(Field(Pad, "parEdt"), "boxes"); }
        }

        void Press(string button)
        {
            ((Button)Field(wizard, button)).PerformClick();
            Application.DoEvents();
        }

        void Next(int times = 1)
        {
            for (int i = 0; i < times; i++)
                Press("btnNext");
        }

        [Fact]
        public void ParameterPagesShowTheDrivesValuesAndTheirHelpAndWriteThemOnNext()
        {
            Assert.Equal("ElectricWizPad", Pad.Name);
            // The first page shows PL-02 and PL-16 to PL-18, read from the presets and shown in
            // decimal.
            Assert.Equal(new[] { "2", "11", "12", "13" }, Rows.Select(r => r.Text));
            Assert.Contains("PL-16 與 PL-17 鎖定", Help);
            // PL-18 set to 99 is written as 0x0063 to 0x0E22 when Next leaves the page.
            Rows[3].Text = "99";
            Next();
            Assert.Contains("serial << :01060E220063", drive.Log);
            Assert.Equal("OverloadWizPad", Pad.Name);
            // The overload page shows 0x0E26 and 0x0E28, preset to 0x14 and 0x15, as 20 and 21.
            Assert.Equal(new[] { "20", "21" }, Rows.Select(r => r.Text));
            Assert.Contains("馬達過載參數", Help);
            Next();
            Assert.Equal("AutoWizPad", Pad.Name);
            // The auto page shows PL-02 again, with its 1 to 3 range in the help.
            Assert.Equal("2", Rows[0].Text);
            Assert.Contains("PL-02 請輸入 1 ~ 3", Help);
        }

        /// <summary>
        /// Cases: PL-18 = 40000 on the first page; PL-02 = 5 on the auto page, which takes 1 to 3;
        /// PL-02 = 2 on the manual page, which takes 4 to 6.
        /// </summary>
        [Theory]
        [InlineData(false, 0, 3, "40000", "PL18 所輸入的參數數值超過範圍!")]
        [InlineData(false, 2, 0, "5", "PL02 請輸入1 ~ 3")]
        [InlineData(true, 2, 0, "2", "PL02 請輸入4 ~ 6")]
        public void APageRefusesAValueOutsideItsRangeWithItsMessageAndWritesNothing(bool manual, int page, int row, string value, string message)
        {
            ((RadioButton)Field(wizard, "rdoManual")).Checked = manual;
            // PL-02 on the first page gets a value valid for the chosen mode, 5 for manual and 2
            // for auto, so the walk to the tested page passes.
            Rows[0].Text = manual ? "5" : "2";
            Next(page);
            string pad = Pad.Name;
            // Only frames logged after this point are searched for writes.
            int frames = drive.Log.Length;
            Rows[row].Text = value;
            Next();
            // A refused value keeps the wizard on the same page, puts the message in the footer
            // and sends no function 06 frame.
            Assert.Equal(pad, Pad.Name);
            Assert.Equal(message, Footer);
            Assert.DoesNotContain("serial << :0106", drive.Log.Substring(frames));
            // With a valid value, Next leaves the page and clears the footer.
            Rows[row].Text = manual ? "5" : "2";
            Next();
            Assert.NotEqual(pad, Pad.Name);
            Assert.Equal("", Footer);
        }

        [Fact]
        public void ElectricLocksPL16AndPL17WhilePL02IsZero()
        {
            Assert.False(Rows[1].ReadOnly);
            // PL-02 = 0 makes the PL-16 and PL-17 rows read-only while PL-18 stays editable;
            // setting it to 1 unlocks them.
            Rows[0].Text = "0";
            Assert.True(Rows[1].ReadOnly && Rows[2].ReadOnly);
            Assert.False(Rows[3].ReadOnly);
            Rows[0].Text = "1";
            Assert.False(Rows[1].ReadOnly || Rows[2].ReadOnly);
        }

        [Fact]
        public void ConfirmShowsItsValuesReadOnlyAndWritesPL03()
        {
            // Four Next clicks from the first page reach the confirm page on the auto path.
            Next(4);
            Assert.Equal("ConfirmWizPad", Pad.Name);
            Assert.Equal(new[] { "1", "11", "12", "13", "20", "21" }, Rows.Select(r => r.Text));
            Assert.True(Rows.All(r => r.ReadOnly));
            Assert.Contains("PL-03 寫入 0001", Help);
            Next();
            // Leaving the confirm page writes 0x0001 to 0x0E04, which is PL-03, and then opens the
            // jog page.
            Assert.Contains("serial << :01060E040001", drive.Log);
            Assert.Equal("JogWizPad", Pad.Name);
        }

        [Fact]
        public void JogModeRunsForwardAndReverseWhileAButtonIsHeldWithItsSpeedAndAcceleration()
        {
            // btnLast jumps straight to the jog page.
            Press("btnLast");
            UserControl jog = Pad;
            Assert.Contains("按住正轉或反轉按鈕", Help);
            ((NumericUpDown)Field(jog, "numAcc")).Value = 300;
            ((NumericUpDown)Field(jog, "numSpd")).Value = 1500;
            // The first btnJog_Click enables the direction buttons, and the second disables them
            // again.
            Call(jog, "btnJog_Click", jog, EventArgs.Empty);
            Assert.True(((Panel)Field(jog, "pnlBtns")).Enabled);
            MouseEventArgs mouse = new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0);
            Call(jog, "btnForward_MouseDown", jog, mouse);
            Call(jog, "btnForward_MouseUp", jog, mouse);
            Call(jog, "btnReverse_MouseDown", jog, mouse);
            // Leaving the reverse button stops the jog just as releasing it does.
            Call(jog, "btnReverse_MouseLeave", jog, EventArgs.Empty);
            Call(jog, "btnJog_Click", jog, EventArgs.Empty);
            Assert.False(((Panel)Field(jog, "pnlBtns")).Enabled);
            // Register 0x0901 jog mode, 0x0902 acceleration, 0x0903 speed, 0x0904 run.
            Assert.Equal(new[] { "010003", "02012C", "0305DC", "040001", "040000", "02012C", "0305DC", "040002", "040000", "010000" },
                drive.Log.Split('\n').Where(l => l.StartsWith("serial << :010609")).Select(l => l.Substring(17, 6)));
        }

        [Fact]
        public void InvertingTheDirectionWritesTheOppositeOfTheDrivesAndAsksForAPowerCycle()
        {
            Press("btnLast");
            CheckBox inverse = (CheckBox)Field(Pad, "chkInverse");
            // Unchecked because the preset 0x0344 is 0.
            Assert.False(inverse.Checked);
            // Checking the box writes 1, the opposite of the drive's 0, to 0x0344.
            inverse.Checked = true;
            Assert.Contains("serial << :010603440001", drive.Log);
            Assert.Equal("請斷電重開", Footer);
        }

        [Fact]
        public void ManualSkipsThePoleOnNextPrevReturnsToItAndNextStopsOnTheLastPage()
        {
            ((RadioButton)Field(wizard, "rdoManual")).Checked = true;
            // Manual mode needs PL-02 between 4 and 6, so 5 lets the first pages pass.
            Rows[0].Text = "5";
            Next(2);
            Assert.Equal("ManualWizPad", Pad.Name);
            Assert.Contains("略過磁極頁面", Help);
            // The auto choice is disabled once the wizard is past the first page.
            Assert.False(((RadioButton)Field(wizard, "rdoAuto")).Enabled);
            Next();
            Assert.Equal("Confirm2WizPad", Pad.Name);
            // The tab line brackets the current page; from the manual page, Next skipped the pole
            // page.
            Assert.Equal("電氣  >  過載  >  手動設定  >  磁極  >  [確認]  >  Jog", ((Label)Field(wizard, "labTabs")).Text);
            // Prev from the confirm page goes back to the manual page, skipping the pole page
            // again.
            Press("btnPrev");
            Assert.Equal("ManualWizPad", Pad.Name);
            Press("btnLast");
            Assert.Equal("JogWizPad", Pad.Name);
            // On the last page Next is disabled.
            Assert.False(((Button)Field(wizard, "btnNext")).Enabled);
            Press("btnFirst");
            Assert.Equal("ElectricWizPad", Pad.Name);
            Assert.False(((Button)Field(wizard, "btnPrev")).Enabled);
            // Back on the first page, Prev is disabled and the auto choice is enabled again.
            Assert.True(((RadioButton)Field(wizard, "rdoAuto")).Enabled);
        }
    }
}
