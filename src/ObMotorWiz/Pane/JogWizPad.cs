/*
 * Runs a jog test from the pane. btnJog sends a mode command and, on success, starts a timer that
 * keeps polling the jog state. Holding the forward or reverse button sends acceleration, speed and
 * a run command, and releasing or leaving it sends a stop command. Device writes go through JogCmd
 * or SetJogDirect and reads through GetJogDirect or GetJogState; each catches exceptions and
 * reports failure as false with a message. isJogging is the shared state that gates the direction
 * buttons and the panel look, and Activate runs Initialize to resync it and the direction checkbox
 * from the device.
 */
using System;
using ObMotorWiz.Util;
using GalvoNor;
using System.Drawing;
using System.Windows.Forms;

namespace ObMotorWiz.Pane
{
    using ObMotorWiz.Class;

    internal partial class JogWizPad : CtrlEdtWizPad
    {
        private static string NME_HLP = "Jog";

        private static string BTN_PLY = "▶";
        private static string BTN_STP = "◼";

        private static string BTN_FWD = "⟳";
        private static string BTN_BWD = "⟲";

        private static string KEY_ON_FWD = "ForwardOn";
        private static string KEY_ON_BWD = "ReverseOn";
        private static string KEY_OFF_FWD = "ForwardOff";
        private static string KEY_OFF_BWD = "ReverseOff";

        /// <summary>
        /// Group used by the mode, run and state commands; SetAcc and SetSpd pass the same value 9
        /// as a literal. Addresses within it: 1 for mode, 2 for acceleration, 3 for speed,
        /// JOG_ADD_ROT for run.
        /// </summary>
        private const int JOG_GRP = 9;
        private const int JOG_ADD_ROT = 4;

        private static string ERR_PRS_FAL = "數值解析錯誤";
        private static string MSG_RBT_NED = "請斷電重開";

        private static Color CLR_PLY = Color.SeaGreen;
        private static Color CLR_STP = Color.Red;

        /// <summary>
        /// True between a successful mode-on and the next successful mode-off; the direction button
        /// handlers do nothing while it is false.
        /// </summary>
        private bool isJogging;

        /// <summary>
        /// Reads the direction word and returns true for any nonzero value, so "1" gives true and
        /// "0" gives false. A failed read or a value that does not parse also returns false after
        /// SetLastError records why, so false does not always mean not inverted.
        /// </summary>
        private bool IsJogInverse()
        {
            string errMsg = string.Empty;

            string value = string.Empty;
            Int32 result = 0;

            if (!this.GetJogDirect(ref value, out errMsg))
            {
                this.SetLastError(errMsg);
                return false;
            }

            if (!Int32.TryParse(value, out result))
            {
                this.SetLastError(ERR_PRS_FAL);
                return false;
            }

            return (result != 0);
        }

        /// <summary>
        /// Writes value as 4 bytes at group 3, address 68, the same place GetJogDirect reads; any
        /// exception becomes false with its message.
        /// </summary>
        private bool SetJogDirect(string value, out string errMsg)
        {
            errMsg = string.Empty;

            try
            {
                int add = 4;
                byte[] values = CommunicationUtility.ValueToBytes(value, add / 2, true);
                return Communication.PCtoDSP(3, 68, ref values, 0, add, ref errMsg, false);
            }
            catch (Exception exc)
            {
                errMsg = exc.Message;
            }

            return false;
        }

        /// <summary>
        /// Reads 4 bytes from group 3, address 68 and converts them to text for IsJogInverse to
        /// parse; value stays as passed in when the read fails.
        /// </summary>
        private bool GetJogDirect(ref string value, out string errMsg)
        {
            errMsg = string.Empty;

            try
            {
                int len = 4;
                byte[] values = new byte[len];

                if (!Communication.DSPtoPC(3, 68, ref values, 0, len, ref errMsg, false))
                {
                    return false;
                }

                value = CommunicationUtility.BytesToValue(values, 0, len, true, false);
                return true;
            }
            catch (Exception exc)
            {
                errMsg = exc.Message;
            }

            return false;
        }

        /// <summary>
        /// Used by timer_Tick as a periodic check: only the success of the 4-byte read from the jog
        /// group is returned.
        /// </summary>
        private bool GetJogState(out string errMsg)
        {
            errMsg = string.Empty;

            try
            {
                int len = 4;
                byte[] data = new byte[len];

                return Communication.DSPtoPC(JOG_GRP, 0, ref data, 0, len, ref errMsg);
            }
            catch (Exception exc)
            {
                errMsg = exc.Message;
            }

            return false;
        }

