/*
 * Holds the drawing settings of the oscilloscope screen as an object that tracks property changes
 * and that a property grid can expand through StyleConverter. Plain settings are fields written
 * through the base class's Set with their property name. The three line pens are PenProperty
 * objects created with the style and exposed without setters. The constructor subscribes to each
 * pen so that a change inside a pen is passed on under a dotted name. LanguageChanged loads the
 * localised property names that the converter shows.
 */
using System;
using System.ComponentModel;
using System.Drawing;

namespace Oscilloscope
{
    /// <summary>
    /// How the screen is drawn: background, grid, Y scale and zero line. ScaleSpacing is the
    /// left margin that holds the Y scale.
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(StyleConverter))]
    public class OscilloscopeScreenStyle : EUClass.PropertyChangeTrackingObject
    {
        private bool antiAliasing = true;
        private bool isDrawVerticalGridLines = true;
        private bool isDrawHorizontalGridLines = true;
        private bool isShowYScale = true;
        private bool isDrawZeroLine = true;
        private Color backgroundColorTop = Color.FromArgb(0, 0, 0);
        private Color backgroundColorBottom = Color.FromArgb(0, 64, 64);
        private Color yScaleColor = Color.White;
        private int scaleSpacing = 60;
        private PenProperty verticalGridLinePenProperty = new PenProperty(Color.DimGray, 1);
        private PenProperty horizontalGridLinePenProperty = new PenProperty(Color.DimGray, 1);
        private PenProperty zeroLinePenProperty = new PenProperty(Color.White, 1);

        public OscilloscopeScreenStyle()
        {
            // Each pen forwards its own change notice with the pen property's name in front, so a
            // PenWidth change on the zero-line pen reaches listeners of the style as
            // "ZeroLinePenProperty.PenWidth". The subscriptions are made only here, once per
            // style.
            verticalGridLinePenProperty.PropertyChanged += delegate(object sender, PropertyChangedEventArgs e) { OnPropertyChanged("VerticalGridLinePenProperty." + e.PropertyName); };
            horizontalGridLinePenProperty.PropertyChanged += delegate(object sender, PropertyChangedEventArgs e) { OnPropertyChanged("HorizontalGridLinePenProperty." + e.PropertyName); };
            zeroLinePenProperty.PropertyChanged += delegate(object sender, PropertyChangedEventArgs e) { OnPropertyChanged("ZeroLinePenProperty." + e.PropertyName); };
        }

        public bool AntiAliasing
        {
            get { return antiAliasing; }
            set { Set(ref antiAliasing, value, "AntiAliasing"); }
        }

        public bool IsDrawVerticalGridLines
        {
            get { return isDrawVerticalGridLines; }
            set { Set(ref isDrawVerticalGridLines, value, "IsDrawVerticalGridLines"); }
        }

        public bool IsDrawHorizontalGridLines
        {
            get { return isDrawHorizontalGridLines; }
            set { Set(ref isDrawHorizontalGridLines, value, "IsDrawHorizontalGridLines"); }
        }

        public bool IsShowYScale
        {
            get { return isShowYScale; }
            set { Set(ref isShowYScale, value, "IsShowYScale"); }
        }

        public bool IsDrawZeroLine
        {
            get { return isDrawZeroLine; }
            set { Set(ref isDrawZeroLine, value, "IsDrawZeroLine"); }
        }

        public Color BackgroundColorTop
        {
            get { return backgroundColorTop; }
            set { Set(ref backgroundColorTop, value, "BackgroundColorTop"); }
        }

        public Color BackgroundColorBottom
        {
            get { return backgroundColorBottom; }
            set { Set(ref backgroundColorBottom, value, "BackgroundColorBottom"); }
        }

        public Color YScaleColor
        {
            get { return yScaleColor; }
            set { Set(ref yScaleColor, value, "YScaleColor"); }
        }

        public int ScaleSpacing
        {
            get { return scaleSpacing; }
            set { Set(ref scaleSpacing, value, "ScaleSpacing"); }
        }

        /// <summary>
        /// There is no setter, so the pen object stays fixed for the style's life and stays the one
        /// the constructor subscribed to.
        /// </summary>
        public PenProperty VerticalGridLinePenProperty
        {
            get { return verticalGridLinePenProperty; }
        }

        public PenProperty HorizontalGridLinePenProperty
        {
            get { return horizontalGridLinePenProperty; }
        }

        public PenProperty ZeroLinePenProperty
        {
            get { return zeroLinePenProperty; }
        }

        /// <summary>
        /// An empty string, so the collapsed row of the style in a property grid shows no summary
        /// text; the base TypeConverter turns an object into text through ToString.
        /// </summary>
        public override string ToString()
        {
            return "";
        }

        /// <summary>
        /// Uses no instance state. It fills the converter's shared display-name table from section
        /// applicationName of the file at filePath, with one "str"-prefixed key for each property
        /// of this type and of PenProperty. Names are keyed by property name alone, so a property
        /// of the same name in another style type shares the entry, and the type read last wins.
        /// </summary>
        public void LanguageChanged(string filePath, string applicationName)
        {
            StyleConverter.LanguageChanged(filePath, applicationName, typeof(OscilloscopeScreenStyle));
        }
    }
}
