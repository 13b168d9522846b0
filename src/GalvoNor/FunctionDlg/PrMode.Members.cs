/*
 * Handles the PR-mode window's number boxes, path decoding, homing and other-parameter registers,
 * and the whole-parameter-set tool bar. Register reads and writes first wait for any pending
 * GlobalVariable.AsyncResult. Each "0xGGCC" address is split into a group and a command number,
 * and the two 16-bit words of every 32-bit value are swapped to and from the drive's order. The
 * shared state is HomeAndParameter_WriteData (rows 0/1 hold other-parameter addresses and values,
 * rows 2/3 hold homing addresses and values) and PR64WriteData (row 0 holds command words, row 1
 * holds data). StoreParameterSet copies the controls into these matrices and the handler's set
 * before a save or write, and LoadParameterSet copies the set back into the matrices and controls.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace GalvoNor.FunctionDlg
{
    /// <summary>
    /// The PR-mode window's input checks, path decoding, homing and other-parameter reads, the
    /// whole-set tool bar (through ServoParameterHandler), the current-path poll and the
    /// sub-windows.
    /// </summary>
    internal partial class PrMode : FunctionForm
    {
        /// <summary>
        /// Number boxes take digits, a sign and a decimal point only.
        /// </summary>
        private new void KeyPress(object sender, KeyPressEventArgs e)
        {
            // Control characters such as backspace and the copy/paste shortcuts pass through. A
            // paste or a second sign can still give text that is not a number, so the parse in
            // tb_Validating makes the final check.
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '-' && e.KeyChar != '.')
                e.Handled = true;
        }

        /// <summary>
        /// A number box must hold a number; a speed/time table value must also lie in its table's
        /// range (the labels' POA 1~65500, DLY 0~32767, POV 1~6000).
        /// </summary>
        private void tb_Validating(object sender, CancelEventArgs e)
        {
            TextBox textBox = (TextBox)sender;
            decimal value;
            string message = null;
            // An empty box fails the parse too and gets message 46.
            if (!decimal.TryParse(textBox.Text, out value))
                message = GlobalVariable.MessageString[46];
            else if (textBox.Tag is string && Array.IndexOf(tb_speedwrite, textBox) >= 0)
            {
                // The row is picked by the box's Tag, which must be "0", "1" or "2". For example,
                // Tag "1" with 40000 selects {0, 32767}, so the value fails with message 18.
                int[][] ranges = { new int[] { 1, 65500 }, new int[] { 0, 32767 }, new int[] { 1, 6000 } };
                int[] range = ranges[int.Parse((string)textBox.Tag)];
                if (value < range[0] || value > range[1])
                    message = GlobalVariable.MessageString[18];
            }
            if (message != null)
            {
                MessageBox.Show(this, message, GlobalVariable.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                // Cancelling keeps focus in the box until its text passes.
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Owner-drawn items are painted in the item's fore color between the standard background
        /// and the focus rectangle. Index -1, where there is no item, gets only the background and
        /// the rectangle.
        /// </summary>
        private void Combobox_DrawItem(object sender, DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0)
            {
                ComboBox comboBox = (ComboBox)sender;
                using (Brush brush = new SolidBrush(e.ForeColor))
                    e.Graphics.DrawString(comboBox.GetItemText(comboBox.Items[e.Index]), e.Font, brush, e.Bounds);
            }
            e.DrawFocusRectangle();
        }

        /// <summary>
        /// Degrees of one turn to position pulses: 360° is 4194304 pulses (the 0~4194303 range).
        /// </summary>
        private void btn_Degree2pulse_Click(object sender, EventArgs e)
        {
            decimal degree;
            if (!decimal.TryParse(tb_degree.Text, out degree) || degree < 0 || degree > 360)
            {
                MessageBox.Show(this, GlobalVariable.MessageString[18], GlobalVariable.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // Example: 90° gives 90·4194304/360 = 1048576. 360° gives 4194304, which the Min
            // clamps to 4194303. Decimal Math.Round rounds halves to even.
            tbA_bigdata.Text = Math.Min(4194303, (long)Math.Round(degree * 4194304 / 360)).ToString();
        }

        /// <summary>
        /// Type 8's data: a value (with the target parameter's range shown), a parameter (group and
        /// number), or a plain value.
        /// </summary>
        private void cb8_bigdata_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 1 (parameter) shows the group and number lists; any other index shows the text
            // box. Index 0 also shows labRange, whose VisibleChanged handler then refreshes its
            // text.
            cb_type8_group_panelADD.Visible = cb_type8_number_panelADD.Visible = cb8_bigdata.SelectedIndex == 1;
            tb8_bigdata_panelADD.Visible = cb8_bigdata.SelectedIndex != 1;
            labRange.Visible = cb8_bigdata.SelectedIndex == 0;
        }

        private void cb_type8_group_panelADD_SelectedIndexChanged(object sender, EventArgs e)
        {
            cb_type8_number_panelADD.Items.Clear();
            // GroupNumber gives how many numbers the selected group has. They are listed two
            // digits wide ("01", "02", …), the same form PR64_Matrix2Control selects by, and the
            // first one is selected.
            for (int i = 1; i <= GroupNumber[cb_type8_group_panelADD.SelectedIndex]; ++i)
                cb_type8_number_panelADD.Items.Add(i.ToString().PadLeft(2, '0'));
            cb_type8_number_panelADD.SelectedIndex = 0;
        }

        private void labRange_VisibleChanged(object sender, EventArgs e)
        {
            // The text is worked out by getParamRange each time the label turns visible, not while
            // it stays shown.
            if (labRange.Visible)
                labRange.Text = getParamRange();
        }

        /// <summary>
        /// Type 8's target: a parameter (group and number) or an INT array entry (its address).
        /// </summary>
        private void cb_type8_dest_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool parameter = cb_type8_dest.SelectedIndex == 0;
            cb_type8_group.Visible = cb_type8_number.Visible = parameter;
            tb8_data_arrary_add.Visible = !parameter;
        }

        private void btn_PR64up_Click(object sender, EventArgs e)
        {
            // Characters 3–4 of the caption hold the path number, so "PR#05" steps to path 4 here
            // and to 6 in the down handler.
            ShowPath(int.Parse(btn_typemode.Text.Substring(3, 2)) - 1);
        }

        private void but_PR64down_Click(object sender, EventArgs e)
        {
            ShowPath(int.Parse(btn_typemode.Text.Substring(3, 2)) + 1);
        }

        private void ShowPath(int number)
        {
            // Only paths 1~63 exist, so stepping past either end does nothing. panel4's controls
            // must be in path order, because path n is taken as control n-1.
            if (number >= 1 && number <= 63)
                btnPRi_showTabPR64_Click(panel4.Controls[number - 1], EventArgs.Empty);
        }

        /// <summary>
        /// Homing mode 8 takes the present position as the origin, so the Z search and limit
        /// options do not apply to it.
        /// </summary>
        private void cb_homePA04_X_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 8 disables both the Y and Z lists. The Y handler reuses this one, so changing
            // either list applies the same rule.
            cb_homePA04_Y.Enabled = cb_homePA04_Z.Enabled = cb_homePA04_X.SelectedIndex != 8;
        }

        private void cb_homePA04_Y_SelectedIndexChanged(object sender, EventArgs e)
        {
            cb_homePA04_X_SelectedIndexChanged(sender, e);
        }

        private void panel_Home_Leave(object sender, EventArgs e)
        {
            // Leaving the homing panel copies its controls into the matrices, so a later write or
            // save uses the edited values.
            Home_Control2Matrix();
        }

        private void but_READ3_Home_Click(object sender, EventArgs e)
        {
            // The controls are refreshed only if every register was read. After a failure, entries
            // read before it are already in the value row.
            if (ReadRegisters(HomeAndParameter_WriteData[2], HomeAndParameter_WriteData[3]))
                Home_Matrix2Control();
        }

        private void but_WRITE3_Home_Click(object sender, EventArgs e)
        {
            // Any pending asynchronous call is allowed to finish before this method talks to the
            // drive.
            if (GlobalVariable.AsyncResult != null && !GlobalVariable.AsyncResult.IsCompleted)
                GlobalVariable.AsyncResult.AsyncWaitHandle.WaitOne();
            Home_Control2Matrix();
            string RecMessage = null;
            for (int i = 0; i < HomeAndParameter_WriteData[2].Length; i++)
            {
                // Each frame is "000204" followed by the value's eight hex digits, low word first.
                // For "00012345" that is "000204" + "23450001".
                byte[] bSend = Encoding.ASCII.GetBytes("000204" + SwapWords(HomeAndParameter_WriteData[3][i].PadLeft(8, '0')));
                string address = HomeAndParameter_WriteData[2][i];
                // Address "0x0A1C" splits into group 0x0A = 10 and command 0x1C = 28.
                if (!Communication.PCtoDSP(int.Parse(address.Substring(2, 2), NumberStyles.HexNumber), int.Parse(address.Substring(4, 2), NumberStyles.HexNumber), ref bSend, 0, 8, ref RecMessage, false))
                {
                    // GlobalVariable.IsStopTickEvent stays set while the message box is open. The
                    // loop stops at the first failure, and entries before it have already been
                    // written.
                    GlobalVariable.IsStopTickEvent = true;
                    MessageBox.Show(GlobalVariable.MessageString[107] + RecMessage, GlobalVariable.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    GlobalVariable.IsStopTickEvent = false;
                    return;
                }
            }
            // These boxes go back to black only after every entry has been written.
            tb_Home_PA08.ForeColor = tb_Home_PA09.ForeColor = tb_Homebigdata_PE02.ForeColor = Color.Black;
        }

        private void but_READ2_Parameter_Click(object sender, EventArgs e)
        {
            if (ReadRegisters(HomeAndParameter_WriteData[0], HomeAndParameter_WriteData[1]))
            {
                Parameter_Matrix2Control();
                // The colors reset only after a complete read.
                tb_PA06.ForeColor = tb_PA07.ForeColor = tb_PF86.ForeColor = tb_PF87.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// Reads the 32-bit registers at the given addresses into values (eight hex digits, high
        /// word first as the matrices keep them).
        /// </summary>
        private bool ReadRegisters(string[] addresses, string[] values)
        {
            if (GlobalVariable.AsyncResult != null && !GlobalVariable.AsyncResult.IsCompleted)
                GlobalVariable.AsyncResult.AsyncWaitHandle.WaitOne();
            string RecMessage = null;
            for (int i = 0; i < addresses.Length; i++)
            {
                // Each register comes back as eight ASCII hex characters.
                byte[] data = new byte[8];
                if (!Communication.DSPtoPC(int.Parse(addresses[i].Substring(2, 2), NumberStyles.HexNumber), int.Parse(addresses[i].Substring(4, 2), NumberStyles.HexNumber), ref data, 0, 8, ref RecMessage, false))
                {
                    GlobalVariable.IsStopTickEvent = true;
                    MessageBox.Show(GlobalVariable.MessageString[107] + RecMessage, GlobalVariable.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    GlobalVariable.IsStopTickEvent = false;
                    return false;
                }
                // The received low-word-first text is turned high word first: "23450001" becomes
                // "00012345".
                values[i] = SwapWords(Encoding.ASCII.GetString(data));
            }
            return true;
        }

        /// <summary>
        /// The drive sends and takes a 32-bit value low word first.
        /// </summary>
        private static string SwapWords(string hex)
        {
            // Swapping is its own inverse, so one helper serves both sending and receiving. The
            // string must hold at least eight characters.
            return hex.Substring(4, 4) + hex.Substring(0, 4);
        }

        /// <summary>
        /// True while the servo is on (register 0x0200 reads "0001").
        /// </summary>
        private bool Check_ServoOnStatus()
        {
            byte[] data = new byte[4];
            // A failed transfer returns false as well, so false means "off or unknown".
            return Communication.DSPtoPC(2, 0x0, ref data, 0, 4, ref errMsg) && Encoding.ASCII.GetString(data) == "0001";
        }

        /// <summary>
        /// Shows path index (PR#nn) as PR64WriteData holds it: the inverse of
        /// PR_32bitDecide_Control2Matrix.
        /// </summary>
        private void PR64_Matrix2Control(string index)
        {
            // "05" selects entry 4. digit(i) reads the hex digit at position i of the padded word,
            // counting from the left. The type is at 7, options at 6, ACC at 5, DEC at 4, SPD at 3
            // and DLY at 2. The data row is parsed as a signed hex int, so "FFFFFFFF" is -1.
            int n = int.Parse(index) - 1;
            string word = PR64WriteData[0][n].PadLeft(8, '0').ToUpper();
            int data = int.Parse(PR64WriteData[1][n], NumberStyles.HexNumber);
            Func<int, int> digit = i => int.Parse(word.Substring(i, 1), NumberStyles.HexNumber);
            int options = digit(6);
            for (int i = 0; i < cb_typechoose.Items.Count; i++)
            {
                // The item whose second character equals the type digit is selected. If several
                // match, the last one wins.
                if (cb_typechoose.Items[i].ToString().Substring(1, 1) == word.Substring(7, 1))
                    cb_typechoose.SelectedIndex = i;
            }
            switch (word.Substring(7, 1))
            {
                case "1":
                    // Example: word "00203451" is type 1 with options 5 (binary 101), giving
                    // option 1 yes, option 2 no and PPS. It also gives ACC 4, DEC 3 and DLY 2.
                    Check(Radbtn1_opt1YES, Radbtn1_opt1No, (options & 1) != 0);
                    Check(Radbtn1_opt2YES, Radbtn1_opt2No, (options & 2) != 0);
                    Check(Radbtn1_opt3PPS, Radbtn1_opt3rpm, (options & 4) != 0);
                    cb1_16PenACC.SelectedIndex = digit(5);
                    cb1_16PenDEC.SelectedIndex = digit(4);
                    cb1_16PenDLY.SelectedIndex = digit(2);
                    tb1_bigdata.Text = data.ToString();
                    break;
                case "2":
                case "3":
                    Check(Radbtn2_opt1YES, Radbtn2_opt1No, (options & 1) != 0);
                    Check(Radbtn2_opt2YES, Radbtn2_opt2No, (options & 2) != 0);
                    foreach (Control c in panel10.Controls)
                    {
                        RadioButton step = (RadioButton)c;
                        // The first two characters of a step button form a two-bit number: "10" is
                        // 1·2+0 = 2. That button is checked when options>>2 is 2, which covers
                        // options 8–11.
                        step.Checked = short.Parse(step.Text.Substring(0, 1)) * 2 + short.Parse(step.Text.Substring(1, 1)) == options >> 2;
                    }
                    cb2_16PenSPD.SelectedIndex = digit(3);
                    cb2_16PenACC.SelectedIndex = digit(5);
                    cb2_16PenDEC.SelectedIndex = digit(4);
                    cb2_16PenDLY.SelectedIndex = digit(2);
                    tb2_bigdata.Text = data.ToString();
                    break;
                case "7":
                    Check(Radbtn7_opt1YES, Radbtn7_opt1No, (options & 1) != 0);
                    cb7_16PenDLY.SelectedIndex = digit(2);
                    // Data larger than the list is clamped to its last item.
                    cb7_bigdata.SelectedIndex = Math.Min(data, cb7_bigdata.Items.Count - 1);
                    break;
                case "8":
                    Check(Radbtn8_opt1YES, Radbtn8_opt1NO, (options & 1) != 0);
                    Check(Radbtn8_opt2YES, Radbtn8_opt2NO, (options & 2) != 0);
                    Check(Radbtn8_opt3YES, Radbtn8_opt3NO, (options & 4) != 0);
                    cb8_16PenDLY.SelectedIndex = digit(2);
                    // In digit 1, bits 2–3 choose the data kind and bit 0 chooses the target. For
                    // example, 5 means a parameter as data written to an INT array entry.
                    cb8_bigdata.SelectedIndex = digit(1) >> 2;
                    cb_type8_dest.SelectedIndex = digit(1) & 1;
                    if (cb_type8_dest.SelectedIndex == 0)
                    {
                        // For a parameter target, digit 3 is the group (1-based) and characters
                        // 4–5 are the number. For an array target, characters 3–5 are read as one
                        // hex address, so "01F" is 31.
                        cb_type8_group.SelectedIndex = digit(3) - 1;
                        cb_type8_number.SelectedItem = word.Substring(4, 2);
                    }
                    else
                        tb8_data_arrary_add.Text = int.Parse(word.Substring(3, 3), NumberStyles.HexNumber).ToString();
                    if (cb8_bigdata.SelectedIndex == 1)
                    {
                        string parameter = data.ToString();
                        // A parameter as data is stored in decimal: 312 means group 3 (index 2)
                        // and number "12". Setting the group first fires its handler, which
                        // refills the number list before the number is selected.
                        cb_type8_group_panelADD.SelectedIndex = int.Parse(parameter.Substring(0, parameter.Length - 2)) - 1;
                        cb_type8_number_panelADD.SelectedItem = parameter.Substring(parameter.Length - 2);
                    }
                    else if (cb8_bigdata.SelectedIndex == 0 && cb_type8_dest.SelectedIndex == 0
                        && paraForm.GetParameterType(type8Parameter()) == ParameterListForm.NumericalType.Hexadecimal)
                        tb8_bigdata_panelADD.Text = data.ToString("X");
                    else
                        tb8_bigdata_panelADD.Text = data.ToString();
                    break;
                case "A":
                    Check(RadbtnA_opt1YES, RadbtnA_opt1No, (options & 1) != 0);
                    Check(RadbtnA_opt2YES, RadbtnA_opt2No, (options & 2) != 0);
                    foreach (Control c in panel17.Controls)
                        ((RadioButton)c).Checked = short.Parse(c.Text.Substring(0, 1)) == options >> 2;
                    Check(RadbtnA_opt5YES, RadbtnA_opt5No, (digit(1) & 4) != 0);
                    // Bits 1 and 0 of digit 1 set the two option-4 buttons, and opt4_0 is checked
                    // when both bits are clear.
                    RadbtnA_opt4_2.Checked = (digit(1) & 2) != 0;
                    RadbtnA_opt4_1.Checked = (digit(1) & 1) != 0;
                    RadbtnA_opt4_0.Checked = (digit(1) & 3) == 0;
                    cbA_16PenSPD.SelectedIndex = digit(3);
                    cbA_16PenACC.SelectedIndex = digit(5);
                    cbA_16PenDEC.SelectedIndex = digit(4);
                    cbA_16PenDLY.SelectedIndex = digit(2);
                    tbA_bigdata.Text = data.ToString();
                    break;
            }
            // The data boxes are reset to black after decoding.
            tb1_bigdata.ForeColor = tb2_bigdata.ForeColor = tb8_bigdata_panelADD.ForeColor = tbA_bigdata.ForeColor = Color.Black;
        }

        private static void Check(RadioButton yes, RadioButton no, bool value)
        {
            yes.Checked = value;
            no.Checked = !value;
        }

        /// <summary>
        /// The async poll: reads the path being run (PF82) ...
        /// </summary>
        private byte[] ReadCurrentPrPATH()
        {
            // With the box unchecked, the drive is not read, and UpdateCurrentPrPATH ignores the
            // null.
            if (!ck_showPATH.Checked)
                return null;
            byte[] data = new byte[8];
            string message = null;
            // PF82 is group 8, command 0xA2. Any failure yields null, so the label keeps its last
            // value.
            return Communication.DSPtoPC(8, 0xA2, ref data, 0, 8, ref message, false) ? data : null;
        }

        /// <summary>
        /// ... and shows it on the UI thread.
        /// </summary>
        private void UpdateCurrentPrPATH(byte[] data)
        {
            if (data != null)
                lab_showPATH.Text = int.Parse(SwapWords(Encoding.ASCII.GetString(data)), NumberStyles.HexNumber).ToString();
        }

        private void btn_division_Click(object sender, EventArgs e)
        {
            // The existing window is reused unless it was never made or has been closed and
            // disposed. A new one gets the current language file before it is shown, owned by this
            // form.
            if (pRmodeDivision == null || pRmodeDivision.IsDisposed)
            {
                pRmodeDivision = new PRmodeDivision();
                pRmodeDivision.LanguageChanged(GlobalVariable.LanguageFilePath);
            }
            pRmodeDivision.Show(this);
        }

        private void btn_toolmagazine_Click(object sender, EventArgs e)
        {
            if (toolMagazine == null || toolMagazine.IsDisposed)
            {
                toolMagazine = new ToolMagazine();
                toolMagazine.LanguageChanged(GlobalVariable.LanguageFilePath);
            }
            toolMagazine.Show(this);
        }

        #region Whole parameter set (tool bar)

        private void tbNewParameterFile_Click(object sender, EventArgs e)
        {
            // The controls are loaded from the fresh set, and the file name is cleared.
            servoParameterHandler.NewParameterSet();
            LoadParameterSet();
            parameterFileName = "";
        }

        private void tbOpenParameterFile_Click(object sender, EventArgs e)
        {
            if (servoParameterHandler.OpenParameterSet(this, openFileDialog))
            {
                // The name without its extension is kept only when the handler reports that the
                // open succeeded.
                parameterFileName = Path.GetFileNameWithoutExtension(openFileDialog.FileName);
                LoadParameterSet();
            }
        }

        private void tbSaveParameterFile_Click(object sender, EventArgs e)
        {
            // StoreParameterSet is handed to the handler along with the dialog.
            servoParameterHandler.SaveParameterSet(this, saveFileDialog, StoreParameterSet);
        }

        private void tbReadAllParameter_Click(object sender, EventArgs e)
        {
            // The cursor note starts here. It is stopped by the handler's ParameterReadComplete,
            // ParameterWriteComplete or ParameterCommunicationError event.
            StartWait();
            servoParameterHandler.ReadAllParameters();
        }

        private void tbWriteParameters_Click(object sender, EventArgs e)
        {
            // The controls are stored first, so the set that gets written holds the current edits.
            StoreParameterSet();
            StartWait();
            servoParameterHandler.WriteAllParameters();
        }

        private void servoParameterHandler_ParameterReadComplete(object sender, EventArgs e)
        {
            timer_CursorWait.Stop();
            LoadParameterSet();
        }

        private void servoParameterHandler_ParameterWriteComplete(object sender, EventArgs e)
        {
            timer_CursorWait.Stop();
            MessageBox.Show(this, GlobalVariable.MessageString[108], GlobalVariable.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void servoParameterHandler_ParameterCommunicationError(object sender, EventArgs e)
        {
            // An error only stops the timer; the set is not reloaded.
            timer_CursorWait.Stop();
        }

        /// <summary>
        /// While the set is read or written, a note follows the cursor.
        /// </summary>
        private void StartWait()
        {
            timer_CursorWait.Start();
        }

        private void timer_CursorWait_Tick(object sender, EventArgs e)
        {
            Point point = PointToClient(Cursor.Position);
            // Each tick moves the tip to 16 pixels right of and below the cursor, in form
            // coordinates.
            Tip_CursorWait.Show(GlobalVariable.MessageString[99], this, point.X + 16, point.Y + 16);
        }

        /// <summary>
        /// Shows the set's speed/time tables, other parameters, homing and paths.
        /// </summary>
        private void LoadParameterSet()
        {
            // The cursor note is hidden once loading begins.
            Tip_CursorWait.Hide(this);
            for (int i = 0; i < tb_speedwrite.Length; i++)
            {
                // A table entry of 0x1E gives address "0x081E". Values missing from the set come
                // back null and leave the box as it was.
                string value = servoParameterHandler.GetHexValue("0x08" + WLoad1_speed[i].ToString("X2"));
                if (value != null)
                    tb_speedwrite[i].Text = int.Parse(value, NumberStyles.HexNumber).ToString();
            }
            // The boxes are copied into the speed/time matrix before the other rows load.
            Speedtime_Control2Matrix();
            // LoadRows keeps the old value of any address the set lacks.
            LoadRows(HomeAndParameter_WriteData[0], HomeAndParameter_WriteData[1]);
            LoadRows(HomeAndParameter_WriteData[2], HomeAndParameter_WriteData[3]);
            Parameter_Matrix2Control();
            Home_Matrix2Control();
            for (int n = 1; n <= 63; n++)
            {
                string word = servoParameterHandler.GetHexValue(PathAddress(n, 0));
                string data = servoParameterHandler.GetHexValue(PathAddress(n, 2));
                // A path is replaced only when both its command word and its data are in the set.
                if (word != null && data != null)
                {
                    PR64WriteData[0][n - 1] = word;
                    PR64WriteData[1][n - 1] = data;
                }
            }
        }

        /// <summary>
        /// Copies the set's hex value for each address into the matching row, keeping the existing
        /// value where the set has none.
        /// </summary>
        private void LoadRows(string[] addresses, string[] values)
        {
            for (int i = 0; i < addresses.Length; i++)
                values[i] = servoParameterHandler.GetHexValue(addresses[i]) ?? values[i];
        }

        /// <summary>
        /// Puts the window's values into the set before it is saved or written.
        /// </summary>
        private void StoreParameterSet()
        {
            for (int i = 0; i < tb_speedwrite.Length; i++)
                servoParameterHandler.SetHexValue("0x08" + WLoad1_speed[i].ToString("X2"), ((int)decimal.Parse(tb_speedwrite[i].Text)).ToString("X8"));
            // The controls are copied into the matrices before the matrices are copied into the
            // set.
            Parameter_Control2Matrix();
            Home_Control2Matrix();
            for (int i = 0; i < HomeAndParameter_WriteData[0].Length; i++)
                servoParameterHandler.SetHexValue(HomeAndParameter_WriteData[0][i], HomeAndParameter_WriteData[1][i]);
            for (int i = 0; i < HomeAndParameter_WriteData[2].Length; i++)
                servoParameterHandler.SetHexValue(HomeAndParameter_WriteData[2][i], HomeAndParameter_WriteData[3][i]);
            for (int n = 1; n <= 63; n++)
            {
                servoParameterHandler.SetHexValue(PathAddress(n, 0), PR64WriteData[0][n - 1]);
                servoParameterHandler.SetHexValue(PathAddress(n, 2), PR64WriteData[1][n - 1]);
            }
        }

        /// <summary>
        /// PR n's command word (offset 0) or data (offset 2): group 7 + n/49, command 4·(n%49).
        /// </summary>
        private static string PathAddress(int n, int offset)
        {
            // Example: path 5 gives "0x0714" (word) and "0x0716" (data). Path 49 rolls over to
            // group 8 as "0x0800", and path 63 gives "0x0838" and "0x083A".
            return string.Format("0x{0:X2}{1:X2}", 7 + n / 49, 4 * (n % 49) + offset);
        }

        #endregion

        private void PrMode_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The cursor timer is stopped and the handler and parameter list form are disposed
            // before the window closes.
            timer_CursorWait.Stop();
            servoParameterHandler.Dispose();
            paraForm.Dispose();
        }
    }
}
