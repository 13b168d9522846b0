using System.Windows.Forms;

namespace ObMotorWiz.Pane
{
    /// <summary>
    /// Wizard page whose own controls stand in a captioned frame above the help.
    /// </summary>
    internal class CtrlEdtWizPad : WizPad
    {
        protected CtrlEdt ctrlEdt;

        public CtrlEdtWizPad()
        {
            this.Initialize();
        }

        public CtrlEdtWizPad(string tab, string header)
            : base(tab, header)
        {
            this.Initialize();
        }

        private void Initialize()
        {
            this.ctrlEdt = new CtrlEdt { Dock = DockStyle.Top };
            this.pnlBase.Controls.Add(this.ctrlEdt);
        }
    }
}
