/*
 * Backs a servo parameter wizard whose pages each map controls onto one WriteDataN table. Row 0 of
 * each table holds register addresses, and row 1 holds values as eight hex digits.
 * PageN_Control2Matrix copies a page's controls into its table, and PageN_Matrix2Control shows the
 * table on the page. ReadPage and WritePage move one table to or from the drive, register by
 * register, and the tool bar loads or stores every table through servoParameterHandler. PA35 sits
 * in both WriteData1[1][0] and WriteData4[1][3]; whenever either page writes it, both copies are
 * kept equal.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace GalvoNor.FunctionDlg
{
    /// <summary>
    /// The wizard's pages and their registers: page N (controls *N_*) reads and writes the
    /// registers of WriteDataN, whose second row holds each value as eight hex digits. The page
    /// buttons on the left follow the control mode (SubBtnText_*); the tool bar handles the whole
    /// parameter set through ServoParameterHandler.
    /// </summary>
    internal partial class Para_init : FunctionForm
    {
        /// <summary>
        /// Path of the language file last passed to LanguageChanged.
        /// </summary>
        private string FilePATH;
        /// <summary>
        /// Only tested for null when the control mode changes, to decide whether the DI/DO lists
        /// are refilled.
        /// </summary>
        private ComboBox[] cb_DIDO;
        /// <summary>
        /// Per-contact radio buttons for inputs and outputs; the b arrays hold the b-contact
        /// choices. Contacts joins them in DI-then-DO order.
        /// </summary>
        private RadioButton[] rb_DI, rb_DIb, rb_DO, rb_DOb;
        /// <summary>
        /// The seven page buttons, filled by tabMainPanelInitial; LanguageChanged tolerates it
        /// still being null.
        /// </summary>
        private Button[] btnMain;

        /// <summary>
        /// Tab page of each page caption of SubBtnText_T.
        /// </summary>
        private TabPage PageOf(string caption)
        {
            // The caption must be one of these seven, since an unknown caption gives index -1 and
            // the array access throws. The captions pair by position with tabPage1..tabPage7.
            string[] captions = { "DI / DO 設定", "一般參數設定", "位置模式設定", "內部速度 / 扭矩", "PR模式設定", "速度模式設定", "扭矩模式設定" };
            return new TabPage[] { tabPage1, tabPage2, tabPage3, tabPage4, tabPage5, tabPage6, tabPage7 }[Array.IndexOf(captions, caption)];
        }

        private void tabMainPanelInitial()
        {
            btnMain = new Button[] { btnMain0, btnMain1, btnMain2, btnMain3, btnMain4, btnMain5, btnMain6 };
        }

        /// <summary>
        /// A control mode shows its pages' buttons and opens on its first page.
        /// </summary>
        private void cb_ControlMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Row of page captions for the chosen mode, in the current language; only that row's
            // length and texts are used here.
            string[] texts = SubBtnText()[cb_ControlMode.SelectedIndex];
            for (int i = 0; i < btnMain.Length; i++)
            {
                // Buttons beyond the mode's page count are hidden, so a mode with three pages
                // shows btnMain0..btnMain2.
                btnMain[i].Visible = i < texts.Length;
                if (i < texts.Length)
                    btnMain[i].Text = texts[i];
            }
            // New_pulseCommandForm runs only once cb_DIDO has been set, so selection changes made
            // before then leave the lists as they are.
            if (cb_DIDO != null)
                New_pulseCommandForm();
            // Acts as a click on the first button, so the first page opens and is highlighted.
            btnMain_Click(btnMain[0], EventArgs.Empty);
        }

        private string[][] SubBtnText()
        {
            // Any language other than en-US or zh-CN falls back to the SubBtnText_T captions.
            return GlobalVariable.CurrentLanguage == "en-US" ? SubBtnText_U : GlobalVariable.CurrentLanguage == "zh-CN" ? SubBtnText_C : SubBtnText_T;
        }

        private void btnMain_Click(object sender, EventArgs e)
        {
            // Position of the clicked button, which matches the position of its caption in the
            // mode's row.
            int index = Array.IndexOf(btnMain, sender);
            // The page is looked up through SubBtnText_T whatever the shown language, so every
            // language's table must list a mode's pages in the same order as SubBtnText_T.
            tabControl1.SelectedTab = PageOf(SubBtnText_T[cb_ControlMode.SelectedIndex][index]);
            foreach (Button button in btnMain)
                button.BackColor = button == sender ? Color.LightSkyBlue : SystemColors.Control;
        }

        /// <summary>
        /// The DI/DO row of each control mode: position, PR, speed, position and speed, position
        /// and torque (torque alone and speed/torque take the speed row). ForSeriesDelete drops a
        /// mode's row with the mode.
        /// </summary>
        private int[] DIDORows = { 0, 1, 2, 2, 3, 4, 1, 1, 2 };

        private int DIDORow()
        {
            // With no mode selected (SelectedIndex -1), row 0 is used.
            return DIDORows[Math.Max(cb_ControlMode.SelectedIndex, 0)];
        }

        /// <summary>
        /// Fills the DI/DO lists for the control mode with their default functions (a contact).
        /// </summary>
        private void New_pulseCommandForm()
        {
            int row = DIDORow();
            // The DI and DO item lists are chosen by language like the button captions, then
            // indexed by the mode's DI/DO row.
            string[][] inputs = GlobalVariable.CurrentLanguage == "en-US" ? DI_Matrix_U : GlobalVariable.CurrentLanguage == "zh-CN" ? DI_Matrix_C : DI_Matrix_T;
            string[][] outputs = GlobalVariable.CurrentLanguage == "en-US" ? DO_Matrix_U : GlobalVariable.CurrentLanguage == "zh-CN" ? DO_Matrix_C : DO_Matrix_T;
            ComboBox[] lists = { cb0_0, cb0_1, cb0_2, cb0_3, cb0_4, cb0_5, cb0_6, cb0_7, cb0_8, cb0_9, cb0_10, cb0_11, cb0_12, cb0_13, cb0_14, cb0_15, cb0_16, cb0_17 };
            for (int i = 0; i < lists.Length; i++)
            {
                lists[i].Items.Clear();
                // Lists 0 to 11 are inputs and 12 to 17 are outputs. For example, list 14 takes
                // its items from the DO row and its default from DO_SelectedIndex[row][2].
                lists[i].Items.AddRange(i < 12 ? inputs[row] : outputs[row]);
                lists[i].SelectedIndex = i < 12 ? DI_SelectedIndex[row][i] : DO_SelectedIndex[row][i - 12];
            }
            // Every contact is reset to its a-contact button, matching a default function code
            // without the 0x100 flag.
            foreach (RadioButton contact in new RadioButton[] { rb0_0a, rb0_1a, rb0_2a, rb0_3a, rb0_4a, rb0_5a, rb0_6a, rb0_7a, rb0_8a, rb0_9a, rb0_10a, rb0_11a, rb0_12a, rb0_13a, rb0_14a, rb0_15a, rb0_16a, rb0_17a })
                contact.Checked = true;
        }

        /// <summary>
        /// Shows the values of PA35 (0x0344) and PA39 (0x034C) that the general page and the
        /// speed page share.
        /// </summary>
        private void Read_initData()
        {
            // Offline, nothing is read and the pages keep their current values.
            if (!Properties.Settings.Default.Online)
                return;
            string message;
            for (int i = 0; i < Read_InitData[0].Length; i++)
            {
                // Read_InitData[0] holds the addresses; row 1 receives each value in the same
                // eight-digit form the pages use.
                string value = ReadRegister(Read_InitData[0][i], out message);
                // A failed read stops silently, before anything is copied into the page tables;
                // values already read stay in Read_InitData[1] only.
                if (value == null)
                    return;
                Read_InitData[1][i] = value;
            }
            // PA35 is copied into both tables that share it, so the general page and the speed
            // page start from the same value.
            WriteData1[1][0] = WriteData4[1][3] = Read_InitData[1][0];
            WriteData1[1][1] = Read_InitData[1][1];
            Page1_Matrix2Control();
            Page4_Matrix2Control();
        }

        /// <summary>
        /// Models without PR mode (no PE/PF groups) do not offer the control modes that use it.
        /// </summary>
        private void ForSeriesDelete()
        {
            // The three modes are removed together and in descending order, 7 then 6 then 1, so
            // each removal leaves the remaining indexes unshifted.
            if (!GlobalVariable.IsFunctionSupport(GlobalVariable.ServoType, "PrMode"))
            {
                foreach (int mode in new int[] { 7, 6, 1 })
                {
                    // Every per-mode array drops the same index as the combo box, keeping mode
                    // index, captions and DI/DO row aligned.
                    SubBtnText_T = SubBtnText_T.Where((t, i) => i != mode).ToArray();
                    SubBtnText_C = SubBtnText_C.Where((t, i) => i != mode).ToArray();
                    SubBtnText_U = SubBtnText_U.Where((t, i) => i != mode).ToArray();
                    DIDORows = DIDORows.Where((t, i) => i != mode).ToArray();
                    cb_ControlMode.Items.RemoveAt(mode);
                }
                // Selecting mode 0 afterwards puts the combo on a valid item in the shortened
                // list.
                cb_ControlMode.SelectedIndex = 0;
            }
        }

        public override void LanguageChanged(string filePath)
        {
            FilePATH = filePath;
            underpanel(this);
            // The window title comes from the language file's "Parameter Initial Wizard" section;
            // an empty result keeps the current title.
            GlobalVariable.GetPrivateProfileString("Parameter Initial Wizard", "Para_init", "", sb, sb.Capacity, filePath);
            if (sb.ToString() != "")
                Text = sb.ToString();
            // sb is cleared after each lookup so the next key's result does not append to the
            // previous one.
            sb.Remove(0, sb.Length);
            foreach (ToolStripItem item in toolStrip1.Items)
            {
                GlobalVariable.GetPrivateProfileString("Parameter Initial Wizard", item.Name, "", sb, sb.Capacity, filePath);
                if (sb.ToString() != "")
                    item.ToolTipText = sb.ToString();
                sb.Remove(0, sb.Length);
            }
            // No selection falls back to mode 0, and the btnMain null check allows this to run
            // before tabMainPanelInitial.
            string[] texts = SubBtnText()[Math.Max(cb_ControlMode.SelectedIndex, 0)];
            for (int i = 0; i < texts.Length && btnMain != null; i++)
                btnMain[i].Text = texts[i];
        }

        #region Input

        /// <summary>
        /// Number boxes take digits and a sign only.
        /// </summary>
        private new void KeyPress(object sender, KeyPressEventArgs e)
        {
            // Control characters such as Backspace pass. A '-' is accepted in any position, so
            // text like "1-2" is only rejected later by tb_Validating.
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '-')
                e.Handled = true;
        }

        /// <summary>
        /// Red marks a value edited since it was last shown; Show sets it back to black.
        /// </summary>
        private void ColorChange_TextChanged(object sender, EventArgs e)
        {
            ((Control)sender).ForeColor = Color.Red;
        }

        /// <summary>
        /// A number box must hold a whole number within the "(min~max)" its row's label gives.
        /// </summary>
        private void tb_Validating(object sender, CancelEventArgs e)
        {
            TextBox box = (TextBox)sender;
            long value;
            string message = null;
            // Anything that is not a whole number within long's range fails first, with message
            // 46.
            if (!long.TryParse(box.Text, out value))
                message = GlobalVariable.MessageString[46];
            else
            {
                // The range comes from any Label on the same parent whose vertical span overlaps
                // the box. A box with no such label accepts any long.
                foreach (Control label in box.Parent.Controls)
                {
                    System.Text.RegularExpressions.Match range = System.Text.RegularExpressions.Regex.Match(label.Text, @"\((-?\d+)~(-?\d+)\)");
                    // For example, a label containing "(0~65535)" beside a box holding 70000 makes
                    // the value out of range.
                    if (label is Label && range.Success && label.Top < box.Bottom && label.Bottom > box.Top
                        && (value < long.Parse(range.Groups[1].Value) || value > long.Parse(range.Groups[2].Value)))
                        message = GlobalVariable.MessageString[18];
                }
            }
            if (message != null)
            {
                MessageBox.Show(this, message, GlobalVariable.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                // Cancelling keeps the focus in the box until the value passes.
                e.Cancel = true;
            }
        }

        /// <summary>
        /// BorderGroupBox draws its frame in BorderColor; a box without one keeps the usual frame.
        /// </summary>
        private void groupBox1_Paint(object sender, PaintEventArgs e)
        {
            BorderGroupBox box = sender as BorderGroupBox;
            // Only an unset BorderColor is filled in, so a color chosen elsewhere stays.
            if (box != null && box.BorderColor == Color.Empty)
                box.BorderColor = SystemColors.ControlDark;
        }

        /// <summary>
        /// The pulse-type picture follows the chosen x (type) and y (logic).
        /// </summary>
        private void rB6_0_CheckedChanged(object sender, EventArgs e)
        {
            // The image index is type times 2 plus logic, ranging from 0 to 5. With rB6_2 and
            // rB6_4 checked, the index is 2*2+1 = 5.
            lab6_0.ImageIndex = Checked(rB6_0, rB6_1, rB6_2) * 2 + Checked(rB6_3, rB6_4);
        }

        private void lab6_0_Click(object sender, EventArgs e)
        {
            // Opens a larger view of the pulse-type picture as a modal dialog, disposed when it
            // closes.
            using (Form picture = new Form { Text = gB6_0.Text, StartPosition = FormStartPosition.CenterParent, ClientSize = new Size(320, 160) })
            {
                picture.Controls.Add(new PictureBox { Dock = DockStyle.Fill, SizeMode = PictureBoxSizeMode.Zoom, Image = lab6_0.Image });
                picture.ShowDialog(this);
            }
        }

        /// <summary>
        /// PA44 = 0 counts the command pulses per turn from the gear ratio, PA44 = 1 from PA45.
        /// </summary>
        private void rB6_9_CheckedChanged(object sender, EventArgs e)
        {
            // rB6_9 is option 0, written to PA44 by Page6_Control2Matrix. With it checked, the
            // gear group is editable and the PA45 box is disabled; otherwise the reverse.
            gB6_1.Enabled = rB6_9.Checked;
            tB6_6.Enabled = !rB6_9.Checked;
        }

        /// <summary>
        /// The second gear group shares the denominator PA07.
        /// </summary>
        private void lab6_7_TextChanged(object sender, EventArgs e)
        {
            // The label takes the edited (red) or read (black) color of tB6_1, the PA07 box.
            lab6_7.ForeColor = tB6_1.ForeColor;
        }

        private static int Checked(params RadioButton[] options)
        {
            // Gives the index of the first checked option, or 0 when none is checked, so an empty
            // group writes the value of its first option.
            return Math.Max(Array.FindIndex(options, o => o.Checked), 0);
        }

        #endregion

        #region Pages

        private static string Hex(TextBox box)
        {
            // The text must already be a valid long. Negative values become 32-bit two's
            // complement: -1 formats as sixteen F digits, of which the last eight, FFFFFFFF, are
            // kept. 100 gives 00000064, and a value above FFFFFFFF keeps only its lower eight
            // digits.
            return long.Parse(box.Text).ToString("X8").Substring(Math.Max(long.Parse(box.Text).ToString("X8").Length - 8, 0));
        }

        private static string Number(string hex)
        {
            // Reverses Hex for 32-bit values: FFFFFFFF parses as int -1, and 00000064 parses as
            // 100.
            return int.Parse(hex, NumberStyles.HexNumber).ToString();
        }

        private static int Digit(string hex, int position)
        {
            // Position 0 is the rightmost digit. Digit("00000123", 1) reads the digit at index 6,
            // giving 2; shorter strings are zero-padded first.
            return int.Parse(hex.PadLeft(8, '0').Substring(7 - position, 1), NumberStyles.HexNumber);
        }

        private static string SetDigit(string hex, int position, int value)
        {
            // Changes one digit and keeps the others. SetDigit("00000123", 0, 1) gives "00000121".
            char[] digits = hex.PadLeft(8, '0').ToCharArray();
            digits[7 - position] = value.ToString("X1")[0];
            return new string(digits);
        }

        private static void Show(TextBox box, string hex)
        {
            // ForeColor is set after Text, so any red left by a TextChanged handler is cleared for
            // a value just shown.
            box.Text = Number(hex);
            box.ForeColor = Color.Black;
        }

        private static void Select(int index, params RadioButton[] options)
        {
            // An index with no matching option leaves the current choice unchanged.
            if (index < options.Length)
                options[index].Checked = true;
        }

        private ComboBox[] DIDOLists()
        {
            return new ComboBox[] { cb0_0, cb0_1, cb0_2, cb0_3, cb0_4, cb0_5, cb0_6, cb0_7, cb0_8, cb0_9, cb0_10, cb0_11, cb0_12, cb0_13, cb0_14, cb0_15, cb0_16, cb0_17 };
        }

        private RadioButton[] Contacts(bool b)
        {
            // Index i matches list i of DIDOLists only while the input arrays hold twelve buttons
            // and the outputs follow.
            return b ? rb_DIb.Concat(rb_DOb).ToArray() : rb_DI.Concat(rb_DO).ToArray();
        }

        /// <summary>
        /// DI/DO: each list's function code ([0xNN] at the head of its item), plus 0x100 for a b
        /// contact; the last two registers keep their values.
        /// </summary>
        private void Page0_Control2Matrix()
        {
            ComboBox[] lists = DIDOLists();
            for (int i = 0; i < lists.Length; i++)
            {
                // The item text must begin with "[0x" and two hex digits. For example, "[0x1A]..."
                // gives 0x1A; with the b contact set, the stored value is 0x11A, written as
                // "0000011A".
                int code = int.Parse(lists[i].Text.Substring(3, 2), NumberStyles.HexNumber);
                WriteData0[1][i] = (code + (Contacts(true)[i].Checked ? 0x100 : 0)).ToString("X8");
            }
        }

        private void Page0_Matrix2Control()
        {
            ComboBox[] lists = DIDOLists();
            for (int i = 0; i < lists.Length; i++)
            {
                // The low byte selects the function and bit 0x100 selects the contact type, the
                // reverse of Page0_Control2Matrix.
                int value = int.Parse(WriteData0[1][i], NumberStyles.HexNumber);
                string code = "[0x" + (value & 0xFF).ToString("X2") + "]";
                for (int k = 0; k < lists[i].Items.Count; k++)
                {
                    // If no item starts with the code, the list keeps its selection; if several
                    // do, the last match wins.
                    if (lists[i].Items[k].ToString().StartsWith(code))
                        lists[i].SelectedIndex = k;
                }
                (((value & 0x100) != 0) ? Contacts(true) : Contacts(false))[i].Checked = true;
            }
        }

        /// <summary>
        /// General: PA35.x (shared with the speed page's PA35.y), PA39.z, PA05, PC40, PC16, PA14,
        /// PA10, PA11, PD01.x.
        /// </summary>
        private void Page1_Control2Matrix()
        {
            // Only digit 0 of PA35 comes from this page. Because it is set on WriteData1[1][0],
            // the digit 1 written by the speed page is kept, and both shared copies receive the
            // result.
            WriteData1[1][0] = WriteData4[1][3] = SetDigit(WriteData1[1][0], 0, Checked(rB1_0, rB1_1));
            WriteData1[1][1] = SetDigit(WriteData1[1][1], 2, Checked(rB1_4, rB1_5));
            TextBox[] boxes = { tB1_0, tB1_1, tB1_2, tB1_3, tB1_4, tB1_5 };
            // Table entries 2 to 7 take the six number boxes in order.
            for (int i = 0; i < boxes.Length; i++)
                WriteData1[1][i + 2] = Hex(boxes[i]);
            // Only the lowest digit of entry 8 is changed; its other digits keep the values last
            // read or loaded.
            WriteData1[1][8] = SetDigit(WriteData1[1][8], 0, Checked(rB1_6, rB1_7));
        }

        private void Page1_Matrix2Control()
        {
            // Each radio group reads back the same digit its Control2Matrix method writes.
            Select(Digit(WriteData1[1][0], 0), rB1_0, rB1_1);
            Select(Digit(WriteData1[1][1], 2), rB1_4, rB1_5);
            TextBox[] boxes = { tB1_0, tB1_1, tB1_2, tB1_3, tB1_4, tB1_5 };
            for (int i = 0; i < boxes.Length; i++)
                Show(boxes[i], WriteData1[1][i + 2]);
            Select(Digit(WriteData1[1][8], 0), rB1_6, rB1_7);
        }

        private void Page2_Control2Matrix()
        {
            // Thirteen boxes map one-to-one onto table entries 0 to 12.
            TextBox[] boxes = { tB2_0, tB2_1, tB2_2, tB2_3, tB2_4, tB2_5, tB2_6, tB2_7, tB2_8, tB2_9, tB2_10, tB2_11, tB2_12 };
            for (int i = 0; i < boxes.Length; i++)
                WriteData2[1][i] = Hex(boxes[i]);
        }

        private void Page2_Matrix2Control()
        {
            TextBox[] boxes = { tB2_0, tB2_1, tB2_2, tB2_3, tB2_4, tB2_5, tB2_6, tB2_7, tB2_8, tB2_9, tB2_10, tB2_11, tB2_12 };
            for (int i = 0; i < boxes.Length; i++)
                Show(boxes[i], WriteData2[1][i]);
        }

        /// <summary>
        /// Speed: PB18, PC12, PA18, PA35.y, PC01, PC02, PC03.
        /// </summary>
        private void Page4_Control2Matrix()
        {
            WriteData4[1][0] = Hex(tB4_0);
            WriteData4[1][1] = Hex(tB4_1);
            WriteData4[1][2] = Hex(tB4_2);
            // Digit 1 of PA35 is set on WriteData1[1][0], not on this table's copy, so the general
            // page's digit 0 survives and both copies end up equal.
            WriteData4[1][3] = WriteData1[1][0] = SetDigit(WriteData1[1][0], 1, Checked(rB4_0, rB4_1, rB4_2));
            WriteData4[1][4] = Hex(tB4_3);
            WriteData4[1][5] = Hex(tB4_4);
            WriteData4[1][6] = Hex(tB4_5);
        }

        private void Page4_Matrix2Control()
        {
            Show(tB4_0, WriteData4[1][0]);
            Show(tB4_1, WriteData4[1][1]);
            Show(tB4_2, WriteData4[1][2]);
            // Digit 1 of PA35 selects one of three options; a digit of 3 or more leaves the choice
            // unchanged.
            Select(Digit(WriteData4[1][3], 1), rB4_0, rB4_1, rB4_2);
            Show(tB4_3, WriteData4[1][4]);
            Show(tB4_4, WriteData4[1][5]);
            Show(tB4_5, WriteData4[1][6]);
        }

        /// <summary>
        /// Torque: PB19, PC13, PC01, PC02, PC03.
        /// </summary>
        private void Page5_Control2Matrix()
        {
            // The five boxes map onto table entries 0 to 4 in order.
            TextBox[] boxes = { tB5_0, tB5_1, tB5_2, tB5_3, tB5_4 };
            for (int i = 0; i < boxes.Length; i++)
                WriteData5[1][i] = Hex(boxes[i]);
        }

        private void Page5_Matrix2Control()
        {
            TextBox[] boxes = { tB5_0, tB5_1, tB5_2, tB5_3, tB5_4 };
            for (int i = 0; i < boxes.Length; i++)
                Show(boxes[i], WriteData5[1][i]);
        }

        /// <summary>
        /// Position: PA13 (x type, y logic, z filter), PA06, PA07, PC32, PA12, PA19, PB04, PA44,
        /// PA45.
        /// </summary>
        private void Page6_Control2Matrix()
        {
            // PA13 is rebuilt from its three groups alone, with digits above z written as 0. For
            // example, rB6_6, rB6_4 and rB6_2 give 1*0x100 + 1*0x10 + 2 = 0x112, written as
            // "00000112".
            WriteData6[1][0] = (Checked(rB6_5, rB6_6, rB6_7, rB6_8) * 0x100 + Checked(rB6_3, rB6_4) * 0x10 + Checked(rB6_0, rB6_1, rB6_2)).ToString("X8");
            TextBox[] boxes = { tB6_0, tB6_1, tB6_2, tB6_3, tB6_4, tB6_5 };
            for (int i = 0; i < boxes.Length; i++)
                WriteData6[1][i + 1] = Hex(boxes[i]);
            // PA44 is written as 0 or 1, depending on which of rB6_9 and rB6_10 is checked.
            WriteData6[1][7] = Checked(rB6_9, rB6_10).ToString("X8");
            WriteData6[1][8] = Hex(tB6_6);
        }

        private void Page6_Matrix2Control()
        {
            Select(Digit(WriteData6[1][0], 0), rB6_0, rB6_1, rB6_2);
            Select(Digit(WriteData6[1][0], 1), rB6_3, rB6_4);
            Select(Digit(WriteData6[1][0], 2), rB6_5, rB6_6, rB6_7, rB6_8);
            TextBox[] boxes = { tB6_0, tB6_1, tB6_2, tB6_3, tB6_4, tB6_5 };
            for (int i = 0; i < boxes.Length; i++)
                Show(boxes[i], WriteData6[1][i + 1]);
            Select(Digit(WriteData6[1][7], 0), rB6_9, rB6_10);
            Show(tB6_6, WriteData6[1][8]);
        }

        #endregion

        #region Drive

        private string ReadRegister(string address, out string message)
        {
            // The message is only filled when the transfer fails.
            message = null;
            byte[] data = new byte[8];
            // Chars 2 to 5 of the address give its two bytes. "0x0344" yields 0x03 and 0x44.
            if (!Communication.DSPtoPC(int.Parse(address.Substring(2, 2), NumberStyles.HexNumber), int.Parse(address.Substring(4, 2), NumberStyles.HexNumber), ref data, 0, 8, ref message, false))
                return null;
            string hex = Encoding.ASCII.GetString(data);
            // The reply carries the low word first, so its halves are swapped. A reply of
            // "00640000" becomes "00000064".
            return hex.Substring(4, 4) + hex.Substring(0, 4);
        }

        /// <summary>
        /// Reads a page's registers into its table and shows them.
        /// </summary>
        private void ReadPage(string[][] table, Action show)
        {
            // A pending asynchronous operation is waited for first, blocking the form until it
            // completes.
            if (GlobalVariable.AsyncResult != null && !GlobalVariable.AsyncResult.IsCompleted)
                GlobalVariable.AsyncResult.AsyncWaitHandle.WaitOne();
            for (int i = 0; i < table[0].Length; i++)
            {
                string message;
                string value = ReadRegister(table[0][i], out message);
                if (value == null)
                {
                    // The first failed read stops the page. Values read before it are already in
                    // the table but are not shown.
                    MessageBox.Show(this, GlobalVariable.MessageString[107] + message, GlobalVariable.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                table[1][i] = value;
            }
            show();
        }

        /// <summary>
        /// Takes a page's values into its table and writes its registers (low word first).
        /// </summary>
        private void WritePage(string[][] table, Action take)
        {
            if (GlobalVariable.AsyncResult != null && !GlobalVariable.AsyncResult.IsCompleted)
                GlobalVariable.AsyncResult.AsyncWaitHandle.WaitOne();
            // Controls are copied into the table before writing, so invalid box text throws here
            // before anything is sent.
            take();
            for (int i = 0; i < table[0].Length; i++)
            {
                string hex = table[1][i].PadLeft(8, '0').ToUpper();
                // Each value is sent after the "000204" prefix, low word first. "00000064" goes
                // out as "000204" + "0064" + "0000".
                byte[] data = Encoding.ASCII.GetBytes("000204" + hex.Substring(4, 4) + hex.Substring(0, 4));
                string message = null;
                if (!Communication.PCtoDSP(int.Parse(table[0][i].Substring(2, 2), NumberStyles.HexNumber), int.Parse(table[0][i].Substring(4, 2), NumberStyles.HexNumber), ref data, 0, 8, ref message, false))
                {
                    // Writing stops at the first failure; registers earlier in the table have
                    // already been written.
                    MessageBox.Show(this, GlobalVariable.MessageString[107] + message, GlobalVariable.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
            }
        }

        /// <summary>
        /// Each page's buttons pair its table with that page's converter, read to controls or
        /// controls to write.
        /// </summary>
        private void but_READ0_Parameter_Click(object sender, EventArgs e) { ReadPage(WriteData0, Page0_Matrix2Control); }
        private void but_WRITE0_Parameter_Click(object sender, EventArgs e) { WritePage(WriteData0, Page0_Control2Matrix); }
        private void but_READ1_Parameter_Click(object sender, EventArgs e) { ReadPage(WriteData1, Page1_Matrix2Control); }
        private void but_WRITE1_Parameter_Click(object sender, EventArgs e) { WritePage(WriteData1, Page1_Control2Matrix); }
        private void but_READ2_Parameter_Click(object sender, EventArgs e) { ReadPage(WriteData2, Page2_Matrix2Control); }
        private void but_WRITE2_Parameter_Click(object sender, EventArgs e) { WritePage(WriteData2, Page2_Control2Matrix); }
        private void but_READ4_Parameter_Click(object sender, EventArgs e) { ReadPage(WriteData4, Page4_Matrix2Control); }
        private void but_WRITE4_Parameter_Click(object sender, EventArgs e) { WritePage(WriteData4, Page4_Control2Matrix); }
        private void but_READ5_Parameter_Click(object sender, EventArgs e) { ReadPage(WriteData5, Page5_Matrix2Control); }
        private void but_WRITE5_Parameter_Click(object sender, EventArgs e) { WritePage(WriteData5, Page5_Control2Matrix); }
        private void but_READ6_Parameter_Click(object sender, EventArgs e) { ReadPage(WriteData6, Page6_Matrix2Control); }
        private void but_WRITE6_Parameter_Click(object sender, EventArgs e) { WritePage(WriteData6, Page6_Control2Matrix); }

        #endregion

        #region Whole parameter set (tool bar)

        private string[][][] Tables()
        {
            // Lists the tables the whole-set tool bar loads and stores, in the order they are
            // handled.
            return new string[][][] { WriteData0, WriteData1, WriteData2, WriteData4, WriteData5, WriteData6 };
        }

        /// <summary>
        /// Shows the set's values on every page.
        /// </summary>
        private void LoadParameterSet()
        {
            // Hides the wait note, which also ends it after a whole-set read.
            Tip_CursorWait.Hide(this);
            foreach (string[][] table in Tables())
            {
                for (int i = 0; i < table[0].Length; i++)
                    table[1][i] = servoParameterHandler.GetHexValue(table[0][i]) ?? table[1][i];
            }
            // Every page is redrawn, so the shared PA35 appears on both the general and speed
            // pages.
            Page0_Matrix2Control();
            Page1_Matrix2Control();
            Page2_Matrix2Control();
            Page4_Matrix2Control();
            Page5_Matrix2Control();
            Page6_Matrix2Control();
        }

        /// <summary>
        /// Puts every page's values into the set.
        /// </summary>
        private void StoreParameterSet()
        {
            // Page 1 is taken before page 4; each keeps the other's PA35 digit, so both shared
            // copies end up equal before they go into the set.
            Page0_Control2Matrix();
            Page1_Control2Matrix();
            Page2_Control2Matrix();
            Page4_Control2Matrix();
            Page5_Control2Matrix();
            Page6_Control2Matrix();
            foreach (string[][] table in Tables())
            {
                for (int i = 0; i < table[0].Length; i++)
                    servoParameterHandler.SetHexValue(table[0][i], table[1][i]);
            }
        }

        private void tbNewParameterFile_Click(object sender, EventArgs e)
        {
            servoParameterHandler.NewParameterSet();
            LoadParameterSet();
            // The file name is cleared after the new set is shown, so a later save is not tied to
            // an earlier file.
            parameterFileName = "";
        }

        private void tbOpenParameterFile_Click(object sender, EventArgs e)
        {
            // The pages change only when the handler reports that a set was opened.
            if (servoParameterHandler.OpenParameterSet(this, openFileDialog))
            {
                parameterFileName = Path.GetFileNameWithoutExtension(openFileDialog.FileName);
                LoadParameterSet();
            }
        }

        private void tbSaveParameterFile_Click(object sender, EventArgs e)
        {
            // The save dialog reuses the open dialog's filter, and StoreParameterSet is passed
            // along so the handler can pull in the pages' current values.
            using (SaveFileDialog dialog = new SaveFileDialog { Filter = openFileDialog.Filter })
                servoParameterHandler.SaveParameterSet(this, dialog, StoreParameterSet);
        }

        private void tbReadAllParameter_Click(object sender, EventArgs e)
        {
            // The wait note starts before the read; ParameterReadComplete stops it and
            // LoadParameterSet hides it.
            timer_CursorWait.Start();
            servoParameterHandler.ReadAllParameters();
        }

        private void tbWriteParameters_Click(object sender, EventArgs e)
        {
            // The pages are stored into the set first, so the write sends what the form shows.
            StoreParameterSet();
            timer_CursorWait.Start();
            servoParameterHandler.WriteAllParameters();
        }

        private void servoParameterHandler_ParameterReadComplete(object sender, EventArgs e)
        {
            // On completion the timer stops and the values read are shown on every page.
            timer_CursorWait.Stop();
            LoadParameterSet();
        }

        private void servoParameterHandler_ParameterWriteComplete(object sender, EventArgs e)
        {
            timer_CursorWait.Stop();
            Tip_CursorWait.Hide(this);
        }

        /// <summary>
        /// A communication error ends the wait note and leaves the pages unchanged.
        /// </summary>
        private void servoParameterHandler_ParameterCommunicationError(object sender, EventArgs e)
        {
            timer_CursorWait.Stop();
            Tip_CursorWait.Hide(this);
        }

        /// <summary>
        /// While the set is read or written, a note follows the cursor.
        /// </summary>
        private void timer_CursorWait_Tick(object sender, EventArgs e)
        {
            // The note is placed 16 pixels right of and below the cursor, in form client
            // coordinates.
            Point point = PointToClient(Cursor.Position);
            Tip_CursorWait.Show(GlobalVariable.MessageString[99], this, point.X + 16, point.Y + 16);
        }

        #endregion
    }
}
