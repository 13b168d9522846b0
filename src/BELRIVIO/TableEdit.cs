using System.Windows.Forms;

namespace BELRIVIO
{
    /// <summary>
    /// The table editor: the 800 table entries in one list, edited in place; an edited entry is
    /// flagged as the table view flags it.
    /// </summary>
    public class TableEdit : Form
    {
        readonly DataGridView dataGridView1 = new DataGridView();

        public TableEdit()
        {
            ParamTable table = new ParamTable();
            Text = "Table";
            ClientSize = new System.Drawing.Size(260, 420);
            dataGridView1.Dock = DockStyle.Fill;
            dataGridView1.AllowUserToAddRows = false;
            dataGridView1.RowHeadersWidth = 70;
            dataGridView1.Columns.Add("Value", "Value");
            for (int i = 0; i < 800; i++)
            {
                dataGridView1.Rows.Add(table.getTableData(i));
                dataGridView1.Rows[i].HeaderCell.Value = i.ToString("000");
            }
            dataGridView1.CellValueChanged += (s, e) =>
            {
                // The capture/compare window copies the page it shows over the table: its own
                // edits go in first, and it then shows the editor's.
                CCA cca = E_Cam_Integration.CCAForm;
                bool shown = cca != null && !cca.IsDisposed;
                if (shown)
                    cca.SetTableData();
                table.setTableData(e.RowIndex, System.Convert.ToString(dataGridView1[0, e.RowIndex].Value));
                table.setTableFlag(e.RowIndex);
                if (shown)
                {
                    cca.GetTableData();
                    cca.ChangeGridColorTypeFlag();
                }
            };
            Controls.Add(dataGridView1);
        }
    }
}
