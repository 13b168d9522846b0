using System;
using System.ComponentModel;
using System.Drawing;

namespace Oscilloscope
{
    /// <summary>
    /// The colour and width of a line the screen draws.
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(StyleConverter))]
    public class PenProperty : EUClass.PropertyChangeTrackingObject
    {
        private Color penColor;
        private float penWidth;

        public PenProperty(Color penColor, float penWidth)
        {
            this.penColor = penColor;
            this.penWidth = penWidth;
        }

        public Color PenColor
        {
            get { return penColor; }
            set { Set(ref penColor, value, "PenColor"); }
        }

        public float PenWidth
        {
            get { return penWidth; }
            set { Set(ref penWidth, value, "PenWidth"); }
        }

        /// <summary>
        /// A new pen, which the caller disposes.
        /// </summary>
        public Pen GetPen()
        {
            return new Pen(penColor, penWidth);
        }

        public override string ToString()
        {
            return penColor.Name + ", " + penWidth;
        }
    }
}
