/*
 * Drives the PR-mode window through its private handlers and fields while the Drive fixture
 * answers over Modbus ASCII. The helpers pass calls through to a Window wrapper, and Write and
 * Read always move two words as eight hex digits. The tests check page navigation, the encoding of
 * speed and time tables, parameters, homing and path entries, the tool bar's set transfer through
 * the servoParameterHandler object, the sub-windows, the language switch and input validation. The
 * constructor sets the static settings each test relies on, and Dispose closes the window.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GalvoNor;
using Xunit;

namespace GalvoNor.Tests
{
    /// <summary>
    /// The PR-mode window against the stand-in drive (model 000A, SDP_E2, over Modbus ASCII),
    /// driven through its own handlers.
    /// </summary>
    public class PrModeTests : IClassFixture<Drive>, IDisposable
    {
        /// <summary>
        /// These flags have no Static, since they are only used to reach the instance field
        /// servoParameterHandler.
        /// </summary>
        const BindingFlags All = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        static readonly Type Type = typeof(MainForm).Assembly.GetType("GalvoNor.FunctionDlg.PrMode");
        readonly Window window;

        public PrModeTests(Drive drive)
        {
            drive.Connect("ascii");
            Properties.Settings.Default.Online = true;
            GlobalVariable.CurrentLanguage = "zh-TW";
            GlobalVariable.ServoType = ServoTypes.SDP_E2;
            // The series the parameter list takes from the drive when it opens.
            Properties.Settings.Default.CurrentServoSeries = "SDP_E2";
            window = new Window("PrMode");
        }

        public void Dispose()
        {
            window.Dispose();
        }

        MainForm main
        {
            get { return window.Main; }
        }

        Form form
        {
            get { return window.Form; }
        }

        object Call(string name, params object[] args)
        {
            return window.Call(name, args);
        }

        void Click(string handler)
        {
            window.Click(handler);
        }

        T Get<T>(string field)
        {
            return window.Get<T>(field);
        }

        /// <summary>
        /// Always a two-word hex write, for example "0000012C" for 300.
        /// </summary>
        static void Write(int group, int command, string value)
        {
            string errMsg;
            Assert.True(Communication.WriteParameter(group, command, 2, value, true, false, out errMsg), errMsg);
        }

        static string Read(int group, int command)
        {
            string errMsg;
            // Returns eight hex digits covering the two words.
            return Communication.ReadParameter(group, command, 2, 8, true, false, out errMsg);
        }

        [Fact]
        public void TheLeftNavigationSwitchesThePages()
        {
            TabControl pages = Get<TabControl>("tab_MainPanel");
            // The window opens on tabPage2, the page that btn_homeSet also leads to.
            Assert.Same(Get<TabPage>("tabPage2"), pages.SelectedTab);
            foreach (string[] pair in new[] { new[] { "btn_SpeedSet", "tab_SpeedTimeSet" }, new[] { "btn_OtherParaSet", "tabPage1" },
                new[] { "btn_Pr64", "tabMainPage3" }, new[] { "btn_homeSet", "tabPage2" } })
            {
                // One handler serves all the left buttons; the sender passed in decides which page
                // is shown.
                Call("btn_Left_Click", Get<Button>(pair[0]), EventArgs.Empty);
                Assert.Same(Get<TabPage>(pair[1]), pages.SelectedTab);
            }
        }

        [Fact]
        public void SpeedTimeTablesAreReadAndWrittenLowWordFirst()
        {
            // 0x00012345 is shown in decimal as 74565 in the first box.
            Write(0x08, 0x60, "00012345");
            Click("but_READ1_speedtime_Click");
            TextBox[] boxes = Get<TextBox[]>("tb_speedwrite");
            Assert.Equal("74565", boxes[0].Text);
            // Box n maps to command 0x60 + 2n, so box 16 is 0x80; 300 is written as 0x0000012C.
            boxes[16].Text = "300";
            Click("btn_WRITE1speedtime_Click");
            Assert.Equal("0000012C", Read(0x08, 0x80));
        }

        [Fact]
        public void OtherParametersAndHomingAreWrittenAndReadBack()
        {
            Get<TextBox>("tb_PA06").Text = "3";
            Get<ComboBox>("cb_EV2_ON").SelectedIndex = 5;
            // One click writes both tb_PA06 (to 0x03/0x0A) and the EV2 choice (to 0x08/0xA4).
            Click("but_WRITE2_Parameter_Click");
            Assert.Equal("00000003", Read(0x03, 0x0A));
            Assert.Equal("00000050", Read(0x08, 0xA4));
            Get<TextBox>("tb_PA06").Text = "1";
            Get<ComboBox>("cb_EV2_ON").SelectedIndex = 0;
            // The fields are reset first, so the read has to restore them from the drive.
            Click("but_READ2_Parameter_Click");
            Assert.Equal("3", Get<TextBox>("tb_PA06").Text);
            Assert.Equal(5, Get<ComboBox>("cb_EV2_ON").SelectedIndex);

            Get<ComboBox>("cb_homePA04_X").SelectedIndex = 10;
            Get<TextBox>("tb_Home_PA08").Text = "250";
            Get<ComboBox>("cb_Home_PRi").SelectedIndex = 12;
            // Index 10 goes to 0x03/0x06 as 0x0A, and 250 goes to 0x03/0x0E as 0xFA.
            Click("but_WRITE3_Home_Click");
            Assert.Equal("0000000A", Read(0x03, 0x06));
            Assert.Equal("000000FA", Read(0x03, 0x0E));
            Get<ComboBox>("cb_homePA04_X").SelectedIndex = 0;
            Get<ComboBox>("cb_Home_PRi").SelectedIndex = 0;
            Click("but_READ3_Home_Click");
            Assert.Equal(10, Get<ComboBox>("cb_homePA04_X").SelectedIndex);
            Assert.Equal(12, Get<ComboBox>("cb_Home_PRi").SelectedIndex);
            Assert.Equal("250", Get<TextBox>("tb_Home_PA08").Text);
        }

        /// <summary>
        /// Each path type is written to the drive and read back into the editor unchanged: the
        /// decoding is the inverse of the encoding.
        /// </summary>
        [Fact]
        public void EachPathTypeIsWrittenAndReadBackUnchanged()
        {
            ComboBox type = Get<ComboBox>("cb_typechoose");
            // The fifth control in panel4 is the path button passed to the handler, so the PR64
            // tab opens at that path.
            Control path = Get<Panel>("panel4").Controls[4];
            Call("btnPRi_showTabPR64_Click", path, EventArgs.Empty);
            for (int i = 0; i < type.Items.Count; i++)
            {
                type.SelectedIndex = i;
                Get<TextBox>("tb1_bigdata").Text = Get<TextBox>("tb2_bigdata").Text = Get<TextBox>("tbA_bigdata").Text = "-1000";
                Get<TextBox>("tb8_bigdata_panelADD").Text = "7";
                Get<ComboBox>("cb2_16PenSPD").SelectedIndex = Get<ComboBox>("cbA_16PenDLY").SelectedIndex = 3;
                Get<ComboBox>("cb7_bigdata").SelectedIndex = 9;
                Get<RadioButton>("Radbtn2_11").Checked = true;
                Get<RadioButton>("RadbtnA_opt5YES").Checked = true;
                Click("btn_WRITE4_writedata_Click");
                string[][] written = Get<string[][]>("PR64WriteData");
                // Path entry n keeps its control word at command 4 + 4n and its data two commands
                // after that: entry 4 uses 0x14 and 0x16.
                string word = written[0][4], data = written[1][4];
                Assert.Equal(word, Read(0x07, 0x14));

                // Both the editor's stored words and the type selection are cleared, so only
                // reading from the drive can restore them.
                written[0][4] = written[1][4] = "00000000";
                type.SelectedIndex = 0;
                Click("btn_READ4_Click");
                Assert.Equal(i, type.SelectedIndex);
                Click("btn_WRITE4_writedata_Click");
                // Writing again after the read must reproduce the same two words, which shows the
                // editor decoded them without loss.
                Assert.Equal(new[] { word, data }, new[] { Get<string[][]>("PR64WriteData")[0][4], Get<string[][]>("PR64WriteData")[1][4] });
            }
        }

        /// <summary>
        /// Type 8 names the parameter by the number its item shows (PB's list skips 23, PA's ends
        /// with 39, 40, 42, 43), and every number it offers has a range.
        /// </summary>
        [Fact]
        public void TypeEightTakesTheParameterItsItemShows()
        {
            ComboBox group = Get<ComboBox>("cb_type8_group"), number = Get<ComboBox>("cb_type8_number");
            Label range = Get<Label>("labRange");
            // Item "28" of group 1 has the range (1-300); the loops then require every item in
            // every group to show a range other than "()".
            group.SelectedIndex = 1;
            number.SelectedItem = "28";
            Assert.Equal("(1-300)", range.Text);
            for (int g = 0; g < group.Items.Count; g++)
            {
                group.SelectedIndex = g;
                for (int i = 0; i < number.Items.Count; i++)
                {
                    number.SelectedIndex = i;
                    Assert.NotEqual("()", range.Text);
                }
            }

            // PA42 is hexadecimal: its value is taken and shown as hex.
            Call("btnPRi_showTabPR64_Click", Get<Panel>("panel4").Controls[4], EventArgs.Empty);
            Get<ComboBox>("cb_typechoose").SelectedIndex = 5;
            group.SelectedIndex = 0;
            number.SelectedItem = "42";
            Get<TextBox>("tb8_bigdata_panelADD").Text = "E8";
            Click("btn_WRITE4_writedata_Click");
            // The hex entry E8 is stored unchanged as the data word of entry 4, at 0x07/0x16.
            Assert.Equal("000000E8", Read(0x07, 0x16));
            Get<TextBox>("tb8_bigdata_panelADD").Text = "0";
            Click("btn_READ4_Click");
            Assert.Equal("42", number.SelectedItem);
            Assert.Equal("E8", Get<TextBox>("tb8_bigdata_panelADD").Text);
        }

        [Fact]
        public void RunningAndStoppingAPathWritePF82AndThePollShowsIt()
        {
            Get<TextBox>("tB_runPATH").Text = "12";
            Click("btn_runPATH_Write_Click");
            // 12 is written to 0x08/0xA2 as 0x0C, and stopping writes 0x3E8 (1000) to the same
            // address.
            Assert.Equal("0000000C", Read(0x08, 0xA2));
            Get<CheckBox>("ck_showPATH").Checked = true;
            // The poll's read and update steps are called directly instead of waiting for a timer.
            object data = Call("ReadCurrentPrPATH");
            Call("UpdateCurrentPrPATH", data);
            Assert.Equal("12", Get<Label>("lab_showPATH").Text);
            Click("btn_stopPATH_Write_Click");
            Assert.Equal("000003E8", Read(0x08, 0xA2));
        }

        [Fact]
        public void TheToolBarReadsWritesSavesAndOpensTheWholeSet()
        {
            // These seed path entry 1 (at 0x07/0x08) and speed box 0 (0x08/0x60, where 0x77 is 119
            // in decimal).
            Write(0x07, 0x08, "00000012");
            Write(0x08, 0x60, "00000077");
            Click("tbReadAllParameter_Click");
            // The tool bar's transfers and file work go through this private handler object.
            object handler = Type.GetField("servoParameterHandler", All).GetValue(form);
            WaitForTransfer(handler);
            Assert.Equal("00000012", Get<string[][]>("PR64WriteData")[0][1]);
            Assert.Equal("119", Get<TextBox[]>("tb_speedwrite")[0].Text);

            Get<TextBox[]>("tb_speedwrite")[0].Text = "321";
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".par");
            // StoreParameterSet copies the boxes into the handler before it saves, and
            // LoadParameterSet below copies the opened set back into the boxes.
            Call("StoreParameterSet");
            string message = null;
            object[] args = { file, message };
            // The overloads are chosen by a signature with a by-ref string; reflection writes the
            // error text back into args[1].
            Dialogs.CloseMessageBox(() => handler.GetType().GetMethod("SaveParameterSet", new[] { typeof(string), typeof(string).MakeByRefType() }).Invoke(handler, args));
            Click("tbNewParameterFile_Click");
            Assert.Equal("0", Get<TextBox[]>("tb_speedwrite")[0].Text);
            args = new object[] { file, null };
            Assert.True((bool)handler.GetType().GetMethod("OpenParameterSet", new[] { typeof(string), typeof(string).MakeByRefType() }).Invoke(handler, args), (string)args[1]);
            Call("LoadParameterSet");
            Assert.Equal("321", Get<TextBox[]>("tb_speedwrite")[0].Text);
            File.Delete(file);

            // Writing the whole set ends with message 108, and box 0's 321 reaches 0x08/0x60 as
            // 0x141.
            Assert.Contains(GlobalVariable.MessageString[108], Dialogs.CloseMessageBox(() =>
            {
                Click("tbWriteParameters_Click");
                WaitForTransfer(handler);
            }));
            Assert.Equal("00000141", Read(0x08, 0x60));
        }

        internal static void WaitForTransfer(object handler)
        {
            // The field belongs to the parameter list form type, so the handler passed in must be
            // an instance of that type.
            FieldInfo type = ParameterList.Type.GetField("communicationType", All);
            System.Diagnostics.Stopwatch watch = System.Diagnostics.Stopwatch.StartNew();
            // The do-while pumps messages at least once before it tests the state, and gives up
            // after 60 seconds.
            do
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
            while (type.GetValue(handler).ToString() != "None" && watch.Elapsed.TotalSeconds < 60);
        }

        [Fact]
        public void SubWindowsOpenAndLanguageAndBadEntriesAreHandled()
        {
            // Both buttons show their sub-windows, which are kept in the fields checked below.
            Click("btn_division_Click");
            Click("btn_toolmagazine_Click");
            Assert.True(Get<Form>("pRmodeDivision").Visible);
            Assert.True(Get<Form>("toolMagazine").Visible);

            GlobalVariable.CurrentLanguage = "en-US";
            ((IFunctionForm)form).LanguageChanged(PublicMethod.GetLanguageFilePath());
            Assert.Equal("PR Mode", form.Text);
            GlobalVariable.CurrentLanguage = "zh-TW";

            TextBox box = Get<TextBox[]>("tb_speedwrite")[0];
            box.Text = "70000";
            CancelEventArgs cancel = new CancelEventArgs();
            // Validating 70000 raises message 18 and cancels the event, so the box keeps focus.
            Assert.Contains(GlobalVariable.MessageString[18], Dialogs.CloseMessageBox(() => Call("tb_Validating", box, cancel)));
            Assert.True(cancel.Cancel);
        }

        [Theory]
        [InlineData("Small")]
        [InlineData("Big")]
        public void FontVariantsOpen(string font)
        {
            // The font setting is read as the window is built; the finally block restores the
            // default so later tests are not affected.
            Properties.Settings.Default.CurrentFont = font;
            try
            {
                using (Form other = (Form)Activator.CreateInstance(Type))
                {
                    // The window is shown inside the main form, as the other windows are.
                    other.MdiParent = main;
                    other.Show();
                    Assert.True(other.Visible);
                }
            }
            finally
            {
                Properties.Settings.Default.CurrentFont = "Regular";
            }
        }
    }
}