        /// <summary>
        /// Formats the whole part as at least four hex digits for JogCmd, so 200 ms gives "00C8";
        /// numAcc is capped at 20000 (4E20), which still fits in four characters.
        /// </summary>
        private bool SetAcc(decimal acc, out string errMsg)
        {
            return JogCmd(((long)acc).ToString("X4"), 9, 2, out errMsg);
        }

        /// <summary>
        /// Same encoding at address 3: 1000 rpm gives "03E8", and numSpd's limit of 6000 (1770)
        /// keeps it to four digits.
        /// </summary>
        private bool SetSpd(decimal spd, out string errMsg)
        {
            return JogCmd(((long)spd).ToString("X4"), 9, 3, out errMsg);
        }

        private bool JogModeOn(out string errMsg)
        {
            return JogMode("0003", out errMsg);
        }

        private bool JogModeOff(out string errMsg)
        {
            return JogMode("0000", out errMsg);
        }

        /// <summary>
        /// Sets acceleration, then speed, then sends the run word "0001". The first failure returns
        /// false with its message and skips the later writes, so no run word is sent after a failed
        /// setting.
        /// </summary>
        private bool JogFwd(decimal acc, decimal spd, out string errMsg)
        {
            if (!this.SetAcc(acc, out errMsg))
            {
                return false;
            }

            if (!this.SetSpd(spd, out errMsg))
            {
                return false;
            }

            return this.JogRun("0001", out errMsg);
        }

        /// <summary>
        /// Same sequence as JogFwd, but the run word is "0002".
        /// </summary>
        private bool JogBwd(decimal acc, decimal spd, out string errMsg)
        {
            if (!this.SetAcc(acc, out errMsg))
            {
                return false;
            }

            if (!this.SetSpd(spd, out errMsg))
            {
                return false;
            }

            return this.JogRun("0002", out errMsg);
        }

        private bool JogStop(out string errMsg)
        {
            return this.JogRun("0000", out errMsg);
        }

        private bool JogRun(string cmd, out string errMsg)
        {
            return this.JogCmd(cmd, JOG_GRP, JOG_ADD_ROT, out errMsg);
        }

        private bool JogMode(string cmd, out string errMsg)
        {
            return this.JogCmd(cmd, JOG_GRP, 1, out errMsg);
        }

        /// <summary>
        /// Sends the first four characters of cmd as their character codes, so "03E8" goes out as
        /// 0x30 0x33 0x45 0x38. A cmd shorter than four characters throws on indexing, and the
        /// catch turns that into false with the exception message.
        /// </summary>
        private bool JogCmd(string cmd, int grp, int add, out string errMsg)
        {
            errMsg = string.Empty;

            try
            {
                int len = 4;
                byte[] data = new byte[len];

                for (int i = 0; i < len; i++)
                {
                    data[i] = (byte)cmd[i];
                }

                return Communication.PCtoDSP(grp, add, ref data, 0, len, ref errMsg);
            }
            catch (Exception exc)
            {
                errMsg = exc.Message;
            }

            return false;
        }

        /// <summary>
        /// Detaching the handler keeps this device-driven change of Checked from running
        /// chkInverse_CheckedChanged, which would write a new direction back to the device.
        /// </summary>
        private void UpdateInverseChk()
        {
            this.chkInverse.CheckedChanged -= new EventHandler(this.chkInverse_CheckedChanged);
            this.chkInverse.Checked = IsJogInverse();
            this.chkInverse.CheckedChanged += new EventHandler(this.chkInverse_CheckedChanged);
        }

        /// <summary>
        /// Sets the play/stop text and color on btnJog and the On/Off image keys on both direction
        /// buttons, and enables pnlBtns only while jogging.
        /// </summary>
        private void SetPanelState(bool isJogging)
        {
            this.btnJog.Text = (isJogging)? BTN_STP : BTN_PLY;
            this.btnJog.ForeColor = (isJogging) ? CLR_STP : CLR_PLY;

            this.btnForward.ImageKey = (isJogging) ? KEY_ON_FWD : KEY_OFF_FWD;
            this.btnReverse.ImageKey = (isJogging) ? KEY_ON_BWD : KEY_OFF_BWD;

            this.pnlBtns.Enabled = isJogging;
        }

