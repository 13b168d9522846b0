/*
 * Holds the drawing settings of one channel's trace: flags for showing the peak value, the average
 * line and the average value, and pens for the trace and for the average line. Like the screen
 * style, it forwards a pen's change under a dotted name, and a property grid expands it through
 * StyleConverter.
 */
using System;
using System.ComponentModel;
using System.Drawing;

namespace Oscilloscope
{
    /// <summary>
    /// How a channel's trace is drawn. A change of a pen is reported as
    /// "SeriesLinePenProperty.PenColor" and so on.
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(StyleConverter))]
    public class SeriesStyle : EUClass.PropertyChangeTrackingObject
    {
        private bool isShowPeakValue = true;
        private bool isDrawAverageLine = true;
        private bool isDrawAverageValue = true;
        private PenProperty seriesLinePenProperty = new PenProperty(Color.Yellow, 1);
        private PenProperty averageLinePenProperty = new PenProperty(Color.Orange, 1);

        public SeriesStyle()
        {
            // Subscribed only here; the pens have no setters, so the forwarded pens stay the ones
            // the getters return.
            seriesLinePenProperty.PropertyChanged += delegate(object sender, PropertyChangedEventArgs e) { OnPropertyChanged("SeriesLinePenProperty." + e.PropertyName); };
            averageLinePenProperty.PropertyChanged += delegate(object sender, PropertyChangedEventArgs e) { OnPropertyChanged("AverageLinePenProperty." + e.PropertyName); };
        }

        public bool IsShowPeakValue
        {
            get { return isShowPeakValue; }
            set { Set(ref isShowPeakValue, value, "IsShowPeakValue"); }
        }

        public bool IsDrawAverageLine
        {
            get { return isDrawAverageLine; }
            set { Set(ref isDrawAverageLine, value, "IsDrawAverageLine"); }
        }

        public bool IsDrawAverageValue
        {
            get { return isDrawAverageValue; }
            set { Set(ref isDrawAverageValue, value, "IsDrawAverageValue"); }
        }

        public PenProperty SeriesLinePenProperty
        {
            get { return seriesLinePenProperty; }
        }

        public PenProperty AverageLinePenProperty
        {
            get { return averageLinePenProperty; }
        }

        /// <summary>
        /// Empty, so the style's collapsed row in a property grid shows no summary text.
        /// </summary>
        public override string ToString()
        {
            return "";
        }

        /// <summary>
        /// Static, so the display names can be loaded before any series style exists; it writes
        /// into the same shared table the screen style fills.
        /// </summary>
        public static void LanguageChangedForSeriesStyle(string filePath, string applicationName)
        {
            StyleConverter.LanguageChanged(filePath, applicationName, typeof(SeriesStyle));
        }
    }
}
