// EUClass.FontProperty: the maker's font description, missing from the sources and written from
// its callers (ParameterListForm, MotorResponseSingleForm).
using System.Drawing;

namespace EUClass
{
    /// <summary>
    /// A font given by family name, size in points and style.
    /// </summary>
    public class FontProperty
    {
        private readonly float size;
        private Font font;

        public FontProperty(string familyName, float size, FontStyle style)
        {
            Name = familyName;
            this.size = size;
            Style = style;
        }

        public string Name { get; }

        public FontStyle Style { get; }

        /// <summary>
        /// The font to draw with, made on first use.
        /// </summary>
        public Font Font
        {
            get
            {
                if (font == null)
                {
                    font = new Font(Name, size, Style);
                }
                return font;
            }
        }
    }
}
