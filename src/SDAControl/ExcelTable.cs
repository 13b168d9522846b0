// SDAControl.ExcelTable: the maker's grid control, missing from the sources and written from its
// callers (ParameterListForm): an owner-drawn table with a header row, rows of items and
// sub-items with images, scroll bars and hit testing.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using EUClass;

namespace SDAControl
{
    /// <summary>
    /// An owner-drawn grid. An item's Text is column 0 and its SubItems[k] is column k + 1. The
    /// header row stays at the top and the rows scroll under it, so row i's top is
    /// HeaderStyles.Height + i * RowStyles.Height + ScrollPosition.Y.
    /// </summary>
    public class ExcelTable : Control
    {
        /// <summary>
        /// Pixels on either side of a column's right edge in the header where a left press starts a
        /// resize; twice this, 6, is also the narrowest width a drag can set.
        /// </summary>
        private const int ResizeMargin = 3;

        /// <summary>
        /// Child controls that UpdateScrollBars places along the right and bottom edges; each bar's
        /// Value is the scroll offset in pixels.
        /// </summary>
        private readonly VScrollBar vScrollBar = new VScrollBar();
        private readonly HScrollBar hScrollBar = new HScrollBar();
        private bool gridLines;
        private Color gridLinesColor = SystemColors.ControlDark;
        private ImageList imageList;
        /// <summary>
        /// Index of the column being dragged since a left press on its header edge, or -1;
        /// OnMouseUp resets it.
        /// </summary>
        private int resizingColumn = -1;

        public ExcelTable()
        {
            // All drawing happens in OnPaint on a double buffer, and ResizeRedraw repaints on
            // every size change.
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer |
                     ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            // These must exist before UpdateScrollBars runs below, since it reads all four; each
            // gets this table so its setters can repaint or re-lay out.
            HeaderStyles = new ExcelTableHeaderStyle(this);
            RowStyles = new ExcelTableRowStyle(this);
            Columns = new ColumnHeaderCollection(this);
            Items = new ExcelTableItemCollection(this);

            // Scroll is re-raised as ScrollBarScroll; ValueChanged repaints for any change of
            // offset, including ones made in code.
            vScrollBar.Scroll += ScrollBar_Scroll;
            hScrollBar.Scroll += ScrollBar_Scroll;
            vScrollBar.ValueChanged += ScrollBar_ValueChanged;
            hScrollBar.ValueChanged += ScrollBar_ValueChanged;
            Controls.Add(vScrollBar);
            Controls.Add(hScrollBar);
            // Lays out the bars for the control's initial client size; OnResize repeats this.
            UpdateScrollBars();
        }

        /// <summary>
        /// Raised when the user scrolls the table with a scroll bar or the mouse wheel. NewValue
        /// is the new offset in pixels (positive). Setting ScrollPosition does not raise it.
        /// </summary>
        public event ScrollEventHandler ScrollBarScroll;

        /// <summary>
        /// Read by ColumnEdgeAt, so when false no press starts a resize and OnMouseMove leaves the
        /// cursor alone.
        /// </summary>
        public bool AllowUserToResizeColumns { get; set; } = true;

        public bool GridLines
        {
            get { return gridLines; }
            set
            {
                gridLines = value;
                Invalidate();
            }
        }

        public Color GridLinesColor
        {
            get { return gridLinesColor; }
            set
            {
                gridLinesColor = value;
                Invalidate();
            }
        }

        /// <summary>
        /// The images that the sub-items' ImageIndex refers to.
        /// </summary>
        public ImageList ImageList
        {
            get { return imageList; }
            set
            {
                imageList = value;
                Invalidate();
            }
        }

        public ExcelTableHeaderStyle HeaderStyles { get; }

        public ExcelTableRowStyle RowStyles { get; }

        public ColumnHeaderCollection Columns { get; }

        public ExcelTableItemCollection Items { get; }