        /// <summary>
        /// Resets to the idle state on every Activate: jogging off, polling stopped, error cleared,
        /// and the checkbox reloaded from the device.
        /// </summary>
        private void Initialize()
        {
            this.isJogging = false;
            this.timer.Stop();

            this.SetPanelState(this.isJogging);
            this.SetLastError(string.Empty);

            this.UpdateInverseChk();
        }

        /// <summary>
        /// Shared out target for the event handlers' command calls, read right after each failed
        /// call.
        /// </summary>
        private string errMsg = string.Empty;

        public JogWizPad()
        {
            this.InitializeComponent();
        }

        public JogWizPad(string tab, string header)
            : base(tab, header)
        {
            this.InitializeComponent();
        }

        public override void Activate()
        {
            base.Activate();

            this.web.DocumentText = Utility.GetHtmlText(NME_HLP);

            this.Initialize();
        }

        private void btnJog_Click(object sender, EventArgs e)
        {
            // The flag is toggled before the command is sent. If the command fails, the flag is
            // toggled back so the panel keeps the previous state, and the timer stays off.
            this.isJogging = !this.isJogging;

            bool result = false;

            if (this.isJogging)
            {
                result = this.JogModeOn(out this.errMsg);
            }
            else
            {
                result = this.JogModeOff(out this.errMsg);
            }

            if (!result)
            {
                this.timer.Stop();
                this.isJogging = !this.isJogging;
                this.SetLastError(this.errMsg);
            }

            // The timer runs only after a successful mode-on; a successful mode-off or any failure
            // leaves it off.
            this.timer.Enabled = this.isJogging & result;
            this.SetPanelState(this.isJogging);
        }

        /// <summary>
        /// Ignored unless jog mode is on; a failure in any of the three writes is shown through
        /// SetLastError.
        /// </summary>
        private void btnForward_MouseDown(object sender, MouseEventArgs e)
        {
            if (!this.isJogging)
            {
                return;
            }

            if (!this.JogFwd(this.numAcc.Value, this.numSpd.Value, out this.errMsg))
            {
                this.SetLastError(this.errMsg);
            }
        }

        /// <summary>
        /// Leaving the button sends the stop word "0000" just as releasing it does, so dragging the
        /// pointer off a held button also sends stop.
        /// </summary>
        private void btnForward_MouseLeave(object sender, EventArgs e)
        {
            if (!this.isJogging)
            {
                return;
            }

            if (!this.JogStop(out this.errMsg))
            {
                this.SetLastError(this.errMsg);
            }
        }

        /// <summary>
        /// Shares the stop path with MouseLeave.
        /// </summary>
        private void btnForward_MouseUp(object sender, MouseEventArgs e)
        {
            this.btnForward_MouseLeave(sender, e);
        }

        /// <summary>
        /// Mirror of the forward handler, using JogBwd.
        /// </summary>
        private void btnReverse_MouseDown(object sender, MouseEventArgs e)
        {
            if (!this.isJogging)
            {
                return;
            }

            if (!this.JogBwd(this.numAcc.Value, this.numSpd.Value, out this.errMsg))
            {
                this.SetLastError(this.errMsg);
            }
        }

        private void btnReverse_MouseLeave(object sender, EventArgs e)
        {
            if (!this.isJogging)
            {
                return;
            }

            if (!this.JogStop(out this.errMsg))
            {
                this.SetLastError(this.errMsg);
            }
        }

        private void btnReverse_MouseUp(object sender, MouseEventArgs e)
        {
            this.btnReverse_MouseLeave(sender, e);
        }

        /// <summary>
        /// Polls the jog state at the 1 ms interval set in the designer. A failed read stops the
        /// timer but leaves isJogging and the panel unchanged.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            if (!this.GetJogState(out this.errMsg))
            {
                this.timer.Stop();
            }
        }

        /// <summary>
        /// Toggles against the device rather than the checkbox: it reads the current direction and
        /// writes the opposite, "0000" when it is inverted and "0001" otherwise. On success it
        /// shows MSG_RBT_NED through SetLastError instead of clearing the error.
        /// </summary>
        private void chkInverse_CheckedChanged(object sender, EventArgs e)
        {
            string errMsg = string.Empty;
            string value = (this.IsJogInverse()) ? "0000" : "0001";

            if (!this.SetJogDirect(value, out errMsg))
            {
                this.SetLastError(errMsg);
                return;
            }

            this.SetLastError(MSG_RBT_NED);
        }
    }
}
