/*
 * Provides two parameter-editing panes on ParEdtWizPad, each naming its parameters through
 * GetParNames. OverloadWizPad edits PL20 and PL21. While the browser still holds its initial blank
 * document, it waits for the next DocumentCompleted to load the help for the first item.
 * ElectricWizPad edits PL02, PL16, PL17 and PL18 and makes PL16 and PL17 read-only whenever PL02
 * is 0, checking this on Activate and after each PL02 change.
 */
using ObMotorWiz.Util;
using System;
using System.Windows.Forms;

namespace ObMotorWiz.Pane
{
    using ObMotorWiz.Class;

    internal partial class OverloadWizPad : ParEdtWizPad
    {
        public OverloadWizPad()
        {
            this.InitializeComponent();
        }

        public OverloadWizPad(string tab, string header)
            : base(tab, header)
        {
            this.InitializeComponent();
        }

        protected override string[] GetParNames()
        {
            return new string[] { "PL20", "PL21" };
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);

            // Matches the browser's blank text; the handler is subscribed only then, so help is
            // loaded once that blank document finishes.
            if (this.web.DocumentText == "<HTML></HTML>\0")
            {
                this.web.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(web_DocumentCompleted);
            }
        }

        private void web_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            if (this.parEdt.Items.Count > 0)
            {
                this.web.DocumentText = this.GetHtmlText(parEdt.Items[0]);
            }

            // Removing with a new delegate instance works because delegates compare equal by
            // target and method.
            this.web.DocumentCompleted -= new WebBrowserDocumentCompletedEventHandler(web_DocumentCompleted);
        }
    }

    internal partial class ElectricWizPad : ParEdtWizPad
    {
        public ElectricWizPad()
        {
            this.InitializeComponent();
        }

        public ElectricWizPad(string tab, string header)
            : base(tab, header)
        {
            this.InitializeComponent();
        }

        protected override string[] GetParNames()
        {
            return new string[] { "PL02", "PL16", "PL17", "PL18" };
        }

        public override void Activate()
        {
            base.Activate();

            this.UpdateParReadonly();
        }

        protected override void OnParValueChanged(ParEdtItem item)
        {
            if (item == null )
            {
                return;
            }

            // Only a change to PL02 can alter which fields are read-only, so other parameters skip
            // the refresh.
            if (item.Name == "PL02")
            {
                this.UpdateParReadonly();
            }
        }

        /// <summary>
        /// Indexes follow GetParNames order: PL02 at 0, PL16 at 1, PL17 at 2. A PL02 value of "0"
        /// makes both read-only, while "1" or text that does not parse leaves them editable. PL18
        /// is not changed here.
        /// </summary>
        private void UpdateParReadonly()
        {
            double value = -1;
            string[] names = this.GetParNames();
            bool resonance = (double.TryParse(this.parEdt.GetParEdtValue(Array.IndexOf<string>(names, "PL02")), out value) && value == 0);

            parEdt.SetParEdtReadonly(Array.IndexOf<string>(names, "PL16"), resonance);
            parEdt.SetParEdtReadonly(Array.IndexOf<string>(names, "PL17"), resonance);
        }
    }
}
