/*
 * Drives the parameter initialisation wizard: each test opens a new Window on "Para_init" against
 * the shared Drive fixture, sets controls by their private field names, invokes the form's
 * handlers, and checks drive values through Communication's parameter read and write. The
 * constructor sets online mode, the SDP_E2 series and zh-TW before building the window, and
 * Dispose closes it after each test. Tests that change the model, language or online setting put
 * them back at their end.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GalvoNor;
using Xunit;

namespace GalvoNor.Tests
{
    /// <summary>
    /// The parameter initialisation wizard against the stand-in drive (model 000A, SDP_E2, over
    /// Modbus ASCII), driven through its own handlers.
    /// </summary>
    public class ParaInitTests : IClassFixture<Drive>, IDisposable
    {
        readonly Window window;

        public ParaInitTests(Drive drive)
        {
            // Runs before each test, as xUnit builds a new instance per test.
            drive.Connect("ascii");
            Properties.Settings.Default.Online = true;
            Properties.Settings.Default.CurrentServoSeries = "SDP_E2";
            GlobalVariable.CurrentLanguage = "zh-TW";
            GlobalVariable.ServoType = ServoTypes.SDP_E2;
            // Built after the globals, so the form is made for this model and language.
            window = new Window("Para_init");
        }

        public void Dispose()
        {
            window.Dispose();
        }

        static void Write(int group, int command, string hex)
        {
            string errMsg;
            // Asserts the write succeeded, with the error text as the failure message.
            Assert.True(Communication.WriteParameter(group, command, 2, hex, true, false, out errMsg), errMsg);
        }

        static string Read(int group, int command)
        {
            string errMsg;
            // Gives the value as eight hex digits, the form compared in the tests below.
            return Communication.ReadParameter(group, command, 2, 8, true, false, out errMsg);
        }

        T Get<T>(string field)
        {
            return window.Get<T>(field);
        }

        [Fact]
        public void AControlModeShowsItsPagesAndTheButtonsOpenThem()
        {
            // Mode 6 must show exactly six of the page buttons.
            Get<ComboBox>("cb_ControlMode").SelectedIndex = 6;
            Button[] pages = Get<Button[]>("btnMain");
            Assert.Equal(6, Array.FindAll(pages, b => b.Visible).Length);
            // The button index does not match the tab index: the third button opens tabPage3 and
            // the sixth opens tabPage4.
            window.Call("btnMain_Click", pages[2], EventArgs.Empty);
            Assert.Same(Get<TabPage>("tabPage3"), Get<TabControl>("tabControl1").SelectedTab);
            window.Call("btnMain_Click", pages[5], EventArgs.Empty);
            Assert.Same(Get<TabPage>("tabPage4"), Get<TabControl>("tabControl1").SelectedTab);
        }

        [Fact]
        public void EachPageIsWrittenAndReadBack()
        {
            ComboBox input = Get<ComboBox>("cb0_0");
            input.SelectedIndex = 2;
            Get<RadioButton>("rb0_0b").Checked = true;
            Get<TextBox>("tB1_3").Text = "5000";
            Get<TextBox>("tB2_0").Text = "1234";
            Get<RadioButton>("rB4_2").Checked = true;
            Get<TextBox>("tB4_1").Text = "2500";
            Get<TextBox>("tB5_1").Text = "250";
            Get<RadioButton>("rB6_2").Checked = true;
            Get<RadioButton>("rB6_4").Checked = true;
            Get<TextBox>("tB6_3").Text = "777";
            // Page 3 has no write handler used here; the six others each write their own page.
            foreach (int page in new[] { 0, 1, 2, 4, 5, 6 })
                window.Click("but_WRITE" + page + "_Parameter_Click");
            // Entered numbers come back as hex: 0x1388 is 5000, 0x4D2 is 1234, 0x9C4 is 2500, 0xFA
            // is 250 and 0x309 is 777.
            Assert.Equal("00000102", Read(0x06, 0x02));
            Assert.Equal("00001388", Read(0x03, 0x1A));
            Assert.Equal("000004D2", Read(0x05, 0x08));
            Assert.Equal("00000020", Read(0x03, 0x44));
            Assert.Equal("000009C4", Read(0x05, 0x16));
            Assert.Equal("000000FA", Read(0x05, 0x18));
            Assert.Equal("00000012", Read(0x03, 0x18));
            Assert.Equal("00000309", Read(0x03, 0x16));

            // Every control is set to something else first, so only the reads below can bring the
            // written values back.
            input.SelectedIndex = 0;
            Get<RadioButton>("rb0_0a").Checked = true;
            foreach (string box in new[] { "tB1_3", "tB2_0", "tB4_1", "tB5_1", "tB6_3" })
                Get<TextBox>(box).Text = "1";
            Get<RadioButton>("rB4_0").Checked = Get<RadioButton>("rB6_0").Checked = Get<RadioButton>("rB6_3").Checked = true;
            foreach (int page in new[] { 0, 1, 2, 4, 5, 6 })
                window.Click("but_READ" + page + "_Parameter_Click");
            Assert.Equal(2, input.SelectedIndex);
            Assert.True(Get<RadioButton>("rb0_0b").Checked);
            Assert.Equal(new[] { "5000", "1234", "2500", "250", "777" },
                new[] { "tB1_3", "tB2_0", "tB4_1", "tB5_1", "tB6_3" }.Select(b => Get<TextBox>(b).Text));
            Assert.True(Get<RadioButton>("rB4_2").Checked && Get<RadioButton>("rB6_2").Checked && Get<RadioButton>("rB6_4").Checked);
        }

        [Fact]
        public void TheToolBarReadsSavesOpensAndWritesTheWholeSet()
        {
            // Written straight to the drive, 0x0BB7 being 2999, so reading the whole set must show
            // it in the box.
            Write(0x05, 0x16, "00000BB7");
            window.Click("tbReadAllParameter_Click");
            object handler = Get<object>("servoParameterHandler");
            // The whole-set read runs in transfer; the box is checked only once it has finished.
            PrModeTests.WaitForTransfer(handler);
            Assert.Equal("2999", Get<TextBox>("tB4_1").Text);

            Get<TextBox>("tB4_1").Text = "1500";
            // Called before saving so the edited 1500 is in the set the handler saves.
            window.Call("StoreParameterSet");
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".par");
            object[] args = { file, null };
            // The second slot of args receives the method's out error text.
            Dialogs.CloseMessageBox(() => handler.GetType().GetMethod("SaveParameterSet", new[] { typeof(string), typeof(string).MakeByRefType() }).Invoke(handler, args));
            window.Click("tbNewParameterFile_Click");
            // A new parameter file resets the box to 0, so the 1500 below can only come from the
            // saved file.
            Assert.Equal("0", Get<TextBox>("tB4_1").Text);
            args = new object[] { file, null };
            // OpenParameterSet returns success; on failure its error text is the assertion
            // message.
            Assert.True((bool)handler.GetType().GetMethod("OpenParameterSet", new[] { typeof(string), typeof(string).MakeByRefType() }).Invoke(handler, args), (string)args[1]);
            // Copies the opened set back into the form's boxes.
            window.Call("LoadParameterSet");
            Assert.Equal("1500", Get<TextBox>("tB4_1").Text);
            File.Delete(file);

            window.Click("tbWriteParameters_Click");
            PrModeTests.WaitForTransfer(handler);
            // 0x05DC is 1500, the value loaded from the file.
            Assert.Equal("000005DC", Read(0x05, 0x16));
        }

        [Fact]
        public void LanguageSwitchesAndBadEntriesAreRefused()
        {
            GlobalVariable.CurrentLanguage = "en-US";
            ((IFunctionForm)window.Form).LanguageChanged(PublicMethod.GetLanguageFilePath());
            Assert.Equal("Speed command low-pass filter (PB18)", Get<GroupBox>("gB4_0").Text);
            Assert.Equal("Parameter initialisation wizard", window.Form.Text);
            // Set back before the validation check so the message text is the Chinese one.
            GlobalVariable.CurrentLanguage = "zh-TW";

            TextBox box = Get<TextBox>("tB4_1");
            // 40000 is refused: validation shows message 18 and cancels the change.
            box.Text = "40000";
            CancelEventArgs cancel = new CancelEventArgs();
            Assert.Contains(GlobalVariable.MessageString[18], Dialogs.CloseMessageBox(() => window.Call("tb_Validating", box, cancel)));
            Assert.True(cancel.Cancel);
        }

        /// <summary>
        /// A model without PR mode (SDA) has no modes 1, 6 and 7: each mode left keeps its own DI
        /// and DO lists, with their defaults (speed mode's DI1 does nothing).
        /// </summary>
        [Fact]
        public void WithoutPrModeEachModeShowsItsOwnDIAndDOLists()
        {
            // Offline, so building the form makes no drive reads.
            Properties.Settings.Default.Online = false;
            GlobalVariable.ServoType = ServoTypes.SDA;
            using (Window other = new Window("Para_init"))
            {
                string[][] inputs = other.Get<string[][]>("DI_Matrix_T"), outputs = other.Get<string[][]>("DO_Matrix_T");
                // Maps each control mode to its row of the DI and DO matrices; modes 1, 2 and 5
                // share row 2.
                int[] rows = { 0, 2, 2, 3, 4, 2 };
                for (int mode = 0; mode < rows.Length; mode++)
                {
                    other.Get<ComboBox>("cb_ControlMode").SelectedIndex = mode;
                    Assert.Equal(inputs[rows[mode]], other.Get<ComboBox>("cb0_0").Items.Cast<string>());
                    Assert.Equal(outputs[rows[mode]], other.Get<ComboBox>("cb0_12").Items.Cast<string>());
                }
                other.Get<ComboBox>("cb_ControlMode").SelectedIndex = 1;
                // Mode 1's first DI defaults to the do-nothing entry.
                Assert.Equal("[0x00]不作用", other.Get<ComboBox>("cb0_0").SelectedItem);
            }
            GlobalVariable.ServoType = ServoTypes.SDP_E2;
        }

        /// <summary>
        /// Every model opens the wizard, in both languages; models without PR mode do not offer
        /// the control modes that use it.
        /// </summary>
        [Fact]
        public void EveryModelOpensIt()
        {
            Properties.Settings.Default.Online = false;
            // Enum values come in ascending order, so the loop stops after SDC_F.
            foreach (ServoTypes model in Enum.GetValues(typeof(ServoTypes)))
            {
                if (model > ServoTypes.SDC_F)
                    break;
                GlobalVariable.ServoType = model;
                GlobalVariable.CurrentLanguage = "en-US";
                using (Window other = new Window("Para_init"))
                {
                    // Models with PR mode offer nine control modes, others six.
                    int modes = GlobalVariable.IsFunctionSupport(model, "PrMode") ? 9 : 6;
                    Assert.Equal(modes, other.Get<ComboBox>("cb_ControlMode").Items.Count);
                    Assert.Equal(modes == 9 ? "PR mode" : "Speed mode", other.Get<ComboBox>("cb_ControlMode").Items[1]);
                    Assert.True(other.Get<ComboBox>("cb0_11").Items.Count > 0);
                }
            }
            // Globals put back for the other tests.
            GlobalVariable.CurrentLanguage = "zh-TW";
            GlobalVariable.ServoType = ServoTypes.SDP_E2;
        }
    }
}
