/*
 * Draws a frame in BorderColor over the group box's own painting, as one open line at half the
 * font height that runs from just left of the caption around all four sides back to just right of
 * it; setting the colour repaints.
 */
using System.Drawing;
using System.Windows.Forms;

namespace GalvoNor.FunctionDlg
{
    /// <summary>
    /// A group box whose frame is drawn in BorderColor; while BorderColor is empty it keeps the
    /// usual frame.
    /// </summary>
    internal class BorderGroupBox : GroupBox
    {
        private Color borderColor = Color.Empty;

        public Color BorderColor
        {
            get { return borderColor; }
            set
            {
                borderColor = value;
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (borderColor.IsEmpty)
                return;
            int top = Font.Height / 2;
            // With a caption measured at 30 px, the top line stops at x = 38; without a caption,
            // both ends meet at x = 0.
            int captionEnd = Text.Length == 0 ? 0 : 8 + TextRenderer.MeasureText(e.Graphics, Text, Font).Width;
            using (Pen pen = new Pen(borderColor))
            {
                e.Graphics.DrawLines(pen, new Point[] {
                    new Point(Text.Length == 0 ? 0 : 6, top), new Point(0, top), new Point(0, Height - 1),
                    new Point(Width - 1, Height - 1), new Point(Width - 1, top), new Point(captionEnd, top) });
            }
        }
    }
}
