// EUControl.ColorComboBox: the maker's colour picker, missing from the sources and written from
// its callers (FFTForm, MotorResponseSingleForm, Oscilloscope).
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EUControl
{
    /// <summary>
    /// A drop-down list of the named colours, each drawn as a swatch with its name. The picked
    /// colour is the box's BackColor, which the closed box shows; picking one sets BackColor and
    /// so raises BackColorChanged.
    /// </summary>
    public class ColorComboBox : ComboBox
    {
        private const int SwatchWidth = 24;

        public ColorComboBox()
        {
            DrawMode = DrawMode.OwnerDrawFixed;
            DropDownStyle = ComboBoxStyle.DropDownList;
            foreach (KnownColor knownColor in Enum.GetValues(typeof(KnownColor)))
            {
                Color color = Color.FromKnownColor(knownColor);
                if (!color.IsSystemColor && color.A == 255)
                {
                    Items.Add(color);
                }
            }
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            if (SelectedIndex >= 0)
            {
                BackColor = (Color)SelectedItem;
            }
            base.OnSelectedIndexChanged(e);
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            Graphics g = e.Graphics;
            if (e.Index < 0 || (e.State & DrawItemState.ComboBoxEdit) != 0)
            {
                using (var brush = new SolidBrush(BackColor))
                {
                    g.FillRectangle(brush, e.Bounds);
                }
            }
            else
            {
                Color color = (Color)Items[e.Index];
                bool selected = (e.State & DrawItemState.Selected) != 0;
                g.FillRectangle(selected ? SystemBrushes.Highlight : SystemBrushes.Window, e.Bounds);
                var swatch = new Rectangle(e.Bounds.Left + 2, e.Bounds.Top + 2, SwatchWidth, e.Bounds.Height - 5);
                using (var brush = new SolidBrush(color))
                {
                    g.FillRectangle(brush, swatch);
                }
                g.DrawRectangle(Pens.Black, swatch);
                TextRenderer.DrawText(g, color.Name, e.Font,
                    new Rectangle(swatch.Right + 4, e.Bounds.Top, e.Bounds.Right - swatch.Right - 4, e.Bounds.Height),
                    selected ? SystemColors.HighlightText : SystemColors.WindowText,
                    TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis);
            }
            base.OnDrawItem(e);
        }
    }
}
