/*
 * Drives the linear-motor wizard through MainForm against a Drive on the trc link. It checks which
 * pages each model shows as Next and Prev step through them, and the register writes that pole
 * detection, jog and direction inversion send. It also covers the parameter check that holds Next,
 * relocalisation, and the message for a write with the link closed. Wizard builds the drive, form
 * and control for one test and resets the shared model on Dispose. Its State string packs the page
 * index, the visible pages and the enabled buttons.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GalvoNor;
using UsbConnect_DD;
using Xunit;

namespace GalvoNor.Tests
{
    /// <summary>
    /// The linear-motor wizard on the stand-in drive's TRC USB line, opened from MainForm's
    /// function tree as the user opens it.
    /// </summary>
    sealed class Wizard : IDisposable
    {
        /// <summary>
        /// Each Wizard owns its own drive, created with model code 0008 and the preset entries.
        /// </summary>
        public readonly Drive Drive;
        public readonly MainForm Main;
        /// <summary>
        /// The one LinearMotor control hosted by an MDI child after the tree node is clicked.
        /// </summary>
        public readonly LinearMotor Control;

        /// <summary>
        /// Preset entries take the form address=hex value, such as 0x0E06=0010, and seed the
        /// drive's registers.
        /// </summary>
        public Wizard(ServoTypes model, params string[] preset)
        {
            Drive = new Drive("0008", preset);
            Drive.Connect("trc");
            // The model and language are set before MainForm is built, so the form is created for
            // this model and the assertions can compare zh-TW text.
            GlobalVariable.ServoType = model;
            GlobalVariable.CurrentLanguage = "zh-TW";
            Main = new MainForm();
            Main.Show();
            // The function tree holds the wizard's node only where the configuration offers it.
            ((ToolStripItem)GlobalVariable.GetTreeNodeByName(Dialogs.Get<TreeView>(Main, "treeFunction"), "nodeLinearMotor").Tag).PerformClick();
            // Single throws unless exactly one LinearMotor is open across the MDI children.
            Control = Main.MdiChildren.SelectMany(f => f.Controls.OfType<LinearMotor>()).Single();
            // Lets the messages queued by opening the wizard run before the test reads its state.
            Application.DoEvents();
        }

        public T Get<T>(string field)
        {
            return Dialogs.Get<T>(Control, field);
        }

        public static object Call(object target, string name, params object[] args)
        {
            // The method is looked up by name alone, so an overloaded name would make GetMethod
            // throw AmbiguousMatchException; DoEvents then lets any UI work the call queued
            // finish.
            MethodInfo method = target.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic);
            object result = method.Invoke(target, args);
            Application.DoEvents();
            return result;
        }

        /// <summary>
        /// The pages shown, by class name.
        /// </summary>
        public string Shown
        {
            // Class names lose their LinearMotor_ prefix and are sorted, so page 5 reads AutoTune
            // TuneSelect whatever the control order.
            get { return string.Join(" ", Control.Controls.OfType<LinearMotorBase>().Where(p => p.Visible).Select(p => p.GetType().Name.Replace("LinearMotor_", "")).OrderBy(n => n)); }
        }

        /// <summary>
        /// Clicks Next (or Prev) and returns the page index, the pages shown and which of Prev
        /// and Next are enabled.
        /// </summary>
        public string Step(bool next)
        {
            (next ? Control.bt_NextPage : Control.bt_FowardPage).PerformClick();
            Application.DoEvents();
            return State;
        }

        public string State
        {
            get
            {
                // Page_Index comes from UsbConnect_DD's GlobalVariable, not GalvoNor's; < marks
                // Prev enabled and > Next enabled, so "7 ParaCheck <" means page 7 with Next
                // disabled.
                return string.Format("{0} {1} {2}{3}", UsbConnect_DD.GlobalVariable.Page_Index, Shown,
                    Control.bt_FowardPage.Enabled ? "<" : "", Control.bt_NextPage.Enabled ? ">" : "");
            }
        }

        /// <summary>
        /// Presses the parameter page's check button and returns the message shown, if any.
        /// </summary>
        public string CheckParameters()
        {
            // The check page holds exactly one Button; CloseMessageBox gives null when the click
            // opens no message box.
            return Dialogs.CloseMessageBox(() => Get<LinearMotorBase>("linearMotor_ParaCheck1").Controls.OfType<Button>().Single().PerformClick());
        }

        public void Dispose()
        {
            // The form goes before the drive, and ServoType returns to SDH, the fallback model, so
            // the next test does not start with this one's model.
            Main.Dispose();
            Drive.Dispose();
            GlobalVariable.ServoType = ServoTypes.SDH;
        }
    }

    public class LinearMotorTests
    {
        [Fact]
        public void TheWizardWalksAllElevenPagesForwardAndBackAndSwitchesPoleDetectionOnAndOff()
        {
            // SDC_C walks the full page list, 0 to 10.
            using (Wizard wizard = new Wizard(ServoTypes.SDC_C))
            {
                // At the main window's default size the wizard's buttons are in view.
                MdiClient client = wizard.Main.Controls.OfType<MdiClient>().Single();
                Assert.True(client.RectangleToScreen(client.ClientRectangle).Contains(wizard.Control.bt_NextPage.RectangleToScreen(wizard.Control.bt_NextPage.ClientRectangle)));
                Assert.Equal("0 InitPara >", wizard.State);
                Assert.Equal("1 PositionFb_1 <>", wizard.Step(true));
                Assert.Equal("2 PositionFb_2 <>", wizard.Step(true));
                Assert.Equal("3 Temp_1 <>", wizard.Step(true));
                Assert.Equal("4 Temp_2 <>", wizard.Step(true));
                // Page 5 shows the auto-tune page together with the tuning choice.
                Assert.Equal("5 AutoTune TuneSelect <>", wizard.Step(true));
                // Choosing manual tuning routes Next from page 5 to the manual-tune page 6.
                Dialogs.Get<RadioButton>(wizard.Get<LinearMotorBase>("linearMotor_TuneSelect1"), "rb_ManualTuning").Checked = true;
                Assert.Equal("6 ManualTune <>", wizard.Step(true));
                // The parameter page holds Next until its check passes.
                Assert.Equal("7 ParaCheck <", wizard.Step(true));
                Assert.Null(wizard.CheckParameters());
                Assert.Equal("7 ParaCheck <>", wizard.State);
                Assert.Equal("8 PoleCheck <>", wizard.Step(true));
                // Entering the pole-check page writes 0x0050 to register 0x0E06, slave 01,
                // function 06.
                Assert.Contains("trc << :01060E060050", wizard.Drive.Log);
                Assert.Equal("9 JogTest <>", wizard.Step(true));
                // Leaving it for the jog test writes 0x0000 to the same register, switching pole
                // detection off again.
                Assert.Contains("trc << :01060E060000", wizard.Drive.Log);
                Assert.Equal("10 End <", wizard.Step(true));
                // Next is disabled on the last page, so a second click leaves the wizard on page
                // 10.
                Assert.Equal("10 End <", wizard.Step(true));
                Assert.Equal("9 JogTest <>", wizard.Step(false));
                Assert.Equal("8 PoleCheck <>", wizard.Step(false));
                // Back from the jog test, the parameter page keeps Next.
                Assert.Equal("7 ParaCheck <>", wizard.Step(false));
                Assert.Equal("6 ManualTune <>", wizard.Step(false));
                // Back on page 5 the manual choice still holds, so ManualTune shows beside
                // TuneSelect.
                Assert.Equal("5 ManualTune TuneSelect <>", wizard.Step(false));
                // Four more steps back reach page 1; the next one reaches page 0, and one after it
                // stays there with Prev disabled.
                for (int page = 4; page > 0; page--)
                    wizard.Step(false);
                Assert.Equal("0 InitPara >", wizard.Step(false));
                Assert.Equal("0 InitPara >", wizard.Step(false));
            }
        }

        [Fact]
        public void PoleDetectionIsSkippedBothWaysWhenPL04Byte2IsOne()
        {
            // Presetting PL04, register 0x0E06, to 0x0010 makes the wizard skip pole detection.
            using (Wizard wizard = new Wizard(ServoTypes.SDC_C, "0x0E06=0010"))
            {
                // Seven Next clicks bring the wizard to the parameter page, where Next waits for
                // the check.
                for (int page = 0; page < 7; page++)
                    wizard.Step(true);
                wizard.CheckParameters();
                // With the check passed, Next jumps from page 7 straight to the jog test on page
                // 9.
                Assert.Equal("9 JogTest <>", wizard.Step(true));
                // Going back skips page 8 as well and lands on the parameter page with Next
                // disabled again, unlike the walk through pole detection.
                Assert.Equal("7 ParaCheck <", wizard.Step(false));
                // No frame addresses 0x0E06 at all, so pole detection is neither switched on nor
                // off.
                Assert.DoesNotContain(":01060E06", wizard.Drive.Log);
            }
        }

        [Fact]
        public void SdcADrivesWalkTheShortPageListAndThePassedCheckEnablesNext()
        {
            // SDC_A uses the short page list; 0x0E0A preset to 0x8000 puts PL-06 out of range.
            using (Wizard wizard = new Wizard(ServoTypes.SDC_A, "0x0E0A=8000"))
            {
                Assert.Equal("0 InitPara_E >", wizard.State);
                // Next skips pages 1 to 3 and goes from page 0 to page 4.
                Assert.Equal("4 Temp_2_E <>", wizard.Step(true));
                Assert.Equal("5 TuneSelect_E <>", wizard.Step(true));
                Assert.Equal("7 ParaCheck_E <", wizard.Step(true));
                // PL-06 (0x0E0A) reads 32768, past its range 0-32767.
                Assert.Contains("參數超出範圍: PL06", wizard.CheckParameters());
                Assert.Equal("7 ParaCheck_E <", wizard.State);
                // The check reads PL-06 from the drive with function 03, address 0x0E0A, one
                // register.
                Assert.Contains("trc << :01030E0A0001", wizard.Drive.Log);
                string errMsg;
                // Writing decimal 100 to 0x0E0A through Communication, outside the wizard, brings
                // PL-06 back into range.
                Assert.True(GalvoNor.Communication.WriteParameter(0x0E, 0x0A, 1, "100", false, false, out errMsg), errMsg);
                Assert.Null(wizard.CheckParameters());
                // From the passed check, Next skips pages 8 and 9 and goes to the end page.
                Assert.Equal("10 End <", wizard.Step(true));
                // Back on the parameter page, Next waits for the check again.
                Assert.Equal("7 ParaCheck_E <", wizard.Step(false));
                Assert.Equal("5 TuneSelect_E <>", wizard.Step(false));
                Assert.Equal("4 Temp_2_E <>", wizard.Step(false));
                Assert.Equal("0 InitPara_E >", wizard.Step(false));
            }
        }

        [Fact]
        public void JogSetsSpeedAndAccDecRunsWhileHeldAndStops()
        {
            using (Wizard wizard = new Wizard(ServoTypes.SDC_A))
            {
                LinearMotor_JogTest jog = wizard.Get<LinearMotor_JogTest>("linearMotor_JogTest1");
                Dialogs.Get<TextBox>(jog, "tb_JogTest_Spd").Text = "100";
                Dialogs.Get<TextBox>(jog, "tb_JogTest_Acc_Dec").Text = "500";
                // The speed-set handler writes jog mode, acceleration and speed, and starts the
                // jog timer.
                Wizard.Call(jog, "Bt_JogTest_SpdSet_Click", jog, EventArgs.Empty);
                Assert.True(jog.timer_JOG.Enabled);
                // The timer polls the jog status while the jog runs.
                for (DateTime end = DateTime.Now.AddMilliseconds(100); DateTime.Now < end; )
                    Application.DoEvents();
                // The mouse handlers are called directly; each press writes a run command and each
                // release writes 0 to stop.
                MouseEventArgs mouse = new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0);
                Wizard.Call(jog, "bt_JogTest_Pos_MouseDown", jog, mouse);
                Wizard.Call(jog, "bt_JogTest_Pos_MouseUp", jog, mouse);
                Wizard.Call(jog, "Bt_JogTest_Neg_MouseDown", jog, mouse);
                Wizard.Call(jog, "Bt_JogTest_Neg_MouseUp", jog, mouse);
                Wizard.Call(jog, "Bt_JogTest_END_Click", jog, EventArgs.Empty);
                Assert.False(jog.timer_JOG.Enabled);
                string log = wizard.Drive.Log;
                // Expected writes: 0x0901=3 jog mode, 0x0902=0x01F4 (500) acceleration,
                // 0x0903=0x0064 (100) speed, 0x0904=1 forward, 0 stop, 2 reverse, 0 stop, and
                // 0x0901=0 on END.
                string[] writes = { ":010609010003", ":0106090201F4", ":010609030064", ":010609040001", ":010609040000", ":010609040002", ":010609040000", ":010609010000" };
                int at = 0;
                foreach (string write in writes)
                {
                    // Each search starts at the position of the previous match, so each write can
                    // only be found at or after the one before it; IndexOf gives -1 when one is
                    // missing.
                    at = log.IndexOf("trc << " + write, at, StringComparison.Ordinal);
                    Assert.True(at >= 0, write);
                }
                // The timer's poll reads one register at 0x0900.
                Assert.Contains("trc << :010309000001", log);
            }
        }

        [Fact]
        public void InvertingTheDirectionTogglesPA35AndAsksForARestart()
        {
            using (Wizard wizard = new Wizard(ServoTypes.SDC_A))
            {
                LinearMotor_JogTest jog = wizard.Get<LinearMotor_JogTest>("linearMotor_JogTest1");
                // The first click writes 1 to register 0x0344, and the second writes 0 back; each
                // click shows a message asking for a power cycle.
                Assert.Contains("請斷電重開", Dialogs.CloseMessageBox(() => Wizard.Call(jog, "Bt_JogTest_InverseDir_Click", jog, EventArgs.Empty)));
                Assert.Contains("trc << :010603440001", wizard.Drive.Log);
                Dialogs.CloseMessageBox(() => Wizard.Call(jog, "Bt_JogTest_InverseDir_Click", jog, EventArgs.Empty));
                Assert.Contains("trc << :010603440000", wizard.Drive.Log);
            }
        }

        [Fact]
        public void TheLanguageMenuRelocalisesEveryPageAndTheMessages()
        {
            using (Wizard wizard = new Wizard(ServoTypes.SDC_A))
            {
                LinearMotor_JogTest jog = wizard.Get<LinearMotor_JogTest>("linearMotor_JogTest1");
                Label title = Dialogs.Get<Label>(wizard.Get<LinearMotorBase>("linearMotor_InitPara1"), "label_Title");
                // Switching to en-US retranslates controls on every page, including pages not
                // shown, and the wizard's message table.
                Dialogs.Get<ToolStripMenuItem>(wizard.Main, "menuEnUS").PerformClick();
                Assert.Equal("Forward", Dialogs.Get<Button>(jog, "bt_JogTest_Pos").Text);
                Assert.Equal("Initial parameters", title.Text);
                Assert.Equal("To invert the direction:\r\n\r\n1. Click \"Invert direction\".\r\n2. Switch the drive off and on again.", Dialogs.Get<Label>(jog, "label5").Text);
                // MessageString[4] is the write-failure message and switches with the language.
                Assert.Equal("Write failed!", UsbConnect_DD.GlobalVariable.MessageString[4]);
                Dialogs.Get<ToolStripMenuItem>(wizard.Main, "menuZhTW").PerformClick();
                Assert.Equal("正方向運轉", Dialogs.Get<Button>(jog, "bt_JogTest_Pos").Text);
                Assert.Equal("初始參數確認", title.Text);
                Assert.Equal("寫入失敗!", UsbConnect_DD.GlobalVariable.MessageString[4]);
            }
        }

        [Fact]
        public void AJogWriteWithTheLinkClosedReportsTheWizardsMessage()
        {
            using (Wizard wizard = new Wizard(ServoTypes.SDC_A))
            {
                LinearMotor_JogTest jog = wizard.Get<LinearMotor_JogTest>("linearMotor_JogTest1");
                // Drive.Disconnect is static and closes the link beneath the open wizard.
                Drive.Disconnect();
                string message = Dialogs.CloseMessageBox(() => Wizard.Call(jog, "bt_JogTest_Pos_MouseDown", jog, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));
                // The message joins the wizard's write-failed text and the library's USB-not-open
                // text with ==>.
                Assert.Contains("寫入失敗!==>USB設備尚未開啟!", message);
            }
        }
    }
}
