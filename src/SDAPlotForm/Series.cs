// SDAPlotForm.Series: the maker's plot line, missing from the sources and written from its callers
// (FFTForm, MotorResponseSingleForm).
using System.Drawing;

namespace SDAPlotForm
{
    /// <summary>
    /// One line of a chart: its points in order, its name in the legend and its colour.
    /// </summary>
    public class Series
    {
        /// <summary>
        /// Takes a copy of the points: FFTForm.BuildChart fills the same array again for its next
        /// series.
        /// </summary>
        public Series(PointD[] points)
        {
            Points = (PointD[])points.Clone();
            LineName = string.Empty;
            LineColor = Color.Black;
        }

        public string LineName { get; set; }

        public Color LineColor { get; set; }

        internal PointD[] Points { get; }
    }
}