        /// <summary>
        /// The scroll offsets. Like ScrollableControl.AutoScrollPosition, the getter returns them
        /// negative (zero or less) and the setter takes them positive.
        /// </summary>
        public Point ScrollPosition
        {
            // Negated offsets: a vertical bar at 40 gives Y = -40.
            get { return new Point(-hScrollBar.Value, -vScrollBar.Value); }
            set
            {
                // Clamped to 0..MaximumValue: with Maximum 599 and LargeChange 160, Y = 500
                // becomes 440. Only ValueChanged fires, which repaints; ScrollBarScroll is not
                // raised.
                hScrollBar.Value = Math.Max(0, Math.Min(value.X, MaximumValue(hScrollBar)));
                vScrollBar.Value = Math.Max(0, Math.Min(value.Y, MaximumValue(vScrollBar)));
            }
        }

        /// <summary>
        /// The point is in client coordinates. Only Y is tested, so a point right of the last
        /// column still finds the row at that height.
        /// </summary>
        public ExcelTableHitTestInfo HitTest(Point point)
        {
            // Any point above the header's bottom counts as the header, because the header does
            // not scroll vertically.
            if (point.Y < HeaderStyles.Height)
            {
                return new ExcelTableHitTestInfo(true, null, -1);
            }
            // A row height of 0 would divide by zero, so the row lookup is skipped.
            if (RowStyles.Height > 0)
            {
                // With header 20, rows 20 and offset 40, Y = 65 gives (65 - 20 + 40) / 20 = 4. The
                // index is never negative here, since Y is at least the header height.
                int index = (point.Y - HeaderStyles.Height + vScrollBar.Value) / RowStyles.Height;
                // A point below the last row gets the no-row result.
                if (index < Items.Count)
                {
                    return new ExcelTableHitTestInfo(false, Items[index], index);
                }
            }
            return new ExcelTableHitTestInfo(false, null, -1);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            UpdateScrollBars();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Focus is taken so that later mouse-wheel input comes to this table.
            Focus();
            if (e.Button == MouseButtons.Left)
            {
                // -1 unless the press is on a header column edge, so only such a press starts a
                // drag.
                resizingColumn = ColumnEdgeAt(e.Location);
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (resizingColumn >= 0)
            {
                // The width runs from the column's current left edge, scroll included, to the
                // mouse: left at 60 and X at 150 give 90. The Width setter re-lays out and
                // repaints.
                Columns[resizingColumn].Width = Math.Max(2 * ResizeMargin, e.X - ColumnLeft(resizingColumn));
            }
            else if (AllowUserToResizeColumns)
            {
                // Cursor feedback is shown only while no drag is in progress.
                Cursor = ColumnEdgeAt(e.Location) >= 0 ? Cursors.VSplit : Cursors.Default;
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            resizingColumn = -1;
            base.OnMouseUp(e);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            int oldValue = vScrollBar.Value;
            // One notch is a Delta of 120. With 3 wheel lines and rows of 20, a notch up moves the
            // offset back by 60 pixels. The product is formed before dividing, so small deltas
            // still move by part of a row.
            int newValue = oldValue - e.Delta * SystemInformation.MouseWheelScrollLines * RowStyles.Height / 120;
            newValue = Math.Max(0, Math.Min(newValue, MaximumValue(vScrollBar)));
            // At either end the wheel changes nothing and raises no event.
            if (newValue == oldValue)
            {
                return;
            }
            // Setting Value fires no Scroll from the bar, so the event is raised by hand below;
            // ValueChanged repaints.
            vScrollBar.Value = newValue;
            ScrollEventType type = newValue < oldValue ? ScrollEventType.SmallDecrement : ScrollEventType.SmallIncrement;
            ScrollBarScroll?.Invoke(this, new ScrollEventArgs(type, oldValue, newValue, ScrollOrientation.VerticalScroll));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // Paint order matters: rows, then the header over them, then grid lines, then the
            // corner between the bars.
            base.OnPaint(e);
            Graphics g = e.Graphics;
            int headerHeight = HeaderStyles.Height;
            int rowHeight = RowStyles.Height;
            // X of column 0 after horizontal scrolling; every column is drawn from here.
            int left = -hScrollBar.Value;
            int width = 0;
            for (int j = 0; j < Columns.Count; j++)
            {
                width += Columns[j].Width;
            }
            g.Clear(BackColor);

            // Rows first, then the header over any row that is scrolled partly under it.
            int firstRow = 0;
            // With a row height of 0, lastRow stays -1 and no rows are drawn.
            int lastRow = -1;
            if (rowHeight > 0)
            {
                // Only rows at least partly visible are drawn. With offset 40, rows of 20, header
                // 20 and client height 200, firstRow is 2 and lastRow is min(Count - 1, 220 / 20 =
                // 11).
                firstRow = vScrollBar.Value / rowHeight;
                lastRow = Math.Min(Items.Count - 1, (vScrollBar.Value + ClientSize.Height - headerHeight) / rowHeight);
            }
            for (int i = firstRow; i <= lastRow; i++)
            {
                int x = left;
                // Row 2 in that case gets y = 20 + 40 - 40 = 20, right under the header.
                int y = headerHeight + i * rowHeight - vScrollBar.Value;
                for (int j = 0; j < Columns.Count; j++)
                {
                    Rectangle cell = new Rectangle(x, y, Columns[j].Width, rowHeight);
                    x += Columns[j].Width;
                    // Cells entirely left or right of the client area are skipped.
                    if (cell.Right > 0 && cell.Left < ClientSize.Width)
                    {
                        DrawCell(g, cell, Columns[j], Items[i], j);
                    }
                }
            }

            if (headerHeight > 0)
            {
                using (Brush brush = new SolidBrush(HeaderStyles.BackColor))
                {
                    // The band is filled across the full width so rows scrolled partly under the
                    // header are hidden; the header text still moves with horizontal scrolling.
                    g.FillRectangle(brush, 0, 0, ClientSize.Width, headerHeight);
                }
                int x = left;
                for (int j = 0; j < Columns.Count; j++)
                {
                    Rectangle cell = new Rectangle(x, 0, Columns[j].Width, headerHeight);
                    x += Columns[j].Width;
                    DrawText(g, Columns[j].Text, HeaderStyles.FontProperty, cell, StringAlignment.Center,
                             Columns[j].WordWrap, HeaderStyles.ForeColor);
                }
            }

            if (gridLines)
            {
                // Vertical lines stop at the last row's bottom or the client bottom, and never
                // above the header. Three rows of 20 under a 20 header with no scroll end at 80.
                int bottom = Math.Max(headerHeight, Math.Min(ClientSize.Height, headerHeight + Items.Count * rowHeight - vScrollBar.Value));
                using (Pen pen = new Pen(gridLinesColor))
                {
                    int x = left;
                    for (int j = 0; j < Columns.Count; j++)
                    {
                        x += Columns[j].Width;
                        // Each line is drawn on the last pixel column of its column, x - 1.
                        g.DrawLine(pen, x - 1, 0, x - 1, bottom - 1);
                    }
                    g.DrawLine(pen, left, headerHeight - 1, left + width - 1, headerHeight - 1);
                    for (int i = firstRow; i <= lastRow; i++)
                    {
                        // Each row's bottom line; lines scrolled up into the header band are
                        // skipped.
                        int y = headerHeight + (i + 1) * rowHeight - vScrollBar.Value - 1;
                        if (y >= headerHeight)
                        {
                            g.DrawLine(pen, left, y, left + width - 1, y);
                        }
                    }
                }
            }

            if (vScrollBar.Visible && hScrollBar.Visible)
            {
                // Fills the corner where both bars meet, which neither bar covers.
                g.FillRectangle(SystemBrushes.Control, vScrollBar.Left, hScrollBar.Top, vScrollBar.Width, hScrollBar.Height);
            }
        }

        private void DrawCell(Graphics g, Rectangle cell, ColumnHeader column, ExcelTableItem item, int columnIndex)
        {
            // Order: background, optional 3D edge, image, then text on top of the image.
            using (Brush brush = new SolidBrush(column.BackColor.IsEmpty ? BackColor : column.BackColor))
            {
                g.FillRectangle(brush, cell);
            }
            if (RowStyles.ItemBorder3D)
            {
                ControlPaint.DrawBorder3D(g, cell, Border3DStyle.RaisedInner);
            }

            string text = null;
            int imageIndex = -1;
            // The column's colour, or the table's when empty; a sub-item with
            // UseVisualStyleForeColor false overrides it.
            Color foreColor = column.ForeColor.IsEmpty ? ForeColor : column.ForeColor;
            if (columnIndex == 0)
            {
                // Column 0 shows only the item's Text, with no image or colour override.
                text = item.Text;
            }
            else if (columnIndex - 1 < item.SubItems.Count)
            {
                // A row with fewer sub-items than columns leaves the cells past them with
                // background only.
                ExcelTableItem.ExcelTableSubItem subItem = item.SubItems[columnIndex - 1];
                text = subItem.Text;
                imageIndex = subItem.ImageIndex;
                if (!subItem.UseVisualStyleForeColor)
                {
                    foreColor = subItem.ForeColor;
                }
            }

            // An index of -1, or one past the list's images, draws no image.
            if (imageList != null && imageIndex >= 0 && imageIndex < imageList.Images.Count)
            {
                Size size = imageList.ImageSize;
                // Centred: a 60 x 20 cell and a 16 x 16 image put the image at offset (22, 2).
                imageList.Draw(g, cell.Left + (cell.Width - size.Width) / 2, cell.Top + (cell.Height - size.Height) / 2, imageIndex);
            }
            DrawText(g, text, column.FontProperty, cell, column.ItemAlignment, column.WordWrap, foreColor);
        }

        private void DrawText(Graphics g, string text, FontProperty fontProperty, Rectangle bounds,
                              StringAlignment alignment, bool wordWrap, Color color)
        {
            // Null or empty text draws nothing.
            if (string.IsNullOrEmpty(text))
            {
                return;
            }
            // Leaves 2 pixels of padding on the left and right.
            bounds.Inflate(-2, 0);
            using (StringFormat format = new StringFormat())
            using (Brush brush = new SolidBrush(color))
            {
                format.Alignment = alignment;
                format.LineAlignment = StringAlignment.Center;
                format.Trimming = StringTrimming.EllipsisCharacter;
                if (!wordWrap)
                {
                    format.FormatFlags = StringFormatFlags.NoWrap;
                }
                // A null font property falls back to the table's Font.
                g.DrawString(text, fontProperty != null ? fontProperty.Font : Font, brush, bounds, format);
            }
        }

        /// <summary>
        /// Shows a scroll bar where the rows or columns exceed the client area and sets its range
        /// in pixels.
        /// </summary>
        private void UpdateScrollBars()
        {
            // Runs after a resize, a column add or width change, an item add or clear, and a
            // header or row height change.
            int contentWidth = 0;
            for (int j = 0; j < Columns.Count; j++)
            {
                contentWidth += Columns[j].Width;
            }
            int contentHeight = HeaderStyles.Height + Items.Count * RowStyles.Height;
            Size client = ClientSize;
            // The bars depend on each other: a vertical bar narrows the view, which may call for a
            // horizontal bar, and a horizontal bar shortens it.
            bool vertical = contentHeight > client.Height;
            bool horizontal = contentWidth > client.Width - (vertical ? vScrollBar.Width : 0);
            // If only the horizontal bar is needed, height is checked again: content 190 high in a
            // 200 client with a 20-high bar gives 190 > 180, so the vertical bar is shown as well.
            if (horizontal && !vertical)
            {
                vertical = contentHeight > client.Height - hScrollBar.Height;
            }
            int viewWidth = client.Width - (vertical ? vScrollBar.Width : 0);
            int viewHeight = client.Height - (horizontal ? hScrollBar.Height : 0);

            // The range covers the rows only and the view leaves out the header, since the header
            // never scrolls. Thirty rows of 20 give Maximum 599.
            SetScrollBar(vScrollBar, vertical, Items.Count * RowStyles.Height, viewHeight - HeaderStyles.Height, RowStyles.Height);
            // Horizontal arrow clicks move 10 pixels.
            SetScrollBar(hScrollBar, horizontal, contentWidth, viewWidth, 10);
            // The bars sit at the right and bottom edges of the area left for the cells.
            vScrollBar.Bounds = new Rectangle(viewWidth, 0, vScrollBar.Width, viewHeight);
            hScrollBar.Bounds = new Rectangle(0, viewHeight, viewWidth, hScrollBar.Height);
            Invalidate();
        }

        private static void SetScrollBar(ScrollBar bar, bool visible, int content, int view, int smallChange)
        {
            // A hidden bar keeps a range of 0, so MaximumValue is 0 for it (Visible cannot tell,
            // since it is false while the table itself is not shown).
            bar.Visible = visible;
            if (!visible)
            {
                bar.Value = 0;
                bar.Maximum = 0;
                bar.LargeChange = 1;
                return;
            }
            // Maximum content - 1 and LargeChange view make MaximumValue content - view, the
            // offset that shows the last pixel at the bottom of the view.
            bar.Maximum = Math.Max(0, content - 1);
            bar.LargeChange = Math.Max(1, view);
            bar.SmallChange = Math.Max(1, smallChange);
            // The current offset is kept when still reachable. Otherwise it is pulled back, for
            // example after rows are cleared or the window grows.
            bar.Value = Math.Min(bar.Value, MaximumValue(bar));
        }

        /// <summary>
        /// The largest offset the bar can take.
        /// </summary>
        private static int MaximumValue(ScrollBar bar)
        {
            // Content 600 and view 160 give 599 - 160 + 1 = 440.
            return Math.Max(0, bar.Maximum - bar.LargeChange + 1);
        }

        private int ColumnLeft(int columnIndex)
        {
            // Returns the client X of the column's left edge after horizontal scrolling.
            int x = -hScrollBar.Value;
            for (int j = 0; j < columnIndex; j++)
            {
                x += Columns[j].Width;
            }
            return x;
        }

        /// <summary>
        /// The column whose right edge in the header is at the point, or -1.
        /// </summary>
        private int ColumnEdgeAt(Point point)
        {
            // Edges are looked for only in the header band and only when resizing is allowed.
            if (!AllowUserToResizeColumns || point.Y >= HeaderStyles.Height)
            {
                return -1;
            }
            int x = -hScrollBar.Value;
            for (int j = 0; j < Columns.Count; j++)
            {
                x += Columns[j].Width;
                // The first column whose right edge is within 3 pixels wins, so with very narrow
                // columns the left one is picked.
                if (Math.Abs(point.X - x) <= ResizeMargin)
                {
                    return j;
                }
            }
            return -1;
        }

        private void ScrollBar_Scroll(object sender, ScrollEventArgs e)
        {
            // Mono's scroll bars leave ScrollOrientation and OldValue unset, so both are given
            // here; the bar's Value is still the old one while Scroll is raised.
            ScrollOrientation orientation = sender == vScrollBar ? ScrollOrientation.VerticalScroll : ScrollOrientation.HorizontalScroll;
            ScrollBarScroll?.Invoke(this, new ScrollEventArgs(e.Type, ((ScrollBar)sender).Value, e.NewValue, orientation));
        }

        private void ScrollBar_ValueChanged(object sender, EventArgs e)
        {
            // Repaints for every change of offset: dragging, the wheel, ScrollPosition or a clamp
            // in SetScrollBar.
            Invalidate();
        }

        /// <summary>
        /// Header settings. Height re-lays out the bars because it changes the rows' view; the
        /// others only repaint.
        /// </summary>
        public class ExcelTableHeaderStyle
        {
            private readonly ExcelTable owner;
            private Color backColor = SystemColors.Control;
            private Color foreColor = SystemColors.ControlText;
            private FontProperty fontProperty;
            private int height = 20;

            internal ExcelTableHeaderStyle(ExcelTable owner)
            {
                this.owner = owner;
            }

            public Color BackColor
            {
                get { return backColor; }
                set
                {
                    backColor = value;
                    owner.Invalidate();
                }
            }

            public Color ForeColor
            {
                get { return foreColor; }
                set
                {
                    foreColor = value;
                    owner.Invalidate();
                }
            }

            /// <summary>
            /// The header font; the table's Font when null.
            /// </summary>
            public FontProperty FontProperty
            {
                get { return fontProperty; }
                set
                {
                    fontProperty = value;
                    owner.Invalidate();
                }
            }

            /// <summary>
            /// Rows start below this height. A header of 0 is not painted and HitTest never reports
            /// it.
            /// </summary>
            public int Height
            {
                get { return height; }
                set
                {
                    height = value;
                    owner.UpdateScrollBars();
                }
            }
        }

        /// <summary>
        /// Row settings shared by every row; all rows have the same height.
        /// </summary>
        public class ExcelTableRowStyle
        {
            private readonly ExcelTable owner;
            private bool itemBorder3D;
            private int height = 20;

            internal ExcelTableRowStyle(ExcelTable owner)
            {
                this.owner = owner;
            }

            /// <summary>
            /// Draws every cell with a raised 3D edge.
            /// </summary>
            public bool ItemBorder3D
            {
                get { return itemBorder3D; }
                set
                {
                    itemBorder3D = value;
                    owner.Invalidate();
                }
            }

            /// <summary>
            /// Every row's height. A height of 0 makes OnPaint and HitTest skip the rows and makes
            /// the content only the header.
            /// </summary>
            public int Height
            {
                get { return height; }
                set
                {
                    height = value;
                    owner.UpdateScrollBars();
                }
            }
        }

        /// <summary>
        /// A column. Its header text is drawn in the header row with HeaderStyles; its other
        /// settings are for the column's cells.
        /// </summary>
        public class ColumnHeader
        {
            /// <summary>
            /// Set by ColumnHeaderCollection.Add. Until then it is null and the setters only store
            /// their value.
            /// </summary>
            internal ExcelTable Owner;
            private string text = string.Empty;
            private Color backColor = Color.Empty;
            private Color foreColor = Color.Empty;
            private FontProperty fontProperty;
            private StringAlignment itemAlignment = StringAlignment.Near;
            private bool wordWrap;
            private int width = 60;

            public string Text
            {
                get { return text; }
                set
                {
                    text = value;
                    Owner?.Invalidate();
                }
            }

            /// <summary>
            /// The cells' background; the table's BackColor when empty.
            /// </summary>
            public Color BackColor
            {
                get { return backColor; }
                set
                {
                    backColor = value;
                    Owner?.Invalidate();
                }
            }

            /// <summary>
            /// The cells' text colour; the table's ForeColor when empty.
            /// </summary>
            public Color ForeColor
            {
                get { return foreColor; }
                set
                {
                    foreColor = value;
                    Owner?.Invalidate();
                }
            }

            /// <summary>
            /// The cells' font; the table's Font when null.
            /// </summary>
            public FontProperty FontProperty
            {
                get { return fontProperty; }
                set
                {
                    fontProperty = value;
                    Owner?.Invalidate();
                }
            }

            public StringAlignment ItemAlignment
            {
                get { return itemAlignment; }
                set
                {
                    itemAlignment = value;
                    Owner?.Invalidate();
                }
            }

            public bool WordWrap
            {
                get { return wordWrap; }
                set
                {
                    wordWrap = value;
                    Owner?.Invalidate();
                }
            }

            /// <summary>
            /// Width changes content width, so it re-lays out the bars, which also repaints.
            /// </summary>
            public int Width
            {
                get { return width; }
                set
                {
                    width = value;
                    Owner?.UpdateScrollBars();
                }
            }
        }

        public class ColumnHeaderCollection
        {
            private readonly ExcelTable owner;
            private readonly List<ColumnHeader> list = new List<ColumnHeader>();

            internal ColumnHeaderCollection(ExcelTable owner)
            {
                this.owner = owner;
            }

            public int Count
            {
                get { return list.Count; }
            }

            public ColumnHeader this[int index]
            {
                get { return list[index]; }
            }

            /// <summary>
            /// The column is attached before it is added so its later setters reach this table; the
            /// added width needs a new layout.
            /// </summary>
            public void Add(ColumnHeader column)
            {
                column.Owner = owner;
                list.Add(column);
                owner.UpdateScrollBars();
            }
        }

        /// <summary>
        /// A row: Text is column 0 and SubItems[k] is column k + 1.
        /// </summary>
        public class ExcelTableItem
        {
            /// <summary>
            /// Set by ExcelTableItemCollection.Add and cleared by Clear, so a removed row's setters
            /// no longer repaint the table.
            /// </summary>
            internal ExcelTable Owner;
            private string text = string.Empty;

            public ExcelTableItem()
            {
                SubItems = new ExcelTableSubItemCollection(this);
            }

            public string Text
            {
                get { return text; }
                set
                {
                    text = value;
                    Owner?.Invalidate();
                }
            }

            public ExcelTableSubItemCollection SubItems { get; }

            public class ExcelTableSubItem
            {
                /// <summary>
                /// Set by ExcelTableSubItemCollection.Add. The null checks on Item and Owner let a
                /// sub-item of a row not yet in a table be changed without effect on any table.
                /// </summary>
                internal ExcelTableItem Item;
                private string text = string.Empty;
                private int imageIndex = -1;
                private Color foreColor = SystemColors.WindowText;
                /// <summary>
                /// True by default, so the text takes the column's colour until this is set to
                /// false.
                /// </summary>
                private bool useVisualStyleForeColor = true;

                public string Text
                {
                    get { return text; }
                    set
                    {
                        text = value;
                        Item?.Owner?.Invalidate();
                    }
                }

                /// <summary>
                /// The index in the table's ImageList of the image drawn in the cell, or -1.
                /// </summary>
                public int ImageIndex
                {
                    get { return imageIndex; }
                    set
                    {
                        imageIndex = value;
                        Item?.Owner?.Invalidate();
                    }
                }

                /// <summary>
                /// The text colour, used when UseVisualStyleForeColor is false.
                /// </summary>
                public Color ForeColor
                {
                    get { return foreColor; }
                    set
                    {
                        foreColor = value;
                        Item?.Owner?.Invalidate();
                    }
                }

                /// <summary>
                /// When true the text takes the column's colour instead of ForeColor.
                /// </summary>
                public bool UseVisualStyleForeColor
                {
                    get { return useVisualStyleForeColor; }
                    set
                    {
                        useVisualStyleForeColor = value;
                        Item?.Owner?.Invalidate();
                    }
                }
            }

            public class ExcelTableSubItemCollection
            {
                private readonly ExcelTableItem owner;
                private readonly List<ExcelTableSubItem> list = new List<ExcelTableSubItem>();

                internal ExcelTableSubItemCollection(ExcelTableItem owner)
                {
                    this.owner = owner;
                }

                /// <summary>
                /// Internal, so only the table's own drawing reads how many sub-items a row has.
                /// </summary>
                internal int Count
                {
                    get { return list.Count; }
                }

                public ExcelTableSubItem this[int index]
                {
                    get { return list[index]; }
                }

                public void Add(ExcelTableSubItem subItem)
                {
                    subItem.Item = owner;
                    list.Add(subItem);
                    // Repaints only; a sub-item does not change row sizes, so the scroll bars need
                    // no new layout.
                    owner.Owner?.Invalidate();
                }
            }
        }

        public class ExcelTableItemCollection
        {
            private readonly ExcelTable owner;
            private readonly List<ExcelTableItem> list = new List<ExcelTableItem>();

            internal ExcelTableItemCollection(ExcelTable owner)
            {
                this.owner = owner;
            }

            public int Count
            {
                get { return list.Count; }
            }

            public ExcelTableItem this[int index]
            {
                get { return list[index]; }
            }

            public void Add(ExcelTableItem item)
            {
                item.Owner = owner;
                list.Add(item);
                // A new row adds RowStyles.Height to the content, so the bars are re-laid out.
                owner.UpdateScrollBars();
            }

            public void Clear()
            {
                // Items are detached first so their later setters stop repainting this table.
                foreach (ExcelTableItem item in list)
                {
                    item.Owner = null;
                }
                list.Clear();
                owner.UpdateScrollBars();
            }
        }

        /// <summary>
        /// HitTest gives one of three results: the header (true, null, -1), a row with its index,
        /// or nothing (false, null, -1).
        /// </summary>
        public class ExcelTableHitTestInfo
        {
            internal ExcelTableHitTestInfo(bool isTitleRow, ExcelTableItem item, int itemIndex)
            {
                IsTitleRow = isTitleRow;
                Item = item;
                ItemIndex = itemIndex;
            }

            /// <summary>
            /// True when the point is on the header row.
            /// </summary>
            public bool IsTitleRow { get; }

            /// <summary>
            /// The row under the point, or null.
            /// </summary>
            public ExcelTableItem Item { get; }

            /// <summary>
            /// The index of the row under the point, or -1.
            /// </summary>
            public int ItemIndex { get; }
        }
    }
}
