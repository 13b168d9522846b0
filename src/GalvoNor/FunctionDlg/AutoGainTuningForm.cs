/*
 * Moves 16-bit drive registers as four ASCII hex digits per register through Communication's
 * DSPtoPC and PCtoDSP, and wraps them in register and named-parameter helpers that every handler
 * calls; reads fail silently, while writes report the error in a message box. During an
 * auto-detect session, two timers poll the servo state and the status block. The jog and
 * positioning handlers write the jog registers, and the positioning field tracks whether a run was
 * started here. The gain area computes values locally, writes them and reads them back; the switch
 * panel reads PA-02, PA-03 and PB-06..09 when activated and writes each on its own button.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace GalvoNor.FunctionDlg
{
    /// <summary>
    /// Gain tuning. With the auto-detect panel on, the drive is run from here (servo on, jog,
    /// positioning between two points) while the window shows its live position, alarm and
    /// estimated bandwidth and inertia; the gains are computed from the servo system's
    /// specifications and written as parameters; the manual/auto switch panel sets the gain mode
    /// (PA-02), the responsiveness (PA-03) and PB-06..09 directly.
    /// </summary>
    partial class AutoGainTuningForm
    {
        // Status registers (group 2): servo state (0x0200, "0001" on), then the alarm code, the
        // position (rotations and pulses; on SDH the two words are one pulse count, high word
        // first), the estimated bandwidth (Hz) and the estimated inertia ratio (0.1 times).
        const int StatusGroup = 2, StatusAlarm = 1;
        // Jog registers (group 9), as the linear-motor and motor wizards use them: the jog mode
        // (0003 puts the servo on under the PC's control, 0000 off), acc/dec, speed, the run
        // command (0001 forward, 0002 reverse, 0000 stop); after them positioning between two
        // points: position 1 and 2 (rotations, pulses), the dwell time and start (0001)/stop.
        const int JogGroup = 9, JogMode = 1, JogAccDec = 2, JogSpeed = 3, JogRun = 4, Position1 = 5, PositionRun = 0x0A;

        /// <summary>
        /// True between a successful start write and a successful stop write of the two-point
        /// positioning; the auto-detect switch reads it to stop a running cycle before turning the
        /// servo off.
        /// </summary>
        bool positioning;
        /// <summary>
        /// Filled by the Communication calls with the last error text, which only WriteRegister
        /// shows; read failures leave it unshown.
        /// </summary>
        string errMsg = "";

        public AutoGainTuningForm()
        {
            InitializeComponent();
            cbRigidHolding.SelectedIndex = 0;
            comboAutoManualSwitch.SelectedIndex = 0;
            // Index 4 stands for PA-03 value 5, since the panel maps a read PA-03 value n to index
            // n - 1.
            comboPa03.SelectedIndex = 4;
            // The manual/auto work area stays disabled until chkActivate is checked, which first
            // fills it from the drive.
            panelWorkArea.Enabled = false;
            // The designer stacks two layouts: the gain computation with the auto-detect panel,
            // and the manual/auto gain switch with the auto resonance panel. The model's
            // configuration says which one it offers.
            bool gainSwitch = CommunicationUtility.GetConfigurationItemValue(CommunicationUtility.GetConfigurationFilePath(), Name, "GainSwitchPanel") == "true";
            // Exactly one of the two layouts is visible: a configured "true" shows the switch and
            // resonance panels, and any other value shows the auto-detect check box and panel.
            panelBase.Visible = panel_Autonotch.Visible = gainSwitch;
            ckAutoDetect.Visible = panelAutoDetect.Visible = !gainSwitch;
            // SDH reports its position as one pulse count, shown in the labels made for it.
            bool sdh = GlobalVariable.ServoType == ServoTypes.SDH;
            // These labels show the combined count built when the rotation label changes; for
            // other series they stay hidden.
            labCurrentPositionPulse_forSDH.Visible = labPositionPulse1_forSDH.Visible = labPositionPulse2_forSDH.Visible = sdh;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Setting Checked to false raises CheckedChanged only when the box was checked, so the
        /// shutdown of timers, positioning, servo and line flag runs once and only for an active
        /// session.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Leaving the window ends the auto-detect session: timers stopped, servo off. Mono
            // validates every box on close; one out of range was refused, and the window closes.
            ckAutoDetect.Checked = false;
            e.Cancel = false;
            base.OnFormClosing(e);
        }

        string Caption(string key)
        {
            // Looks the key up in the current language file's section named after this form's
            // Name, so button captions follow the chosen language.
            return CommunicationUtility.GetConfigurationItemValue(GlobalVariable.LanguageFilePath, Name, key);
        }

        /// <summary>
        /// Reads count consecutive registers from command in one exchange, 4 bytes each, every
        /// group of four ASCII hex digits parsed as a signed 16-bit value: "0001" gives 1 and
        /// "FFFF" gives -1. The array is allocated before the exchange, so a failure still hands
        /// back count zeros with false and shows no message.
        /// </summary>
        bool ReadRegisters(int group, int command, int count, out int[] values)
        {
            values = new int[count];
            byte[] data = new byte[4 * count];
            if (!Communication.DSPtoPC(group, command, ref data, 0, data.Length, ref errMsg, false))
                return false;
            string text = Encoding.ASCII.GetString(data);
            for (int i = 0; i < count; i++)
                values[i] = Convert.ToInt16(text.Substring(4 * i, 4), 16);
            return true;
        }

        bool WriteRegister(int group, int command, int value)
        {
            // Casting to short keeps the low 16 bits, so 1 is sent as "0001", -1 as "FFFF" and
            // 40000 as "9C40", the same bits an unsigned pulse reading came from.
            byte[] data = Encoding.ASCII.GetBytes(((short)value).ToString("X4"));
            if (Communication.PCtoDSP(group, command, ref data, 0, 4, ref errMsg, false))
                return true;
            // Every write failure is reported here, so callers that stop at the first false show
            // one message for a whole batch.
            MessageBox.Show(this, errMsg, GlobalVariable.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return false;
        }

        /// <summary>
        /// Resolves the parameter name to its address, then to group and number, and reads one
        /// register; on a failed read value is 0, because ReadRegisters allocates its array first.
        /// </summary>
        bool ReadParameter(string name, out int value)
        {
            int[] values;
            string address = CommunicationUtility.GetParAddress(name);
            bool read = ReadRegisters(CommunicationUtility.GetParGroup(address), CommunicationUtility.GetParNum(address), 1, out values);
            value = values[0];
            return read;
        }

        /// <summary>
        /// Same address lookup as ReadParameter; failures are reported by WriteRegister.
        /// </summary>
        bool WriteParameter(string name, int value)
        {
            string address = CommunicationUtility.GetParAddress(name);
            return WriteRegister(CommunicationUtility.GetParGroup(address), CommunicationUtility.GetParNum(address), value);
        }

        /// <summary>
        /// Refuses a value outside the box's range with the box's own message.
        /// </summary>
        bool InRange(EUControl.NumericalTextBox box, CancelEventArgs e)
        {
            int value;
            // Text that is not an integer fails TryParse and is refused like an out-of-range
            // number; both limits are inclusive.
            if (int.TryParse(box.Text, out value) && value >= box.MinValue && value <= box.MaxValue)
                return true;
            MessageBox.Show(this, box.ErrorMessage + " (" + box.MinValue + " ~ " + box.MaxValue + ")",
                box.ErrorMessageTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            // Cancelling keeps focus in the box until a valid value is entered.
            e.Cancel = true;
            return false;
        }

        private void Input_Validating(object sender, CancelEventArgs e)
        {
            InRange((EUControl.NumericalTextBox)sender, e);
        }

        private void ntbGainParameter_Validating(object sender, CancelEventArgs e)
        {
            // A value typed in range is no longer a clamped result.
            if (InRange((EUControl.NumericalTextBox)sender, e))
                ((Control)sender).ForeColor = Color.Blue;
        }

        private void ntbBandwidth_Leave(object sender, EventArgs e)
        {
            // An emptied box goes back to 100 so the computation has a bandwidth to parse.
            if (ntbBandwidth.Text == "")
                ntbBandwidth.Text = "100";
        }

        private void ftbInertiaRatio_Leave(object sender, EventArgs e)
        {
            double ratio;
            // Any text that is not a number, including an empty box, goes back to an inertia ratio
            // of 4.
            if (!double.TryParse(ftbInertiaRatio.Text, out ratio))
                ftbInertiaRatio.Text = "4";
        }

        #region Auto-detect panel: servo, jog, positioning and live readings

        private void ckAutoDetect_CheckedChanged(object sender, EventArgs e)
        {
            bool on = ckAutoDetect.Checked;
            // The jog and positioning buttons are enabled separately, by the servo-state poll, and
            // only while the servo reports on.
            panelAutoDetect.Enabled = btnServoOn.Enabled = on;
            if (on)
            {
                // The panel has the line to itself: the other windows' exchanges pause.
                ((MainForm)GlobalVariable.MainForm).ContinuingCommunicationFlag = true;
                // One reading right away sets the servo button's caption and the jog buttons
                // before the first timer tick.
                timerServoStatus_Tick(sender, e);
                timer1.Start();
                timerServoStatus.Start();
                return;
            }
            timer1.Stop();
            timerServoStatus.Stop();
            // With positioning true, the start/stop handler writes the stop command and clears the
            // flag, so no cycle is left running when the servo is switched off.
            if (positioning)
                btnStartPosition_Click(sender, e);
            // Jog mode 0 turns the PC-controlled servo off; a failed write is reported, but the
            // rest of the shutdown still runs.
            WriteRegister(JogGroup, JogMode, 0);
            btnForwardJog.Enabled = btnReverseJog.Enabled = btnStartPosition.Enabled = false;
            ((MainForm)GlobalVariable.MainForm).ContinuingCommunicationFlag = false;
        }

        bool ServoIsOn()
        {
            int[] state;
            // Only a reading of exactly 1 counts as on; a failed read counts as off, which
            // disables the jog and positioning buttons.
            return ReadRegisters(StatusGroup, 0, 1, out state) && state[0] == 1;
        }

        private void timerServoStatus_Tick(object sender, EventArgs e)
        {
            bool on = ServoIsOn();
            btnServoOn.Text = Caption(on ? "strServoOff" : "strServoOn");
            btnForwardJog.Enabled = btnReverseJog.Enabled = btnStartPosition.Enabled = on;
        }

        private void btnServoOn_Click(object sender, EventArgs e)
        {
            // Toggles from the drive's state rather than from the caption: on writes 0 (off),
            // anything else writes 3 (on under PC control), and the state is then read back for
            // the caption.
            WriteRegister(JogGroup, JogMode, ServoIsOn() ? 0 : 3);
            timerServoStatus_Tick(sender, e);
        }

        /// <summary>
        /// Reads the alarm, the position and the estimates in one block.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            int[] status;
            // Five registers from StatusAlarm: index 0 is the alarm, 1 the rotations, 2 the
            // pulses, 3 the bandwidth and 4 the inertia ratio; after a failed read the previous
            // readings stay on screen.
            if (!ReadRegisters(StatusGroup, StatusAlarm, 5, out status))
                return;
            // The code is shown as two hex digits, so 0x16 reads "AL16".
            labAlarm.Text = status[0] == 0 ? "No Alarm" : "AL" + status[0].ToString("X2");
            // The pulse word is shown unsigned, so a raw "FFFF" parsed as -1 becomes 65535. It is
            // set before the rotation label, whose change builds the SDH count from both labels.
            labCurrentPositionPulse.Text = ((ushort)status[2]).ToString();
            labCurrentPositionRotation.Text = status[1].ToString();
            tbEstBandwidth.Text = status[3].ToString();
            // Tenths of a ratio: a raw 45 shows 4.5.
            tbEstInertiaRatio.Text = (status[4] / 10.0).ToString();
        }

        private void labCurrentPositionRotation_TextChanged(object sender, EventArgs e)
        {
            // The rotation word is the high word: rotations 2 and pulses 5 give 2 << 16 | 5 =
            // 131077. It runs when the rotation text changes and reads the pulse label as already
            // updated.
            labCurrentPositionPulse_forSDH.Text = ((int.Parse(labCurrentPositionRotation.Text) << 16) | int.Parse(labCurrentPositionPulse.Text)).ToString();
        }

        private void btnForwardJog_MouseDown(object sender, MouseEventArgs e)
        {
            // The forward jog runs while the button is held; the release, capture-loss and click
            // handlers write the stop.
            WriteRegister(JogGroup, JogRun, 1);
        }

        private void btnReverseJog_MouseDown(object sender, MouseEventArgs e)
        {
            WriteRegister(JogGroup, JogRun, 2);
        }

        private void btnJog_MouseUp(object sender, MouseEventArgs e)
        {
            WriteRegister(JogGroup, JogRun, 0);
        }

        private void btnJog_MouseCaptureChanged(object sender, EventArgs e)
        {
            // Losing the mouse while held (another window took it) also releases the jog.
            if (!((Control)sender).Capture)
                WriteRegister(JogGroup, JogRun, 0);
        }

        /// <summary>
        /// A mouse click also ends here after MouseUp, so the stop is written twice.
        /// </summary>
        private void btnForwardJog_Click(object sender, EventArgs e)
        {
            // A click by keyboard has no MouseUp: the jog stops with the click.
            WriteRegister(JogGroup, JogRun, 0);
        }

        private void btnReverseJog_Click(object sender, EventArgs e)
        {
            WriteRegister(JogGroup, JogRun, 0);
        }

        /// <summary>
        /// Captures the current reading as point 1, including the SDH combined count, for the next
        /// positioning start.
        /// </summary>
        private void btnPosition1_Click(object sender, EventArgs e)
        {
            labPositionRotation1.Text = labCurrentPositionRotation.Text;
            labPositionPulse1.Text = labCurrentPositionPulse.Text;
            labPositionPulse1_forSDH.Text = labCurrentPositionPulse_forSDH.Text;
        }

        private void btnPosition2_Click(object sender, EventArgs e)
        {
            labPositionRotation2.Text = labCurrentPositionRotation.Text;
            labPositionPulse2.Text = labCurrentPositionPulse.Text;
            labPositionPulse2_forSDH.Text = labCurrentPositionPulse_forSDH.Text;
        }

        private void btnStartPosition_Click(object sender, EventArgs e)
        {
            if (!positioning)
            {
                // Five values in register order from Position1: rotation 1, pulse 1, rotation 2,
                // pulse 2 and the dwell time; text that fails to parse is sent as 0.
                int[] points = new[] { labPositionRotation1.Text, labPositionPulse1.Text, labPositionRotation2.Text, labPositionPulse2.Text, ntbTimeCycle.Text }
                    .Select(text => { int value; int.TryParse(text, out value); return value; }).ToArray();
                for (int i = 0; i < points.Length; i++)
                {
                    // The first failed write ends the start before the run command, so positioning
                    // stays false.
                    if (!WriteRegister(JogGroup, Position1 + i, points[i]))
                        return;
                }
            }
            // Starting writes 1 and stopping writes 0; the flag and caption flip only on a
            // successful write, so a failed stop keeps offering stop.
            if (WriteRegister(JogGroup, PositionRun, positioning ? 0 : 1))
            {
                positioning = !positioning;
                btnStartPosition.Text = Caption(positioning ? "strStopPosition" : "strStartPosition");
            }
        }

        /// <summary>
        /// Writes the motion settings: acceleration, deceleration and S-curve times (PC-01..03),
        /// and the jog's acc/dec and speed.
        /// </summary>
        private void btnDownload_Click(object sender, EventArgs e)
        {
            // The && chain writes in order and stops at the first failed write, whose message has
            // already been shown; the jog acc/dec register takes the same value as PC-01.
            if (WriteParameter("PC01", int.Parse(ntbAccTime.Text)) && WriteParameter("PC02", int.Parse(ntbDecTime.Text))
                && WriteParameter("PC03", int.Parse(ntbSCurveTime.Text)) && WriteRegister(JogGroup, JogAccDec, int.Parse(ntbAccTime.Text)))
                WriteRegister(JogGroup, JogSpeed, int.Parse(ntbJogSpeed.Text));
        }

        private void cbRespond_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The list index plus one is the PA-03 value, so the first entry writes 1.
            WriteParameter("PA03", cbRespond.SelectedIndex + 1);
        }

        #endregion

        #region Gains

        /// <summary>
        /// Reads the drive's gains and resonance filters into the servo content area.
        /// </summary>
        private void btnUpload_Click(object sender, EventArgs e)
        {
            // Each label's name after its "lab" prefix is the parameter name, so labPB06 reads
            // PB06. The first failed read ends the loop silently and leaves the later labels
            // unchanged.
            foreach (Label label in new[] { labPB01, labPB02, labPB21, labPB22, labPB03, labPB05, labPB06, labPB07, labPB08, labPB09 })
            {
                int value;
                if (!ReadParameter(label.Name.Substring(3), out value))
                    return;
                label.Text = value.ToString();
            }
        }

        /// <summary>
        /// Gains from the servo system's specifications, by the plainest textbook relations with
        /// the speed bandwidth wc = 2·pi·f: speed loop gain wc·(1 + inertia ratio), position loop
        /// gain wc/4, speed integral gain wc·rigidity/4, feed-forward rigidity/4 of 100 % (0.01 %
        /// units), resonance low-pass filter at 5·f, inertia ratio in 0.1 times. A result outside
        /// its parameter's range takes the nearer limit and is shown red.
        /// </summary>
        private void btnCompute_Click(object sender, EventArgs e)
        {
            // Traced for bandwidth 100, inertia 4 and rigidity 1: wc = 628.3, so PB-06 = 40, PB-08
            // = 3142, PB-07 = 157, PB-09 = 157, PB-05 = 2500 and PB-03 = 500, before any range
            // limit applies.
            double bandwidth = double.Parse(ntbBandwidth.Text), inertia = double.Parse(ftbInertiaRatio.Text);
            double rigidity = double.Parse(cbRigidHolding.Text), wc = 2 * Math.PI * bandwidth;
            SetResult(ntbPB06, inertia * 10);
            SetResult(ntbPB08, wc * (1 + inertia));
            SetResult(ntbPB07, wc / 4);
            SetResult(ntbPB09, wc * rigidity / 4);
            SetResult(ntbPB05, 10000 * rigidity / 4);
            SetResult(ntbPB03, 5 * bandwidth);
        }

        static void SetResult(EUControl.NumericalTextBox box, double value)
        {
            // Math.Round rounds halves to even, so 156.5 gives 156 and 157.5 gives 158.
            long result = (long)Math.Round(value);
            bool clamped = result < box.MinValue || result > box.MaxValue;
            // A result of 5000 in a box limited to 3000 shows 3000 in red.
            box.Text = Math.Min(Math.Max(result, box.MinValue), box.MaxValue).ToString();
            box.ForeColor = clamped ? Color.Red : Color.Blue;
        }

        /// <summary>
        /// Writes the computed gains (==> of the result area) or the resonance filters (==> of
        /// the filter area) to the drive, then shows what the drive holds.
        /// </summary>
        private void btnWriteToDriver_Click(object sender, EventArgs e)
        {
            // Only the gain button picks the gain set; any other sender writes the filters PB-01,
            // PB-02, PB-21 and PB-22.
            EUControl.NumericalTextBox[] boxes = sender == btnWriteToDriver_Gain
                ? new[] { ntbPB03, ntbPB05, ntbPB06, ntbPB07, ntbPB08, ntbPB09 }
                : new[] { ntbPB01, ntbPB02, ntbPB21, ntbPB22 };
            foreach (EUControl.NumericalTextBox box in boxes)
            {
                // "ntbPB05" after its three-letter prefix is PB05. The first failed write ends the
                // batch before the read-back, and the earlier parameters stay written.
                if (!WriteParameter(box.Name.Substring(3), int.Parse(box.Text)))
                    return;
            }
            // The read-back fills the current-value labels, so what the drive holds can be
            // compared with what was entered.
            btnUpload_Click(sender, e);
        }

        private void btn_PB28write_Click(object sender, EventArgs e)
        {
            WriteParameter("PB28", int.Parse(nb_notchPB28.Text));
        }

        /// <summary>
        /// Starts the auto resonance suppression (PB-27 = 1) and shows the filters the drive holds.
        /// </summary>
        private void btn_writePB27to1_Click(object sender, EventArgs e)
        {
            // Nothing is read when the start write fails.
            if (!WriteParameter("PB27", 1))
                return;
            foreach (TextBox box in new[] { tb_notchShowPB01, tb_notchShowPB02, tb_notchShowPB21, tb_notchShowPB22 })
            {
                int value;
                // "tb_notchShow" is 12 characters, so tb_notchShowPB21 reads PB21; a failed read
                // skips only that box.
                if (ReadParameter(box.Name.Substring(12), out value))
                    box.Text = value.ToString();
            }
        }

        #endregion

        #region Manual/auto gain switch panel

        private void chkActivate_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking only disables the work area; nothing is written to the drive.
            panelWorkArea.Enabled = chkActivate.Checked;
            if (!chkActivate.Checked)
                return;
            int mode, responsiveness;
            // A PA-02 value outside the list keeps the current selection. Setting the index raises
            // SelectedIndexChanged, which enables the panels for that mode.
            if (ReadParameter("PA02", out mode) && mode >= 0 && mode < comboAutoManualSwitch.Items.Count)
            {
                comboAutoManualSwitch.SelectedIndex = mode;
                labTunningMode.Text = comboAutoManualSwitch.Text;
            }
            // The servo state is read once on activation and is not polled here.
            labServoStatus.Text = Caption(ServoIsOn() ? "strServoIsOn" : "strServoIsOff");
            // PA-03 value n selects index n - 1, the reverse of the auto-detect list's index + 1,
            // so 5 selects index 4.
            if (ReadParameter("PA03", out responsiveness) && responsiveness >= 1 && responsiveness <= comboPa03.Items.Count)
                comboPa03.SelectedIndex = responsiveness - 1;
            ShowGainInputs();
        }

        void ShowGainInputs()
        {
            Label[] shown = { dspPb06, dspPb07, dspPb08, dspPb09 };
            EUControl.NumericalTextBox[] inputs = { texPb06Input, texPb07Input, texPb08Input, texPb09Input };
            for (int i = 0; i < shown.Length; i++)
            {
                int value;
                // i = 0..3 gives PB06..PB09. The label and the input both take the drive value, so
                // the inputs start from what the drive holds; a failed read leaves that pair as it
                // was.
                if (ReadParameter("PB0" + (6 + i), out value))
                    shown[i].Text = inputs[i].Text = value.ToString();
            }
        }

        /// <summary>
        /// The inputs that the chosen mode takes: manual mode PB-06..09, full auto the
        /// responsiveness (PA-03), semi-auto the responsiveness and the inertia ratio (PB-06).
        /// </summary>
        private void comboAutoManualSwitch_SelectedIndexChanged(object sender, EventArgs e)
        {
            int mode = comboAutoManualSwitch.SelectedIndex;
            // The index is the PA-02 value itself, as written when the list closes and as read on
            // activation.
            panelPbs.Enabled = mode == 0;
            panelPa03.Enabled = mode != 0;
            panelPb06.Enabled = mode == 2;
        }

        /// <summary>
        /// The mode picked from the list (which the switch button opens) is written at once.
        /// </summary>
        private void comboAutoManualSwitch_DropDownClosed(object sender, EventArgs e)
        {
            // The label changes only after the drive accepts the write.
            if (WriteParameter("PA02", comboAutoManualSwitch.SelectedIndex))
                labTunningMode.Text = comboAutoManualSwitch.Text;
        }

        private void comAutoManaulSwitch_Click(object sender, EventArgs e)
        {
            // The button only opens the list; closing the list writes the choice.
            comboAutoManualSwitch.DroppedDown = true;
        }

        private void comboPa03_SelectedIndexChanged(object sender, EventArgs e)
        {
            texPa03Input.Text = comboPa03.Text;
        }

        private void comboPa03_DropDownClosed(object sender, EventArgs e)
        {
            comboPa03_SelectedIndexChanged(sender, e);
        }

        private void texPa03Input_Click(object sender, EventArgs e)
        {
            comboPa03.DroppedDown = true;
        }

        private void comPa03_Click(object sender, EventArgs e)
        {
            // The list text is parsed as hexadecimal: "A" writes 10 and "10" writes 16.
            WriteParameter("PA03", Convert.ToInt32(comboPa03.Text, 16));
        }

        private void comPb06_Click(object sender, EventArgs e)
        {
            // All four values are reread after the write.
            if (WriteParameter("PB06", int.Parse(texPb06Input.Text)))
                ShowGainInputs();
        }

        private void conPbs_Click(object sender, EventArgs e)
        {
            EUControl.NumericalTextBox[] inputs = { texPb06Input, texPb07Input, texPb08Input, texPb09Input };
            for (int i = 0; i < inputs.Length; i++)
            {
                // Written in order from PB06 to PB09; the first failure stops the batch and skips
                // the reread.
                if (!WriteParameter("PB0" + (6 + i), int.Parse(inputs[i].Text)))
                    return;
            }
            ShowGainInputs();
        }

        /// <summary>
        /// Writes PB-06..09 back to their defaults from the configuration file.
        /// </summary>
        private void comDefault_Click(object sender, EventArgs e)
        {
            for (int i = 6; i <= 9; i++)
            {
                // Each item in the configuration file's PB section is comma separated, and its
                // third field is taken as the default, so "x,y,300" writes 300.
                string item = CommunicationUtility.GetConfigurationItemValue(CommunicationUtility.GetConfigurationFilePath(), "PB", "PB0" + i);
                if (!WriteParameter("PB0" + i, int.Parse(item.Split(',')[2])))
                    return;
            }
            ShowGainInputs();
        }

        #endregion

        private Panel panelAutoDetect;
        private Label labCurrentPositionPulse_forSDH;
        private Panel panel8;
        private Label label24;
        private Panel panel9;
        private Label labCurrentPositionRotation;
        private Label label28;
        private Panel panel10;
        private Label labCurrentPositionPulse;
        private GroupBox groupBox6;
        private TextBox tbEstBandwidth;
        private Label label34;
        private Panel panel29;
        private Label label29;
        private Label label35;
        private TextBox tbEstInertiaRatio;
        private Panel panel11;
        private Label label27;
        private GroupBox groupBox8;
        private ComboBox cbRespond;
        private Label label36;
        private Label labAlarm;
        private GroupBox groupBox5;
        private Label labPositionPulse2_forSDH;
        private Label labPositionPulse1_forSDH;
        private Panel panel7;
        private Label label17;
        private Panel panel6;
        private Label label16;
        private Panel panel5;
        private Label labPositionPulse2;
        private Panel panel4;
        private Label labPositionRotation2;
        private Panel panel3;
        private Label labPositionPulse1;
        private Panel panel2;
        private Label labPositionRotation1;
        private Button btnStartPosition;
        private Panel panel1;
        private Label label22;
        private Label label23;
        private EUControl.NumericalTextBox ntbTimeCycle;
        private Button btnPosition2;
        private Button btnPosition1;
        private GroupBox groupBox4;
        private Button btnForwardJog;
        private Button btnReverseJog;
        private GroupBox gbControlParameter;
        private TableLayoutPanel tableLayoutPanel1;
        private Panel panel34;
        private Label label15;
        private EUControl.NumericalTextBox ntbJogSpeed;
        private Label label14;
        private Panel panel35;
        private Label label13;
        private EUControl.NumericalTextBox ntbSCurveTime;
        private Label label12;
        private Panel panel36;
        private Label label11;
        private EUControl.NumericalTextBox ntbDecTime;
        private Label label10;
        private Panel panel37;
        private Label label9;
        private EUControl.NumericalTextBox ntbAccTime;
        private Label label8;
        private Button btnServoOn;
        private Button btnDownload;
        private Panel panel_Autonotch;
        private EUControl.NumericalTextBox nb_notchPB28;
        private Button btn_PB28write;
        private Label label39;
        private Button btn_PB27to1;
        private Label lab_AutonotchTitle;
        private TextBox tb_notchShowPB22;
        private TextBox tb_notchShowPB21;
        private TextBox tb_notchShowPB02;
        private TextBox tb_notchShowPB01;
        private Label label37;
        private Label lab_notchPB21;
        private Label lab_notchPB02;
        private Label lab_notchPB01;
        private CheckBox ckAutoDetect;
        private ErrorProvider errorProvider1;
        private Timer timer1;
        private Button btnCompute;
        private Button btnUpload;
        private Timer timerServoStatus;
        private Panel panel28;
        private Label labPromptMsg;
        private Label label1;
        private ComboBox cbRigidHolding;
        private Label label2;
        private EUControl.NumericalTextBox ntbBandwidth;
        private Label label3;
        private Label label4;
        private Label label5;
        private EUControl.FloatNumericalTextBox ftbInertiaRatio;
        private GroupBox groupBox1;
        private Panel panel30;
        private Label label30;
        private Panel panel31;
        private Label label31;
        private Panel panel32;
        private Label label32;
        private Panel panel33;
        private Label label33;
        private Panel panel39;
        private EUControl.NumericalTextBox ntbPB01;
        private EUControl.NumericalTextBox ntbPB02;
        private EUControl.NumericalTextBox ntbPB21;
        private EUControl.NumericalTextBox ntbPB22;
        private Panel panel49;
        private Panel panel40;
        private Label labPB01;
        private Panel panel41;
        private Label labPB02;
        private Panel panel42;
        private Label labPB21;
        private Panel panel43;
        private Label labPB22;
        private Button btnWriteToDriver_Notch;
        private GroupBox groupBox7;
        private Panel panel12;
        private Label label6;
        private Panel panel13;
        private Label label7;
        private Panel panel14;
        private Label label18;
        private Panel panel15;
        private Label label19;
        private Panel panel16;
        private Label label20;
        private Panel panel17;
        private Label label21;
        private Panel panel18;
        private Label label25;
        private Panel panel19;
        private EUControl.NumericalTextBox ntbPB06;
        private EUControl.NumericalTextBox ntbPB07;
        private EUControl.NumericalTextBox ntbPB05;
        private EUControl.NumericalTextBox ntbPB08;
        private EUControl.NumericalTextBox ntbPB09;
        private EUControl.NumericalTextBox ntbPB03;
        private Button btnWriteToDriver_Gain;
        private Panel panel20;
        private Label label26;
        private Panel panel21;
        private Panel panel22;
        private Label labPB06;
        private Panel panel23;
        private Label labPB07;
        private Panel panel24;
        private Label labPB05;
        private Panel panel25;
        private Label labPB08;
        private Panel panel26;
        private Label labPB09;
        private Panel panel27;
        private Label labPB03;
        private GroupBox groupBox3;
        private Panel panelActivate;
        private Panel panel44;
        private CheckBox chkActivate;
        private Panel panelWorkArea;
        private GroupBox groupBox2;
        private Panel panelTop;
        private Label labTunningMode;
        private Label labServoStatus;
        private GroupBox groupBox9;
        private ComboBox comboAutoManualSwitch;
        private Button comAutoManualSwitch;
        private Panel panelBottom;
        private Panel panelCenter;
        private Panel panel38;
        private Panel panelPb06;
        private Label captionPb06;
        private Panel panel53;
        private EUControl.NumericalTextBox texPb06Input;
        private Panel panel52;
        private Label dspPb06;
        private Panel panel51;
        private Button comPb06;
        private Panel panelPbs;
        private GroupBox groupBox10;
        private Panel panel55;
        private Label captionPb07;
        private Panel panel56;
        private EUControl.NumericalTextBox texPb07Input;
        private Panel panel57;
        private Label dspPb07;
        private Panel panel58;
        private Label captionPb08;
        private Panel panel60;
        private EUControl.NumericalTextBox texPb08Input;
        private Panel panel59;
        private Label dspPb08;
        private Panel panel61;
        private Label captionPb09;
        private Panel panel63;
        private EUControl.NumericalTextBox texPb09Input;
        private Panel panel62;
        private Label dspPb09;
        private Panel panel64;
        private Label label47;
        private Panel panel66;
        private Panel panel65;
        private Button comPbs;
        private Panel panel67;
        private Label label49;
        private Panel panel69;
        private Panel panel68;
        private Button comDefault;
        private Panel panelPa03;
        private Label captionPa03;
        private Panel panel46;
        private ComboBox comboPa03;
        private Label texPa03Input;
        private Panel panel48;
        private Button comPa03;
        private Panel panelBase;
    }
}
