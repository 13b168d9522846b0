// SDAPlotForm.PointD: the maker's plot point, missing from the sources and written from its
// callers (FFTForm, MotorResponseSingleForm).

namespace SDAPlotForm
{
    /// <summary>
    /// A point with double coordinates. A value type: a copy changed by its caller leaves the
    /// points already stored untouched.
    /// </summary>
    public struct PointD
    {
        public PointD(double x, double y)
            : this()
        {
            X = x;
            Y = y;
        }

        public double X { get; set; }

        public double Y { get; set; }
    }
}
