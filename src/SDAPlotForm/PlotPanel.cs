// SDAPlotForm.Component.PlotPanel: the maker's figure view, missing from the sources and written
// from its callers (FFTForm, MotorResponseSingleForm, and PlotForm here): draws one figure's
// charts, each with its title, axes, scale, grid, legend and lines.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Windows.Forms;

namespace SDAPlotForm.Component
{
    /// <summary>
    /// Shows a figure: its charts share the height equally, the first at the top. The Y scale
    /// runs over whole steps around the data and the X scale over the data alone; a step is 1, 2
    /// or 5 times a power of ten, about a fifth of the span. Any change of the figure's Charts
    /// redraws the panel.
    /// </summary>
    public class PlotPanel : Control
    {
        /// <summary>
        /// Title of the plot's message boxes; the windows set it to the program's title. The plot
        /// itself shows no message box.
        /// </summary>
        public static string strMessageTitle;

        private const int Gap = 6;
        private const int TickLength = 4;
        private const int LegendLineLength = 20;

        private readonly Figure figure;

        internal PlotPanel(Figure figure)
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer |
                     ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            this.figure = figure;
            figure.Charts.Changed += Charts_Changed;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.Clear(figure.BackColor);
            int count = figure.Charts.Count;
            int height = ClientSize.Height;
            for (int i = 0; i < count; i++)
            {
                int top = height * i / count;
                DrawChart(g, figure.Charts[i], new Rectangle(0, top, ClientSize.Width, height * (i + 1) / count - top));
            }
            base.OnPaint(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                figure.Charts.Changed -= Charts_Changed;
            }
            base.Dispose(disposing);
        }

        private void Charts_Changed(object sender, EventArgs e)
        {
            Invalidate();
        }

        private void DrawChart(Graphics g, Chart chart, Rectangle bounds)
        {
            Font scaleFont = chart.ScaleFontProperty.Font;
            Font xAxisFont = chart.XAxisFontProperty.Font;
            Font yAxisFont = chart.YAxisFontProperty.Font;

            double xMin = double.MaxValue, xMax = double.MinValue, yMin = double.MaxValue, yMax = double.MinValue;
            foreach (Series series in chart.SeriesList)
            {
                foreach (PointD point in series.Points)
                {
                    xMin = Math.Min(xMin, point.X);
                    xMax = Math.Max(xMax, point.X);
                    yMin = Math.Min(yMin, point.Y);
                    yMax = Math.Max(yMax, point.Y);
                }
            }
            if (xMin > xMax)
            {
                xMin = yMin = 0;
                xMax = yMax = 1;
            }
            if (xMin == xMax)
            {
                xMin -= 1;
                xMax += 1;
            }
            if (yMin == yMax)
            {
                yMin -= 1;
                yMax += 1;
            }
            double xStep = Step(xMax - xMin);
            double yStep = Step(yMax - yMin);
            yMin = Math.Floor(yMin / yStep) * yStep;
            yMax = Math.Ceiling(yMax / yStep) * yStep;

            // The plot area: the title above it, the Y title and numbers to its left, the X numbers
            // and title below it, and room on the right for half of the last X number.
            int titleHeight = TextHeight(g, chart.Title, Font);
            int yCount = (int)Math.Round((yMax - yMin) / yStep);
            double xFirst = Math.Ceiling(xMin / xStep) * xStep;
            int xCount = (int)Math.Floor((xMax - xFirst) / xStep + 1e-9);
            int labelWidth = 0;
            for (int i = 0; i <= yCount; i++)
            {
                SizeF size = g.MeasureString(Label(yMin + i * yStep, yStep), scaleFont);
                labelWidth = Math.Max(labelWidth, (int)Math.Ceiling(size.Width));
            }
            int yTitleWidth = TextHeight(g, chart.DescriptionY, yAxisFont);
            int xTitleHeight = TextHeight(g, chart.DescriptionX, xAxisFont);
            int left = bounds.Left + Gap + yTitleWidth + labelWidth + TickLength;
            int right = bounds.Right - Gap - (int)Math.Ceiling(g.MeasureString(Label(xMax, xStep), scaleFont).Width / 2);
            int top = bounds.Top + Gap + titleHeight;
            int bottom = bounds.Bottom - Gap - xTitleHeight - scaleFont.Height - TickLength;
            if (right - left < 10 || bottom - top < 10)
            {
                return;
            }
            Rectangle plot = Rectangle.FromLTRB(left, top, right, bottom);
            Func<double, float> toX = x => (float)(left + (x - xMin) / (xMax - xMin) * plot.Width);
            Func<double, float> toY = y => (float)(bottom - (y - yMin) / (yMax - yMin) * plot.Height);

            using (var textBrush = new SolidBrush(ForeColor))
            using (var gridPen = new Pen(Color.LightGray))
            using (var format = new StringFormat())
            {
                gridPen.DashStyle = DashStyle.Dot;
                g.FillRectangle(Brushes.White, plot);

                // Grid lines and numbers.
                format.Alignment = StringAlignment.Far;
                format.LineAlignment = StringAlignment.Center;
                for (int i = 0; i <= yCount; i++)
                {
                    double y = yMin + i * yStep;
                    float py = toY(y);
                    g.DrawLine(gridPen, left, py, right, py);
                    g.DrawLine(Pens.Black, left - TickLength, py, left, py);
                    g.DrawString(Label(y, yStep), scaleFont, textBrush, left - TickLength, py, format);
                }
                format.Alignment = StringAlignment.Center;
                format.LineAlignment = StringAlignment.Near;
                for (int i = 0; i <= xCount; i++)
                {
                    double x = xFirst + i * xStep;
                    float px = toX(x);
                    g.DrawLine(gridPen, px, top, px, bottom);
                    g.DrawLine(Pens.Black, px, bottom, px, bottom + TickLength);
                    g.DrawString(Label(x, xStep), scaleFont, textBrush, px, bottom + TickLength, format);
                }

                // Titles: the chart's above the plot, the X axis's below the numbers and the Y
                // axis's turned to read upwards at the left.
                g.DrawString(chart.Title, Font, textBrush, (left + right) / 2f, bounds.Top + Gap, format);
                g.DrawString(chart.DescriptionX, xAxisFont, textBrush, (left + right) / 2f,
                             bottom + TickLength + scaleFont.Height, format);
                GraphicsState state = g.Save();
                g.TranslateTransform(bounds.Left + Gap, (top + bottom) / 2f);
                g.RotateTransform(-90);
                g.DrawString(chart.DescriptionY, yAxisFont, textBrush, 0, 0, format);
                g.Restore(state);

                // The lines, kept inside the plot area.
                g.SetClip(plot);
                foreach (Series series in chart.SeriesList)
                {
                    if (series.Points.Length < 2)
                    {
                        continue;
                    }
                    var points = new PointF[series.Points.Length];
                    for (int i = 0; i < points.Length; i++)
                    {
                        points[i] = new PointF(toX(series.Points[i].X), toY(series.Points[i].Y));
                    }
                    using (var pen = new Pen(series.LineColor))
                    {
                        g.DrawLines(pen, points);
                    }
                }
                g.ResetClip();
                g.DrawRectangle(Pens.Black, plot);
                DrawLegend(g, chart, plot);
            }
        }

