// CustomPopManager.PopManager: the maker's pop-out pane manager, missing from the sources and
// written from its callers (ParameterListForm, FFTForm, MotorResponseSingleForm).
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CustomPopManager
{
    /// <summary>
    /// Hosts a control in a pane that pops out beside a narrow strip docked at one edge of the
    /// owner form. The pane has a caption bar with the image, the text, an auto-hide button and a
    /// hide button. Hidden, only the strip and its tab stay; clicking the strip shows the pane.
    /// </summary>
    public class PopManager
    {
        private const int StripThickness = 24;
        private const int ImageSize = 16;

        private readonly Form owner;
        private readonly DockStyle dock;
        private readonly Image image;
        private readonly Panel popPanel = new Panel();
        private readonly Panel pane = new Panel();
        private readonly ToolStrip caption = new ToolStrip();
        private readonly ToolStripLabel captionLabel = new ToolStripLabel();
        private readonly ToolStripButton hideButton = new ToolStripButton();
        private readonly ToolStripButton autoHideButton = new ToolStripButton();
        private Size controlSize;

        public PopManager(PopManagerInformation information)
        {
            owner = information.Owner;
            dock = information.Dock;
            image = information.Image;
            controlSize = information.Control.Size;

            captionLabel.Text = information.Text;
            captionLabel.Image = image;
            hideButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            hideButton.Image = CreateButtonImage(false);
            hideButton.Alignment = ToolStripItemAlignment.Right;
            hideButton.Click += HideButton_Click;
            // Checked means the pane is held: Hide() leaves it shown.
            autoHideButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            autoHideButton.Image = CreateButtonImage(true);
            autoHideButton.Alignment = ToolStripItemAlignment.Right;
            autoHideButton.CheckOnClick = true;
            caption.GripStyle = ToolStripGripStyle.Hidden;
            caption.Dock = DockStyle.Top;
            caption.Items.AddRange(new ToolStripItem[] { captionLabel, hideButton, autoHideButton });

            information.Control.Dock = DockStyle.Fill;
            pane.BorderStyle = BorderStyle.FixedSingle;
            pane.Visible = false;
            pane.Controls.Add(information.Control);
            pane.Controls.Add(caption);

            popPanel.Dock = dock;
            popPanel.Size = new Size(StripThickness, StripThickness);
            popPanel.Paint += PopPanel_Paint;
            popPanel.MouseClick += PopPanel_MouseClick;
            popPanel.LocationChanged += PopPanel_BoundsChanged;
            popPanel.SizeChanged += PopPanel_BoundsChanged;

            owner.Controls.Add(popPanel);
            owner.Controls.Add(pane);
            owner.Controls.SetChildIndex(pane, 0);
        }

        /// <summary>
        /// The pane's index in the owner's Controls (0 is in front).
        /// </summary>
        public int ZorderControl
        {
            get { return owner.Controls.GetChildIndex(pane); }
            set { owner.Controls.SetChildIndex(pane, Math.Min(value, owner.Controls.Count - 1)); }
        }

        /// <summary>
        /// The strip's index in the owner's Controls, which also sets its place among the owner's
        /// docked controls.
        /// </summary>
        public int ZorderPopPanel
        {
            get { return owner.Controls.GetChildIndex(popPanel); }
            set { owner.Controls.SetChildIndex(popPanel, Math.Min(value, owner.Controls.Count - 1)); }
        }

        /// <summary>
        /// The size of the hosted control while the pane is shown.
        /// </summary>
        public Size ControlSize
        {
            get { return controlSize; }
            set
            {
                controlSize = value;
                LayoutPane();
            }
        }

        public string Text
        {
            get { return captionLabel.Text; }
            set
            {
                captionLabel.Text = value;
                popPanel.Invalidate();
            }
        }

        public string HideToopTipText
        {
            get { return hideButton.ToolTipText; }
            set { hideButton.ToolTipText = value; }
        }

        public string AutoHideToopTipText
        {
            get { return autoHideButton.ToolTipText; }
            set { autoHideButton.ToolTipText = value; }
        }

        public void Show()
        {
            LayoutPane();
            pane.Visible = true;
        }

        /// <summary>
        /// Hides the pane unless the user has turned auto-hide off with the caption's button.
        /// </summary>
        public void Hide()
        {
            if (!autoHideButton.Checked)
            {
                pane.Visible = false;
            }
        }

        /// <summary>
        /// Puts the pane beside the strip, on the owner's side of it.
        /// </summary>
        private void LayoutPane()
        {
            pane.Size = new Size(controlSize.Width + 2, controlSize.Height + caption.Height + 2);
            Rectangle strip = popPanel.Bounds;
            switch (dock)
            {
                case DockStyle.Left:
                    pane.Location = new Point(strip.Right, strip.Top);
                    break;
                case DockStyle.Top:
                    pane.Location = new Point(strip.Left, strip.Bottom);
                    break;
                case DockStyle.Bottom:
                    pane.Location = new Point(strip.Left, strip.Top - pane.Height);
                    break;
                default:
                    pane.Location = new Point(strip.Left - pane.Width, strip.Top);
                    break;
            }
        }

        /// <summary>
        /// Draws the tab: the image and the text, the text running down a side strip.
        /// </summary>
        private void PopPanel_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            bool vertical = dock != DockStyle.Top && dock != DockStyle.Bottom;
            SizeF textSize = g.MeasureString(Text, popPanel.Font);
            int length = 4 + (image != null ? ImageSize + 4 : 0) + (int)Math.Ceiling(textSize.Width) + 4;
            Rectangle tab = vertical ? new Rectangle(1, 2, StripThickness - 3, length) : new Rectangle(2, 1, length, StripThickness - 3);
            g.FillRectangle(SystemBrushes.ControlLightLight, tab);
            g.DrawRectangle(SystemPens.ControlDark, tab);
            int offset = 4;
            int across = (StripThickness - ImageSize) / 2;
            if (image != null)
            {
                g.DrawImage(image, vertical ? new Rectangle(across, tab.Top + offset, ImageSize, ImageSize)
                                            : new Rectangle(tab.Left + offset, across, ImageSize, ImageSize));
                offset += ImageSize + 4;
            }
            if (vertical)
            {
                // The text runs downwards: turned a quarter turn about its top-left corner.
                g.TranslateTransform((StripThickness + textSize.Height) / 2, tab.Top + offset);
                g.RotateTransform(90);
                g.DrawString(Text, popPanel.Font, SystemBrushes.ControlText, 0, 0);
                g.ResetTransform();
            }
            else
            {
                g.DrawString(Text, popPanel.Font, SystemBrushes.ControlText, tab.Left + offset, (StripThickness - textSize.Height) / 2);
            }
        }

        private void PopPanel_MouseClick(object sender, MouseEventArgs e)
        {
            Show();
        }

        private void PopPanel_BoundsChanged(object sender, EventArgs e)
        {
            LayoutPane();
        }

        private void HideButton_Click(object sender, EventArgs e)
        {
            pane.Visible = false;
        }

        /// <summary>
        /// The caption's button images: a push pin for auto-hide, a cross for hide.
        /// </summary>
        private static Image CreateButtonImage(bool pin)
        {
            Bitmap bitmap = new Bitmap(ImageSize, ImageSize);
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                if (pin)
                {
                    g.DrawRectangle(Pens.Black, 6, 2, 4, 6);
                    g.DrawLine(Pens.Black, 4, 9, 12, 9);
                    g.DrawLine(Pens.Black, 8, 10, 8, 14);
                }
                else
                {
                    g.DrawLine(Pens.Black, 4, 4, 11, 11);
                    g.DrawLine(Pens.Black, 11, 4, 4, 11);
                }
            }
            return bitmap;
        }

        public class PopManagerInformation
        {
            internal readonly Form Owner;
            internal readonly Control Control;

            /// <param name="owner">The form whose edge the pane pops out from.</param>
            /// <param name="control">The control to host, already taken off the form.</param>
            public PopManagerInformation(Form owner, Control control)
            {
                Owner = owner;
                Control = control;
                Dock = DockStyle.Right;
            }

            public string Text { get; set; }

            public Image Image { get; set; }

            /// <summary>
            /// The owner's edge that the strip docks to.
            /// </summary>
            public DockStyle Dock { get; set; }
        }
    }
}
