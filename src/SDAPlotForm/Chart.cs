// SDAPlotForm.Chart: the maker's plot chart, missing from the sources and written from its callers
// (FFTForm, MotorResponseSingleForm).
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using EUClass;

namespace SDAPlotForm
{
    /// <summary>
    /// One plot of a figure: a title, the axis titles, the lines and the fonts of the scale
    /// numbers, the axis titles and the legend.
    /// </summary>
    public class Chart
    {
        private const float DefaultFontSize = 9;

        public Chart()
        {
            DescriptionX = string.Empty;
            DescriptionY = string.Empty;
            Title = string.Empty;
            ScaleFontProperty = new FontProperty(Control.DefaultFont.Name, DefaultFontSize, FontStyle.Regular);
            XAxisFontProperty = ScaleFontProperty;
            YAxisFontProperty = ScaleFontProperty;
            LegendFontProperty = ScaleFontProperty;
            SeriesList = new List<Series>();
        }

        /// <summary>
        /// The title of the X axis.
        /// </summary>
        public string DescriptionX { get; set; }

        /// <summary>
        /// The title of the Y axis.
        /// </summary>
        public string DescriptionY { get; set; }

        public string Title { get; set; }

        /// <summary>
        /// The font of the numbers along the axes.
        /// </summary>
        public FontProperty ScaleFontProperty { get; set; }

        public FontProperty XAxisFontProperty { get; set; }

        public FontProperty YAxisFontProperty { get; set; }

        public FontProperty LegendFontProperty { get; set; }

        internal List<Series> SeriesList { get; }

        public void Add(Series series)
        {
            SeriesList.Add(series);
        }
    }
}
