// SDAPlotForm.Figure: the maker's plot figure, missing from the sources and written from its
// callers (FFTForm, MotorResponseSingleForm).
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;

namespace SDAPlotForm
{
    /// <summary>
    /// A page of charts, shown stacked from top to bottom in the order of Charts. The charts may
    /// be changed after the figure is shown: each change of Charts redraws it.
    /// </summary>
    public class Figure
    {
        public Figure()
        {
            Charts = new ChartCollection();
            BackColor = Color.White;
            Text = string.Empty;
        }

        public ChartCollection Charts { get; }

        public Color BackColor { get; set; }

        /// <summary>
        /// Shown on the figure's tab after its number.
        /// </summary>
        public string Text { get; set; }

        /// <summary>
        /// The charts of a figure. Every change raises Changed once.
        /// </summary>
        public class ChartCollection : Collection<Chart>
        {
            internal event EventHandler Changed;

            public void AddRange(IEnumerable<Chart> charts)
            {
                foreach (Chart chart in charts)
                {
                    Items.Add(chart);
                }
                OnChanged();
            }

            protected override void InsertItem(int index, Chart item)
            {
                base.InsertItem(index, item);
                OnChanged();
            }

            protected override void RemoveItem(int index)
            {
                base.RemoveItem(index);
                OnChanged();
            }

            protected override void SetItem(int index, Chart item)
            {
                base.SetItem(index, item);
                OnChanged();
            }

            protected override void ClearItems()
            {
                base.ClearItems();
                OnChanged();
            }

            private void OnChanged()
            {
                Changed?.Invoke(this, EventArgs.Empty);
            }
        }
    }
}