        /// <summary>
        /// Lists the named lines in the plot's top right corner: a short stroke and the name, both
        /// in the line's colour.
        /// </summary>
        private static void DrawLegend(Graphics g, Chart chart, Rectangle plot)
        {
            Font font = chart.LegendFontProperty.Font;
            int rows = 0;
            int width = 0;
            foreach (Series series in chart.SeriesList)
            {
                if (series.LineName.Length > 0)
                {
                    rows++;
                    width = Math.Max(width, (int)Math.Ceiling(g.MeasureString(series.LineName, font).Width));
                }
            }
            if (rows == 0)
            {
                return;
            }
            var box = new Rectangle(plot.Right - Gap - (LegendLineLength + width + 3 * Gap), plot.Top + Gap,
                                    LegendLineLength + width + 3 * Gap, rows * font.Height + Gap);
            g.FillRectangle(Brushes.White, box);
            g.DrawRectangle(Pens.Gray, box);
            int y = box.Top + Gap / 2;
            foreach (Series series in chart.SeriesList)
            {
                if (series.LineName.Length == 0)
                {
                    continue;
                }
                using (var pen = new Pen(series.LineColor, 2))
                using (var brush = new SolidBrush(series.LineColor))
                {
                    float middle = y + font.Height / 2f;
                    g.DrawLine(pen, box.Left + Gap, middle, box.Left + Gap + LegendLineLength, middle);
                    g.DrawString(series.LineName, font, brush, box.Left + 2 * Gap + LegendLineLength, y);
                }
                y += font.Height;
            }
        }

        /// <summary>
        /// The height of a line of text, 0 for none. Measured, as glyphs taken from a fallback font
        /// can be taller than the font's own height.
        /// </summary>
        private static int TextHeight(Graphics g, string text, Font font)
        {
            return text.Length > 0 ? (int)Math.Ceiling(g.MeasureString(text, font).Height) : 0;
        }

        /// <summary>
        /// A scale step of 1, 2 or 5 times a power of ten, about a fifth of the span: 0.2 for 1.1,
        /// 20 for 102.3.
        /// </summary>
        private static double Step(double span)
        {
            double raw = span / 5;
            double power = Math.Pow(10, Math.Floor(Math.Log10(raw)));
            double fraction = raw / power;
            if (fraction < 1.5)
            {
                return power;
            }
            if (fraction < 3)
            {
                return 2 * power;
            }
            if (fraction < 7)
            {
                return 5 * power;
            }
            return 10 * power;
        }

        /// <summary>
        /// A scale number with as many decimals as the step has: 0.25 with step 0.05, 120 with
        /// step 20.
        /// </summary>
        private static string Label(double value, double step)
        {
            int decimals = Math.Max(0, -(int)Math.Floor(Math.Log10(step) + 1e-9));
            if (Math.Abs(value) < step * 1e-9)
            {
                value = 0;
            }
            return value.ToString("F" + decimals, CultureInfo.InvariantCulture);
        }
    }
}
