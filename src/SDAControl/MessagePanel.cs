// SDAControl.MessagePanel: the maker's message pane, missing from the sources and written from its
// callers (ParameterListForm's small helper): a framed pane with a title bar and a message.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SDAControl
{
    /// <summary>
    /// Shows Text as a title, drawn with Font, above Message, drawn with MessageFont.
    /// </summary>
    public class MessagePanel : Control
    {
        private Font messageFont;
        private string message = string.Empty;

        public MessagePanel()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer |
                     ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            BackColor = SystemColors.Info;
            ForeColor = SystemColors.InfoText;
        }

        /// <summary>
        /// The message's font; Font when not set.
        /// </summary>
        public Font MessageFont
        {
            get { return messageFont ?? Font; }
            set
            {
                messageFont = value;
                Invalidate();
            }
        }

        public string Message
        {
            get { return message; }
            set
            {
                message = value ?? string.Empty;
                Invalidate();
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            Rectangle title = new Rectangle(0, 0, ClientSize.Width, Font.Height + 4);
            Rectangle body = Rectangle.FromLTRB(4, title.Bottom + 2, ClientSize.Width - 4, ClientSize.Height - 2);
            g.Clear(BackColor);
            g.FillRectangle(SystemBrushes.ActiveCaption, title);
            using (StringFormat format = new StringFormat(StringFormatFlags.NoWrap))
            {
                format.LineAlignment = StringAlignment.Center;
                format.Trimming = StringTrimming.EllipsisCharacter;
                title.Inflate(-4, 0);
                g.DrawString(Text, Font, SystemBrushes.ActiveCaptionText, title, format);
            }
            using (Brush brush = new SolidBrush(ForeColor))
            {
                g.DrawString(message, MessageFont, brush, body);
            }
            ControlPaint.DrawBorder(g, ClientRectangle, SystemColors.WindowFrame, ButtonBorderStyle.Solid);
        }
    }
}
