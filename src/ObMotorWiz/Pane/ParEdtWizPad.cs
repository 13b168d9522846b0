/*
 * A subclass names its parameters through GetParNames. The first Activate turns those names into
 * items, which makes the editor build its rows, and each activation reads the items' values from
 * the drive into the boxes. IsValid checks the box texts against the items' ranges, and Process
 * writes them back in row order. Entering a row shows that item's HTML help in the page's web
 * view.
 */
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using GalvoNor;
using ObMotorWiz.Class;
using ObMotorWiz.Collection;
using ObMotorWiz.Util;

namespace ObMotorWiz.Pane
{
    /// <summary>
    /// Wizard page that edits parameters: entering it reads each one from the drive, leaving it
    /// checks each against its range and writes it.
    /// </summary>
    internal class ParEdtWizPad : WizPad
    {
        protected ParEdt parEdt;

        public ParEdtWizPad()
        {
            this.Initialize();
        }

        public ParEdtWizPad(string tab, string header)
            : base(tab, header)
        {
            this.Initialize();
        }

        private void Initialize()
        {
            this.parEdt = new ParEdt { Dock = DockStyle.Top };
            this.parEdt.ParValueChanged += item => this.OnParValueChanged(item);
            this.parEdt.ParSelected += item => this.ShowHelp(item);
            this.pnlBase.Controls.Add(this.parEdt);
        }

        protected ParEdtItemCollection Items
        {
            get { return this.parEdt.Items; }
        }

        protected virtual string[] GetParNames()
        {
            return new string[0];
        }

        /// <summary>
        /// One item for each name the configuration holds.
        /// </summary>
        protected virtual ParEdtItem[] InitParEdtItems()
        {
            List<ParEdtItem> items = new List<ParEdtItem>();
            string error;
            // A name that CreateParEdtItem cannot resolve is dropped and its error is discarded,
            // so row indices follow the kept items, not the names array.
            foreach (string name in this.GetParNames())
            {
                ParEdtItem item = Utility.CreateParEdtItem(name, out error);
                if (item != null)
                    items.Add(item);
            }
            return items.ToArray();
        }

        protected virtual void OnParValueChanged(ParEdtItem item)
        {
        }

        protected string GetHtmlText(ParEdtItem item)
        {
            if (item == null || !File.Exists(item.Html))
                return string.Empty;
            return Utility.NormalizeHtml(File.ReadAllText(item.Html));
        }

        /// <summary>
        /// An item without a help page leaves the help shown.
        /// </summary>
        private void ShowHelp(ParEdtItem item)
        {
            string html = this.GetHtmlText(item);
            if (html.Length > 0)
                this.web.DocumentText = html;
        }

        public override void Activate()
        {
            base.Activate();
            // Items are built only on the first activation. Later activations keep the rows and
            // only re-read the values.
            if (this.Items.Count == 0)
                this.Items.AddRange(this.InitParEdtItems());

            this.SetLastError(string.Empty);
            string error;
            for (int i = 0; i < this.Items.Count; i++)
            {
                // The read starts from the item's current Value. On a failed read, the box keeps
                // its text and the error is reported while the remaining items are still read.
                string value = this.Items[i].Value;
                if (Utility.ReadParValue(this.Items[i], ref value, out error))
                    this.parEdt.SetParEdtValue(i, value);
                else
                    this.SetLastError(error);
            }
            if (this.Items.Count > 0)
                this.ShowHelp(this.Items[0]);
        }

        public override bool IsValid()
        {
            if (!base.IsValid())
                return false;

            // The check stops at the first failing row and names that item with message 18. An
            // empty or unparsable box counts as out of range.
            for (int i = 0; i < this.Items.Count; i++)
            {
                if (!IsInRange(this.Items[i], this.parEdt.GetParEdtValue(i)))
                {
                    this.SetLastError("{0} {1}", this.Items[i].Name, GlobalVariable.MessageString[18]);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// A range "low-high" holds the value, read as hexadecimal for a hex item; a range of
        /// another form takes any value.
        /// </summary>
        private static bool IsInRange(ParEdtItem item, string value)
        {
            // Example: the range "0-7FFFh" is trimmed to "0-7FFF", and a hex item then takes the
            // box "1A" as 26, which lies within 0 to 32767. A decimal range such as "-10-10"
            // splits into -10 and 10.
            Match match = Regex.Match((item.Range ?? string.Empty).Trim('"', ' ', 'h', 'H'), @"^(-?[0-9A-Fa-f]+)-(-?[0-9A-Fa-f]+)$");
            if (!match.Success)
                return true;
            NumberStyles style = item.IsHex() ? NumberStyles.HexNumber : NumberStyles.Integer;
            long number, low, high;
            return long.TryParse(value, style, CultureInfo.InvariantCulture, out number)
                && long.TryParse(match.Groups[1].Value, style, CultureInfo.InvariantCulture, out low)
                && long.TryParse(match.Groups[2].Value, style, CultureInfo.InvariantCulture, out high)
                && number >= low && number <= high;
        }

        public override void Process()
        {
            string error;
            for (int i = 0; i < this.Items.Count; i++)
            {
                // Writes go in row order and stop at the first failure. The items written before
                // it are not undone.
                if (!Utility.WriteParValue(this.Items[i], this.parEdt.GetParEdtValue(i), out error))
                {
                    this.SetLastError(error);
                    return;
                }
            }
        }
    }
}
