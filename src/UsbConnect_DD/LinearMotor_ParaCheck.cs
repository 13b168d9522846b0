/*
 * Reads the linear-motor parameters in section PL of the configuration file from the drive over
 * USB, lists each with its value and range, and decides whether the wizard may go on. Paracheck
 * fills the list and the out-of-range names. The check button runs it again and calls
 * OnParaChecked only when no read failed and no value is out of range. The base page then enables
 * the Next button of a parent LinearMotor, while the _E page raises Bt_ParaCheck_Clicked instead.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using com.telvovo.LRAP;
using GalvoNor;

namespace UsbConnect_DD
{
    /// <summary>
    /// Page 7: the linear-motor parameters (section PL of the model's configuration) read from the
    /// drive, each against its range. The check button lets the wizard go on once all are in range.
    /// </summary>
    public class LinearMotor_ParaCheck : LinearMotorPage, IParacheck
    {
        readonly ListView lv_Para = new ListView();
        readonly Button bt_ParaCheck = new Button();
        /// <summary>
        /// Names of the parameters the last Paracheck found out of range; the click handler reads
        /// it right after that call.
        /// </summary>
        readonly List<string> outOfRange = new List<string>();
        /// <summary>
        /// Set when the last Paracheck stopped on a failed read, so the click handler does not also
        /// report a range problem.
        /// </summary>
        bool readFailed;

        public LinearMotor_ParaCheck()
            : base("Param", "參數確認")
        {
            lv_Para.View = View.Details;
            lv_Para.FullRowSelect = true;
            lv_Para.Location = new Point(181, 90);
            lv_Para.Size = new Size(500, 400);
            // The headers start empty; the Relocale call at the end of the constructor gives them
            // their texts.
            lv_Para.Columns.Add("", 80);
            lv_Para.Columns.Add("", 120);
            lv_Para.Columns.Add("", 200);
            bt_ParaCheck.Font = new Font("微軟正黑體", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
            bt_ParaCheck.Location = new Point(700, 90);
            bt_ParaCheck.Size = new Size(180, 42);
            bt_ParaCheck.Click += Bt_ParaCheck_Click;
            Controls.Add(lv_Para);
            Controls.Add(bt_ParaCheck);
            Relocale();
        }

        /// <summary>
        /// Reads each parameter of section PL (4 hex characters a word, low word first) and marks
        /// those outside their range red.
        /// </summary>
        public void Paracheck()
        {
            // Each run starts from an empty list and cleared state, so results of an earlier run
            // never linger.
            lv_Para.Items.Clear();
            outOfRange.Clear();
            readFailed = false;
            string filePath = CommunicationUtility.GetConfigurationFilePath();
            // A missing section yields no items: the list stays empty and nothing counts as out of
            // range.
            foreach (string parameter in CommunicationUtility.GetConfigurationItems(filePath, "PL") ?? new string[0])
            {
                // Each item reads as name=fields, with the fields split by commas; the hex address
                // field is sent to the drive as a high and a low byte.
                string name = parameter.Substring(0, parameter.IndexOf('='));
                string[] values = parameter.Substring(name.Length + 1).Split(',');
                int address = Convert.ToInt32(values[CommunicationUtility.INDEX_CONFIG_ITEM_VALUE_ADDRESS], 16);
                int words = int.Parse(values[CommunicationUtility.INDEX_CONFIG_ITEM_VALUE_WORDS_LENGTH]);
                string range = values[CommunicationUtility.INDEX_CONFIG_ITEM_VALUE_RANGE];
                // The drive answers each 16-bit word as 4 ASCII hex characters.
                byte[] buff = new byte[4 * words];
                string err;
                if (!Communication.USB_DSPtoPC(address >> 8, address & 0xFF, ref buff, 0, buff.Length, out err))
                {
                    readFailed = true;
                    MessageBox.Show(GlobalVariable.MessageString[3] + "==>" + err, Utility.T("錯誤"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    // Items already listed stay shown; the remaining items are not read.
                    return;
                }
                long value = 0;
                // The last word is shifted in first, so word 0 ends up in the low 16 bits. With 2
                // words and "1234ABCD", value becomes 0xABCD, then 0xABCD1234.
                for (int i = words - 1; i >= 0; i--)
                    value = value << 16 | Convert.ToUInt16(Encoding.ASCII.GetString(buff, 4 * i, 4), 16);
                bool hex = range.EndsWith("h");
                // The search starts at index 1 so a leading minus sign is not taken as the
                // separator: "-100-100" splits at index 4 into -100 and 100. A trailing h marks a
                // hex range such as "0-FFFFh".
                int split = range.IndexOf('-', 1);
                long min = long.Parse(range.Substring(0, split), hex ? NumberStyles.HexNumber : NumberStyles.Integer);
                long max = long.Parse(range.Substring(split + 1).TrimEnd('h'), hex ? NumberStyles.HexNumber : NumberStyles.Integer);
                // Signed ranges read the words as two's complement.
                if (min < 0 && value >= 1L << (16 * words - 1))
                    value -= 1L << (16 * words);
                // After the sign step, a one-word reading of 0xFFFF against the range -100-100
                // becomes -1 and passes.
                ListViewItem item = lv_Para.Items.Add(name);
                item.SubItems.Add(hex ? value.ToString("X" + 4 * words) : value.ToString());
                item.SubItems.Add(range);
                if (value < min || value > max)
                {
                    item.ForeColor = Color.Red;
                    outOfRange.Add(name);
                }
            }
        }

        void Bt_ParaCheck_Click(object sender, EventArgs e)
        {
            Paracheck();
            // A failed read has already shown its own message.
            if (readFailed)
                return;
            if (outOfRange.Count > 0)
            {
                MessageBox.Show(Utility.T("參數超出範圍:") + " " + string.Join(", ", outOfRange), Utility.T("錯誤"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            OnParaChecked();
        }

        /// <summary>
        /// The parameters are in range: the wizard's Next button is enabled.
        /// </summary>
        protected virtual void OnParaChecked()
        {
            // Next is enabled only when this page sits directly in a LinearMotor; anywhere else a
            // passed check changes nothing.
            LinearMotor wizard = Parent as LinearMotor;
            if (wizard != null)
                wizard.bt_NextPage.Enabled = true;
        }

        public override void Relocale()
        {
            base.Relocale();
            lv_Para.Columns[0].Text = Utility.T("參數");
            lv_Para.Columns[1].Text = Utility.T("數值");
            lv_Para.Columns[2].Text = Utility.T("範圍");
            bt_ParaCheck.Text = Utility.T("參數確認");
        }
    }

    /// <summary>
    /// Page 7 of SDC_A drives: the wizard learns of a passed check through Bt_ParaCheck_Clicked.
    /// </summary>
    public class LinearMotor_ParaCheck_E : LinearMotor_ParaCheck
    {
        public event EventHandler Bt_ParaCheck_Clicked;

        protected override void OnParaChecked()
        {
            // This override skips the base one, so with no handler attached a passed check does
            // nothing.
            if (Bt_ParaCheck_Clicked != null)
                Bt_ParaCheck_Clicked(this, EventArgs.Empty);
        }
    }
}
