using System.Drawing;
using System.Windows.Forms;

using ObMotorWiz.Interface;

namespace ObMotorWiz.Pane
{
    /// <summary>
    /// Wizard page: a header with the page's tab, the page's own controls and its help in
    /// pnlBase, and a footer that shows the last error.
    /// </summary>
    internal class WizPad : UserControl, IWizPad
    {
        protected Panel pnlBase;
        protected Label labHeader;
        protected Label labFooter;
        protected Label labTab;
        protected HtmlView.WebView web;
        private Panel pnlFooter;

        private string tab = string.Empty;
        private string lastError = string.Empty;

        public WizPad()
        {
            this.pnlBase = new Panel { Dock = DockStyle.Fill, Padding = new Padding(10) };
            this.web = new HtmlView.WebView { Dock = DockStyle.Fill };
            this.pnlFooter = new Panel { Dock = DockStyle.Bottom, Height = 28 };
            this.labFooter = new Label { ForeColor = Color.Crimson, Location = new Point(0, 2), Size = new Size(1280, 24) };
            this.labHeader = new Label { Dock = DockStyle.Top, Height = 31, Font = new Font(Font.FontFamily, 12F, FontStyle.Bold), TextAlign = ContentAlignment.MiddleLeft };
            this.labTab = new Label { AutoSize = true, Location = new Point(1150, 8), Anchor = AnchorStyles.Top | AnchorStyles.Right, ForeColor = Color.SteelBlue };

            // Sized before the controls are added, so that those anchored to the right keep their
            // place when the page is docked.
            this.Size = new Size(1290, 584);
            this.pnlBase.Controls.Add(this.web);
            this.pnlFooter.Controls.Add(this.labFooter);
            this.Controls.Add(this.pnlBase);
            this.Controls.Add(this.pnlFooter);
            this.Controls.Add(this.labHeader);
            this.Controls.Add(this.labTab);
            this.labTab.BringToFront();
            this.Dock = DockStyle.Fill;
        }

        public WizPad(string tab, string header)
            : this()
        {
            this.tab = tab;
            this.labTab.Text = tab;
            this.labHeader.Text = header;
        }

        public string Tab
        {
            get { return this.tab; }
        }

        public virtual void Activate()
        {
        }

        public virtual void Deactivate()
        {
        }

        /// <summary>
        /// Leaving starts here, so the error of an earlier try is cleared.
        /// </summary>
        public virtual bool IsValid()
        {
            this.SetLastError(string.Empty);
            return true;
        }

        public virtual void Process()
        {
        }

        /// <summary>
        /// The page may be left when processing it set no error.
        /// </summary>
        public virtual bool Verify()
        {
            return string.IsNullOrEmpty(this.lastError);
        }

        public virtual int SkipStep()
        {
            return 0;
        }

        protected void SetLastError(string msg)
        {
            this.lastError = msg ?? string.Empty;
            this.labFooter.Text = this.lastError;
        }

        protected void SetLastError(string format, params object[] args)
        {
            this.SetLastError(string.Format(format, args));
        }
    }
}
