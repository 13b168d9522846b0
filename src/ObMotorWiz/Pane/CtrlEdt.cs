/*
 * Shows a bold caption docked at the top of a bordered frame, with a padded panel below it that
 * holds the page's controls.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ObMotorWiz.Pane
{
    /// <summary>
    /// A frame with a caption over a panel that holds a page's controls.
    /// </summary>
    internal class CtrlEdt : UserControl
    {
        private Label labCaption;
        private Panel pnlContents;

        public CtrlEdt()
        {
            // The bold font is derived from the control's font as it is when the constructor runs.
            this.labCaption = new Label { Dock = DockStyle.Top, Height = 32, Font = new Font(Font, FontStyle.Bold), TextAlign = ContentAlignment.MiddleLeft };
            this.pnlContents = new Panel { Dock = DockStyle.Fill, Padding = new Padding(10, 5, 5, 5) };
            // The content panel is added before the caption so the caption docks to the top first
            // and the panel fills the rest.
            this.Controls.Add(this.pnlContents);
            this.Controls.Add(this.labCaption);
            this.BorderStyle = BorderStyle.FixedSingle;
        }

        public string Caption
        {
            get { return this.labCaption.Text; }
            set { this.labCaption.Text = value; }
        }

        public Panel ContentsPanel
        {
            get { return this.pnlContents; }
        }
    }
}
