/*
 * Keeps a collection of items and a list of text boxes built in the same order. Any change to the
 * collection rebuilds every row, so a row index is both an item index and a box index. The
 * index-based accessors ignore, or answer empty to, any index outside the rows.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using ObMotorWiz.Class;
using ObMotorWiz.Collection;

namespace ObMotorWiz.Pane
{
    /// <summary>
    /// Parameter editor: one row for each item (description, value, unit and range), rebuilt
    /// whenever the items change.
    /// </summary>
    internal class ParEdt : UserControl
    {
        private const int ROW_HGT = 36;

        private ParEdtItemCollection items = new ParEdtItemCollection();
        private List<TextBox> boxes = new List<TextBox>();

        /// <summary>
        /// Raised when a value is edited.
        /// </summary>
        public event Action<ParEdtItem> ParValueChanged;

        /// <summary>
        /// Raised when a row is entered.
        /// </summary>
        public event Action<ParEdtItem> ParSelected;

        public ParEdt()
        {
            // A rebuild discards all row controls and fills new boxes from each item's Value, not
            // from text typed into the old boxes.
            this.items.ItemChanged += (s, e) => this.BuildRows();
        }

        public ParEdtItemCollection Items
        {
            get { return this.items; }
        }

        private void BuildRows()
        {
            this.Controls.Clear();
            this.boxes.Clear();
            for (int i = 0; i < this.items.Count; i++)
            {
                ParEdtItem item = this.items[i];
                // Rows are 36 pixels apart. Example: row 2 starts at 72, its box at 76 and its
                // labels at 79.
                int top = i * ROW_HGT;
                TextBox box = new TextBox { Location = new Point(260, top + 4), Width = 300, Text = item.Value, ReadOnly = item.IsReadonly };
                // Item is declared inside the loop, so each closure reports its own row's item. A
                // programmatic change of Text, as SetParEdtValue makes, raises TextChanged too.
                box.TextChanged += (s, e) => { if (this.ParValueChanged != null) this.ParValueChanged(item); };
                box.Enter += (s, e) => { if (this.ParSelected != null) this.ParSelected(item); };
                this.Controls.Add(new Label { Location = new Point(0, top + 7), Width = 250, Text = (item.Desc + " " + item.Alias).Trim() });
                this.Controls.Add(box);
                this.Controls.Add(new Label { Location = new Point(570, top + 7), Width = 100, Text = item.Unit });
                this.Controls.Add(new Label { Location = new Point(680, top + 7), Width = 250, Text = item.Range });
                this.boxes.Add(box);
            }
            // With no items, the control keeps the height of one row.
            this.Height = Math.Max(1, this.items.Count) * ROW_HGT;
        }

        public string GetParEdtValue(int index)
        {
            return (index >= 0 && index < this.boxes.Count) ? this.boxes[index].Text : string.Empty;
        }

        public void SetParEdtValue(int index, string value)
        {
            if (index >= 0 && index < this.boxes.Count)
                this.boxes[index].Text = value;
        }

        public void SetParEdtReadonly(int index, bool isReadonly)
        {
            if (index >= 0 && index < this.boxes.Count)
                this.boxes[index].ReadOnly = isReadonly;
        }

        public void SetParEdtReadonly(ParEdtItem item, bool isReadonly)
        {
            // An item not found in the collection gives an index outside the rows, which the
            // overload above ignores.
            this.SetParEdtReadonly(this.items.IndexOf(item), isReadonly);
        }
    }
}
