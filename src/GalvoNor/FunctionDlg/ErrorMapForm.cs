/*
 * Edits a table of position errors, one row per point, and moves it between the grid, the drive
 * and text files. Errors are converted to and from drive pulses using PL05, which is read from
 * register 0x0E08. The start, interval and point-count boxes set the position column; each box
 * turns red while edited and is applied with Enter. Sending fills def_Value through
 * Form2InterValue, then Write2Driver writes a 24-byte hex header to 0x2000 and the error entries
 * from 0x2006 in blocks of up to 1000. Reading from flash reverses both steps. A side panel reads
 * raw registers, and a command write to 0x0980 is followed by timer polling until a set reply
 * arrives.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.IO;
using GalvoNor;

namespace GalvoNor.FunctionDlg
{
    /// <summary>
    /// Holds the header strings and the PL05 scale across handlers. The flash menu handlers read
    /// PL05 again before converting, while the test buttons use whatever value is stored.
    /// </summary>
    internal class ErrorMapForm : FunctionForm
    {
        /// <summary>
        /// Fills the default 11-row table, tints the editable column and then tries the PL05 read,
        /// so the fallback value is already in place if that read fails.
        /// </summary>
        public ErrorMapForm()
        {
            // These are the header fields as 8-digit ASCII hex strings: start, interval and point
            // count. Writing code indexes exactly 8 characters of each.
            def_Value = new string[3] { "00000000", "000260CA", "0000000A" };
            // This default is used only if the drive read below fails.
            PL05 = 10000;
            InitializeComponent();

            // Row headers read as the index followed by a dot, such as "3.", and this corner cell
            // titles that header column.
            dataGridView1.TopLeftHeaderCell.Value = "index";
            // The 11 rows spaced 100 apart match the defaults in the interval, points and start
            // boxes.
            for (int i = 0; i < 11; i++)
            {
                dataGridView1.Rows.Add(100 * i, 0.0);
                // Every handler that adds rows labels them this way, so row i's header always
                // reads "i." wherever the row came from.
                dataGridView1.Rows[i].HeaderCell.Value = i.ToString() + ".";
            }
            // The tint matches the editable boxes and marks the error column as the only one that
            // can be edited, since CellBeginEdit cancels edits on column 0.
            dataGridView1.Columns[1].DefaultCellStyle.BackColor = Color.FromArgb(192, 255, 192);

            {
                string err = "";
                byte[] data = new byte[8];
                // Register 0x0E08 returns PL05 as 8 ASCII hex characters with the halves swapped.
                if (Communication.DSPtoPC(0x0E, 0x08,
                                            ref data, 0, 8, ref err, false))
                {
                    string value;
                    value = Encoding.ASCII.GetString(data).Substring(4, 4) + Encoding.ASCII.GetString(data).Substring(0, 4);

                    // Convert.ToInt32 with base 16 throws a FormatException if a successful read
                    // returns characters that are not hex.
                    PL05 = System.Convert.ToInt32(value, 16);
                }
            }

            // KeyPreview is on, so this form-level filter sees keys for every control on the form
            // before they do, including the test address and count boxes.
            this.KeyPress += new KeyPressEventHandler(dataGridView1_KeyPress);
        }
        /// <summary>
        /// Filled by Form2InterValue and copied character by character into the 24-byte header by
        /// Write2Driver and button2_Click, in the order start, interval, count.
        /// </summary>
        string[] def_Value;
        /// <summary>
        /// Scale read from the drive. Every conversion uses pulsestroke = PL05 * 0.001 µm per
        /// pulse, and each successful read of 0x0E08 replaces the value.
        /// </summary>
        Int32 PL05;

        private void tB_tolpoints_TextChanged(object sender, EventArgs e)
        {
            // Red marks a value typed but not yet applied to the grid with Enter.
            tB_tolpoints.ForeColor = Color.Red;
        }

        /// <summary>
        /// On Enter, resizes the grid to the typed point count and leaves other keys alone.
        /// double.Parse throws a FormatException on text such as "" or "-".
        /// </summary>
        private void tB_tolpoints_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                tB_tolpoints.ForeColor = Color.Black;

                double start = double.Parse(textBox1.Text.ToString());
                double interval = double.Parse(tB_interval.Text.ToString());
                double tolPoints = double.Parse(tB_tolpoints.Text.ToString());
                int oldPoints = int.Parse(dataGridView1.RowCount.ToString());
                // New rows continue the start + i*interval spacing. On shrinking, rows are removed
                // from the end so the existing indices stay the same.
                if (tolPoints > oldPoints)
                {
                    // With 11 rows and 13 typed, rows 11 and 12 are added at start+11*interval and
                    // start+12*interval. A fractional count such as 12.5 keeps adding while i <
                    // 12.5, which ends at 13 rows.
                    for (int i = oldPoints; i < tolPoints; i++)
                    {
                        dataGridView1.Rows.Add(start + interval * i, 0.0);
                        dataGridView1.Rows[i].HeaderCell.Value = i.ToString() + ".";
                    }
                }
                else
                {
                    // One row is removed for each step from oldPoints down to just above
                    // tolPoints. With 11 rows and 8 typed, i runs 11, 10, 9 and three rows go.
                    for (int i = oldPoints; i > tolPoints; i--)
                    {
                        dataGridView1.Rows.Remove(dataGridView1.Rows[dataGridView1.RowCount - 1]);
                    }
                }
            }
        }
        /// <summary>
        /// On Enter, recomputes every position from the start box and the new interval. The error
        /// column is left untouched.
        /// </summary>
        private void tB_interval_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                tB_interval.ForeColor = Color.Black;
                double interval = double.Parse(tB_interval.Text.ToString());
                double start = double.Parse(textBox1.Text.ToString());
                for (int i = 0; i < dataGridView1.RowCount; i++)
                {
                    // Row i gets start + i*interval. With start 5 and interval 50, row 2 shows
                    // 105.
                    dataGridView1.Rows[i].Cells[0].Value = start + i * interval;
                }
            }
        }
        private void tB_interval_TextChanged(object sender, EventArgs e)
        {
            tB_interval.ForeColor = Color.Red;
        }

        /// <summary>
        /// Focusing the start box makes the box being left run its Validating handler, so an
        /// emptied field gets its default before anything is parsed below.
        /// </summary>
        private void sendTabelToFlashMenuItem_Click(object sender, EventArgs e)
        {
            textBox1.Focus();
            string err = "";
            byte[] data = new byte[8];
            // PL05 is refreshed before converting, so the table is scaled with the drive's current
            // value rather than the one read when the form opened.
            if (Communication.DSPtoPC(0x0E, 0x08, ref data, 0, 8, ref err, false))
            {
                string value;
                value = Encoding.ASCII.GetString(data).Substring(4, 4) + Encoding.ASCII.GetString(data).Substring(0, 4);

                PL05 = System.Convert.ToInt32(value, 16);
            }
            // These defaults match the Validating handlers and cover a box that is empty even
            // though focus never left it.
            if (tB_interval.Text == "")
            {
                tB_interval.Text = "100";
            }
            if (tB_tolpoints.Text == "")
            {
                tB_tolpoints.Text = "11";
            }
            // Form2InterValue must run first, because Write2Driver copies def_Value as it stands.
            Form2InterValue();
            Write2Driver();
        }

        /// <summary>
        /// Converts the start and interval boxes from mm to pulses and the grid's row count to a
        /// count, storing each as 8 hex characters in def_Value.
        /// </summary>
        private void Form2InterValue()
        {
            double pulsestroke = PL05 * 0.001;
            // One pulse is PL05/1000 µm, so mm*1000/pulsestroke gives pulses. With PL05 = 10000
            // (pulsestroke 10), a 100 mm interval is 100000/10 = 10000, sent as "00002710". The
            // cast truncates toward zero.
            def_Value[0] = Convert.ToString((int)(double.Parse(textBox1.Text.ToString()) * 1000 / pulsestroke), 16).PadLeft(8, '0');     //start point
            def_Value[1] = Convert.ToString((int)(double.Parse(tB_interval.Text.ToString()) * 1000 / pulsestroke),16).PadLeft(8,'0');  //interval   
            // The row count goes out as 8 hex digits. 11 rows gives "0000000B".
            def_Value[2] = Convert.ToString(dataGridView1.RowCount,16).PadLeft(8,'0');                                                //total point
        }

        /// <summary>
        /// Writes the 24-byte header to 0x2000 (start, interval and count, each 8 ASCII hex
        /// characters), then the error column to 0x2006 and the addresses after it.
        /// </summary>
        private void Write2Driver()
        {
            string err = "";
            // Header layout: bytes 0-7 hold start, 8-15 interval and 16-23 the point count.
            byte[] data = new byte[24];

            for (int i = 0; i < 8; i++)
            {
                // Each character is copied as one ASCII byte, so def_Value entries must be exactly
                // 8 characters, which the PadLeft calls above ensure.
                data[i] = (byte)def_Value[0][i];
            }

            for (int i = 0; i < 8; i++)
            {
                data[i + 8] = (byte)def_Value[1][i];
            }

            for (int i = 0; i < 8; i++)
            {
                data[i + 16] = (byte)def_Value[2][i];
            }
            // The table writes below go ahead whether or not this header write reports success.
            Communication.PCtoDSP(0x20, 0x00, ref data, 0, 24, ref err, false);

            double pulsestroke = PL05 * 0.001;
            
            // Fewer than 1000 rows are sent in one write to 0x2006. From 1000 rows up, the table
            // is split into blocks.
            if (dataGridView1.RowCount < 1000)
            {
                // Every payload starts with these six characters, placed ahead of the 4-character
                // entries.
                string values = "000204";
                for (int i = 0; i < dataGridView1.RowCount; i++)
                {
                    // Error µm / pulsestroke gives pulses. With pulsestroke 10, 25 µm gives 2.5,
                    // and Math.Round's default to-even rounding makes that 2. The short cast makes
                    // negative values print as 4 hex digits, for example -2 becomes "fffe".
                    short value = (short)Math.Round((double.Parse(dataGridView1.Rows[i].Cells[1].Value.ToString()) / pulsestroke));
                    // Entries are lowercase hex padded to 4 characters, so 3 pulses is sent as
                    // "0003".
                    values += Convert.ToString(value, 16).PadLeft(4, '0');
                }

                // The string is copied as one byte per char, which works because it holds only hex
                // digits and digits of the prefix.
                data = new byte[values.Length];
                for (int i = 0; i < values.Length; i++)
                {
                    data[i] = (byte)values[i];
                }
                // The length passed is the buffer minus the six-character prefix, so it counts
                // only the 4-character entries.
                Communication.PCtoDSP(0x20, 0x06, ref data, 0, values.Length-6, ref err, false);
            }
            else
            {
                // The table goes out in blocks of at most 1000 entries. For 2500 rows, j runs 0..2
                // and the last block holds 500. When the row count is an exact multiple of 1000,
                // the last pass has loop = 0 and sends only the prefix with length 0.
                for (int j = 0; j <= (dataGridView1.RowCount / 1000); j++)
                {
                    // Each block builds its own payload, with its own prefix in front.
                    string values = "000204";
                    int loop = 1000; ; 
                    if (j == (dataGridView1.RowCount / 1000))
                    {
                        loop = dataGridView1.RowCount - (1000 * j);
                    }
                    for (int i = 0; i < loop; i++)
                    {
                        // Row 1000*j + i selects this block's rows. The same rounding and short
                        // cast apply as in the single write.
                        short value = (short)Math.Round((double.Parse(dataGridView1.Rows[1000 * j + i].Cells[1].Value.ToString()) / pulsestroke));
                        values += Convert.ToString(value, 16).PadLeft(4, '0');
                    }

                    data = new byte[values.Length];
                    for (int i = 0; i < values.Length; i++)
                    {
                        data[i] = (byte)values[i];
                    }
                    int address = 0x2006;
                    // Each block starts 1000 addresses further on. For j = 1 that is 0x23EE, split
                    // below into the bytes 0x23 and 0xEE. The split expects the hex form to be
                    // exactly 4 digits.
                    address = 0x2006 + (1000 * j);
                    if (j == (dataGridView1.RowCount / 1000))
                    {
                        address = 0x2006 + (1000 * j);
                    }
                    // For the first block, Convert.ToString(0x2006, 16) is "2006", which splits
                    // into 0x20 and 0x06, the same address as the single write.
                    int value1 = Convert.ToInt32(Convert.ToString(address, 16).Substring(0, 2), 16);
                    int value2 = Convert.ToInt32(Convert.ToString(address, 16).Substring(2, 2), 16);

                    // The length again leaves out the six-character prefix, so a full block of
                    // 1000 entries sends 4000.
                    Communication.PCtoDSP(value1, value2, ref data, 0, values.Length - 6, ref err, false);
                }

            }

        }

        private void btn_testRead_Click(object sender, EventArgs e)
        {
            // 0x2000 always reads the 24-byte header, and 0x2006 reads 4 characters per grid row.
            // Any other address uses the typed count.
            int count = 4;
            if (tB_testAddress.Text.ToString().Contains("2000"))
            {
                count = 24;
            }
            else if (tB_testAddress.Text.ToString().Contains("2006"))
            {
                count = 4*dataGridView1.RowCount;
            }
            else
            {
                // int.Parse throws a FormatException if the count box is empty or not a number.
                count = int.Parse(tB_testCount.Text.ToString());
            }
            string err = "";
            byte[] data = new byte[count];
            // The address box is read as two hex byte pairs, so it needs at least 4 characters.
            int address1 = int.Parse(tB_testAddress.Text.ToString().Substring(0, 2), System.Globalization.NumberStyles.HexNumber);
            int address2 = int.Parse(tB_testAddress.Text.ToString().Substring(2, 2), System.Globalization.NumberStyles.HexNumber);

            if (Communication.DSPtoPC(address1, address2, ref data, 0, count, ref err, false))
            {
                // The reply is shown as raw ASCII text. If the read fails, the box keeps its
                // previous contents.
                rB_testDATA.Text = Encoding.ASCII.GetString(data);
            };

        }

        /// <summary>
        /// Reads PL05, then the header at 0x2000, resizes the grid to the stored count, and fills
        /// the error column from 0x2006 onward.
        /// </summary>
        private void getTableFromFlashMenuItem_Click(object sender, EventArgs e)
        {
            // The focus step is the same as in sendTabelToFlashMenuItem_Click, so an emptied box
            // gets its default before the parses below.
            textBox1.Focus();
            string err = "";
            byte[] data = new byte[8];
            if (Communication.DSPtoPC(0x0E, 0x08, ref data, 0, 8, ref err, false))
            {
                string value;
                // The 8 received characters are swapped in halves before being parsed as hex. For
                // example, "27100000" becomes "00002710", which is 10000.
                value = Encoding.ASCII.GetString(data).Substring(4, 4) + Encoding.ASCII.GetString(data).Substring(0, 4);

                PL05 = System.Convert.ToInt32(value, 16);
            }
            // If the header read fails, the grid keeps its current size and positions come from
            // the box values parsed here.
            data = new byte[24];
            // Both counts start at the current row count and are replaced by the stored count
            // after a good header read.
            int Points = dataGridView1.RowCount;
            int totalPoint = Points;
            double startpoint = double.Parse(textBox1.Text.ToString());
            double interval = double.Parse(tB_interval.Text.ToString());
            string str;
            if (Communication.DSPtoPC(0x20, 0x00, ref data, 0, 24, ref err, false))
            {
                str = Encoding.ASCII.GetString(data);

                // This is the inverse of Form2InterValue: pulses*PL05/1e6 gives mm. 10000 pulses
                // with PL05 = 10000 comes back as 100 mm.
                tB_interval.Text = (((double)Convert.ToInt32(str.Substring(8, 8), 16) * PL05) / 1000000.0).ToString();
                // Setting these texts fires TextChanged, which turns the boxes red until the error
                // read below succeeds.
                tB_tolpoints.Text = Convert.ToInt32(str.Substring(16, 8), 16).ToString();
                Points = Convert.ToInt32(str.Substring(16, 8), 16);
                startpoint = ((double)Convert.ToInt32(str.Substring(0, 8), 16) * PL05) / 1000000.0;
                interval = ((double)Convert.ToInt32(str.Substring(8, 8), 16) * PL05) / 1000000.0;

                textBox1.Text = (((double)Convert.ToInt32(str.Substring(0, 8), 16) * PL05) / 1000000.0).ToString();
                totalPoint = Convert.ToInt32(str.Substring(16, 8), 16);
            }

            // The grid is grown or trimmed to the stored point count, so the later row indexing
            // stays within range.
            if (Points > dataGridView1.RowCount)
            {
                // New rows get positions from the decoded start and interval and an error of 0.0
                // until the read below fills them in.
                for (int i = dataGridView1.RowCount; i < Points; i++)
                {
                    dataGridView1.Rows.Add(startpoint + (interval * i), 0.0);
                    dataGridView1.Rows[i].HeaderCell.Value = i.ToString() + ".";
                }
            }
            else
            {
                for (int i = dataGridView1.RowCount; i > Points; i--)
                {
                    dataGridView1.Rows.Remove(dataGridView1.Rows[dataGridView1.RowCount - 1]);
                }
            }
            // Positions are rewritten for every row, including rows kept from before, so they
            // match the decoded header.
            for (int i = 0; i < Points; i++)
            {
                dataGridView1.Rows[i].Cells[0].Value = startpoint + (interval * i);
            }
            // Whether the read is split into blocks depends on the row count after resizing. In
            // the single-read branch, rows are filled using totalPoint, which equals that count.
            int r = dataGridView1.RowCount;
            if(r<1000)
            {
                // Four characters per point, so 11 points reads 44 bytes from 0x2006.
                data = new byte[4 * totalPoint];
                
                if (Communication.DSPtoPC(0x20, 0x06, ref data, 0, 4 * totalPoint, ref err,false))
                {
                    str = Encoding.ASCII.GetString(data);
                    for (int n = 0; n < totalPoint; n++)
                    {
                        string value = str.Substring(n * 4, 4);
                        // 4 hex characters are read as a signed 16-bit value, so "fffe" gives -2,
                        // and -2*10000/1000 gives -20 µm.
                        dataGridView1.Rows[n].Cells[1].Value = ((double)Convert.ToInt16(value, 16) * PL05 / 1000.0).ToString();
                    }
                    // If the error read fails, the boxes stay red from the text changes above.
                    tB_interval.ForeColor = tB_tolpoints.ForeColor = textBox1.ForeColor = Color.Black;
                }
            }
            else
            {
                // Uses the same block layout as Write2Driver: blocks of 1000 entries at 0x2006 +
                // 1000*j, with the last block shortened.
                for (int j = 0; j <= (r / 1000); j++)
                {
                    // Full blocks are 1000 entries of 4 characters. Only the last block is
                    // shortened to its remaining entries.
                    data = new byte[4000];
                    int loop = 1000;
                    if (j == (r / 1000))
                    {
                        loop = r - (1000 * j);
                        data = new byte[4 * loop];
                    }

                    int address = 0x2006;
                    address = 0x2006 + (1000 * j);
                    if (j == (r / 1000))
                    {
                        address = 0x2006 + (1000 * j);
                    }
                    int value1 = Convert.ToInt32(Convert.ToString(address, 16).Substring(0, 2), 16);
                    int value2 = Convert.ToInt32(Convert.ToString(address, 16).Substring(2, 2), 16);

                    // data.Length is either 4000 or 4*loop, so each read asks for exactly its own
                    // block.
                    if (Communication.DSPtoPC(value1, value2, ref data, 0, data.Length, ref err, false))
                    {
                        str = Encoding.ASCII.GetString(data);
                        for (int n = 0; n < loop; n++)
                        {
                            string value = str.Substring(n * 4, 4);
                            // Entry n of block j goes to row 1000*j + n, converted with the same
                            // signed 16-bit rule as the single read.
                            dataGridView1.Rows[(1000 * j) + n].Cells[1].Value = ((double)Convert.ToInt16(value, 16) * PL05 / 1000.0).ToString();
                        }
                        tB_interval.ForeColor = tB_tolpoints.ForeColor = textBox1.ForeColor = Color.Black;


                    };

                }
            }
        }

        /// <summary>
        /// Saves the table as plain text: the start point, the interval and the point count, one
        /// a line, then each row's error, a value still being typed included.
        /// </summary>
        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            dataGridView1.EndEdit();
            using (SaveFileDialog dlg = new SaveFileDialog())
            {
                dlg.Filter = "Text File (*.txt)|*.txt";
                if (dlg.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                // Start and interval come from the box text as typed, but the count line is the
                // grid's actual row count.
                List<string> lines = new List<string> { textBox1.Text, tB_interval.Text, dataGridView1.RowCount.ToString() };
                foreach (DataGridViewRow row in dataGridView1.Rows)
                {
                    lines.Add(row.Cells[1].Value.ToString());
                }
                File.WriteAllLines(dlg.FileName, lines.ToArray());
            }
        }

        /// <summary>
        /// Opens a saved table: the boxes take its start, interval and count as if each were
        /// entered, and the rows its errors.
        /// </summary>
        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            dataGridView1.EndEdit();
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Filter = "Text File (*.txt)|*.txt";
                if (dlg.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                // The file needs three header lines plus one line per row, or the indexing below
                // throws IndexOutOfRangeException.
                string[] lines = File.ReadAllLines(dlg.FileName);
                textBox1.Text = lines[0];
                tB_interval.Text = lines[1];
                tB_tolpoints.Text = lines[2];
                KeyEventArgs enter = new KeyEventArgs(Keys.Return);
                // Resizing runs first, so the interval and start handlers then rewrite positions
                // for every row, including new ones.
                tB_tolpoints_KeyDown(sender, enter);
                tB_interval_KeyDown(sender, enter);
                textBox1_KeyDown(sender, enter);
                for (int i = 0; i < dataGridView1.RowCount; i++)
                {
                    // Each error is stored as unparsed text. double.Parse only reads it when the
                    // table is sent.
                    dataGridView1.Rows[i].Cells[1].Value = lines[3 + i];
                }
            }
        }

        private void tB_interval_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Allows digits, backspace (8), '.' (46) and '-' (45), and drops every other
            // character.
            if (((e.KeyChar < '0') | (e.KeyChar > '9')) & (e.KeyChar != 8) & (e.KeyChar != 46) & (e.KeyChar != 45))
            {
                e.Handled = true;
            }
            // KeyPress fires before TextChanged, so an accepted character still leaves its own box
            // red.
            tB_interval.ForeColor = tB_tolpoints.ForeColor = Color.Black;
        }

        private void dataGridView1_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (e.Control is DataGridViewTextBoxEditingControl)
            {
                // The handler is removed before it is added, so opening an editor repeatedly never
                // attaches it more than once.
                dataGridView1.KeyPress -= new KeyPressEventHandler(dataGridView1_KeyPress);
                dataGridView1.KeyPress += new KeyPressEventHandler(dataGridView1_KeyPress);
            }
        }

        /// <summary>
        /// Applies the same character filter as tB_interval_KeyPress. It is attached to the form
        /// through KeyPreview, to the grid, and again each time a text editor opens.
        /// </summary>
        private void dataGridView1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The test address box is left out so that hex letters such as "E" can be typed for
            // the address parse.
            if (tB_testAddress.Focused) return;
            if (((e.KeyChar < '0') | (e.KeyChar > '9')) & (e.KeyChar != 8) & (e.KeyChar != 45) & (e.KeyChar != 46))
            {
                e.Handled = true;

            }
        }

        /// <summary>
        /// Performs the same position recompute as tB_interval_KeyDown, triggered from the start
        /// box.
        /// </summary>
        private void textBox1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                textBox1.ForeColor = Color.Black;
                double interval = double.Parse(tB_interval.Text.ToString());
                double start = double.Parse(textBox1.Text.ToString());
                for (int i = 0; i < dataGridView1.RowCount; i++)
                {
                    dataGridView1.Rows[i].Cells[0].Value = start + i * interval;
                }
            }
        }

        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            textBox1.ForeColor = Color.Red;
        }

        /// <summary>
        /// Writes the four ASCII characters "5757" to 0x0980 and then polls the same register with
        /// timer1. The MainForm flag stays set from before the write until the timer has been
        /// started.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            ((MainForm)GlobalVariable.MainForm).ContinuingCommunicationFlag = true;
            string err = "";
            byte[] data = new byte[4];
            string data1 = "5757";
            // Copies one byte per character, so data1 can be no longer than the 4-byte buffer.
            for (int i = 0; i < data1.Length;i++)
            {
            data[i] = (byte)(data1[i]);
            }
            if(Communication.PCtoDSP(0x09,0x80,ref data,0,4,ref err,false))
            {
                tB_interval.ForeColor = tB_tolpoints.ForeColor = Color.Black;
                // This blocks the UI thread for a second after a successful command, before
                // polling starts.
                System.Threading.Thread.Sleep(1000);
            }
            // The timer starts whether or not the write succeeded. It polls every 1000 ms and
            // stops only once the expected reply arrives.
            timer1.Start();
            ((MainForm)GlobalVariable.MainForm).ContinuingCommunicationFlag = false;
        }

        /// <summary>
        /// Runs every 1000 ms once started. A failed read or a different reply leaves the timer
        /// running, and the read is tried again on the next tick.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            string err = "";
            byte[] data = new byte[4];
            if (Communication.DSPtoPC(9, 0x80, ref data, 0, 4, ref err, false))
            {
                // The comparison covers all 4 received bytes as ASCII, so any other reply,
                // including a partial one, keeps the timer running.
                if (Encoding.ASCII.GetString(data) == "4F4B")
                {
                    // Stopping the timer before showing the message box keeps further ticks from
                    // running while the box is open.
                    timer1.Stop();
                    System.Windows.Forms.MessageBox.Show(
                                this,
                                GlobalVariable.MessageString[115],
                                GlobalVariable.MessageBoxTitle,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Warning
                                );
                };
            };

        }

        private void button2_Click(object sender, EventArgs e)
        {
            // The header is rebuilt from the current boxes and grid before the 24 bytes are sent
            // to 0x2000 on their own.
            Form2InterValue();
            string err = "";
            byte[] data = new byte[24];

            for (int i = 0; i < 8; i++)
            {
                data[i] = (byte)def_Value[0][i];
            }

            for (int i = 0; i < 8; i++)
            {
                data[i + 8] = (byte)def_Value[1][i];
            }

            for (int i = 0; i < 8; i++)
            {
                data[i + 16] = (byte)def_Value[2][i];
            }
            Communication.PCtoDSP(0x20, 0x00, ref data, 0, 24, ref err, false);

        }

        private void button3_Click(object sender, EventArgs e)
        {            
            string err = "";
            byte[] data = new byte[24];

            double pulsestroke = PL05 * 0.001;
            // The whole column is sent to 0x2006 in one write, with no splitting into 1000-entry
            // blocks.
            string values = "000204";
            for (int i = 0; i < dataGridView1.RowCount; i++)
            {
                // The rounded value stays an int here, so -2 becomes "fffffffe" (8 characters),
                // where Write2Driver's short cast gives "fffe".
                int value = (int)Math.Round((double.Parse(dataGridView1.Rows[i].Cells[1].Value.ToString()) / pulsestroke));
                values += Convert.ToString(value, 16).PadLeft(4, '0');
            }

            data = new byte[values.Length];
            for (int i = 0; i < values.Length; i++)
            {
                data[i] = (byte)values[i];
            }
            Communication.PCtoDSP(0x20, 0x06, ref data, 0, values.Length - 6, ref err, false);
        }

        private void button4_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Each of these three handlers puts the box's default back when it is left empty. Both
        /// flash menu handlers rely on this through textBox1.Focus().
        /// </summary>
        private void tB_interval_Validating(object sender, CancelEventArgs e)
        {
            if (tB_interval.Text == "")
            {
                tB_interval.Text = "100";
            }
        }

        private void tB_tolpoints_Validating(object sender, CancelEventArgs e)
        {
            if (tB_tolpoints.Text == "")
            {
                tB_tolpoints.Text = "11";
            }
        }

        /// <summary>
        /// An empty start box becomes 0 mm.
        /// </summary>
        private void textBox1_Validating(object sender, CancelEventArgs e)
        {
            if (textBox1.Text == "")
            {
                textBox1.Text = "0";
            }
        }

        /// <summary>
        /// This handler never sets e.Cancel, so any text is accepted into a cell. CellEndEdit
        /// replaces emptied cells with "0".
        /// </summary>
        private void dataGridView1_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            string Str = e.FormattedValue.ToString();
            if (Str == "")
            {
                return;
            }
        }

        private void dataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // A cleared error is taken as 0, so the table can still be sent.
            if (string.IsNullOrEmpty(Convert.ToString(dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value)))
                dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = "0";
        }

        private void dataGridView1_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // Positions are derived from start and interval, so only the error column can be
            // edited.
            if (e.ColumnIndex == 0)
            {
                e.Cancel = true;
            }
        }

        private IContainer components;
        private GroupBox groupBox1;
        private Label label3;
        private TextBox tB_tolpoints;
        private TextBox tB_interval;
        private Label label2;
        private Label label1;
        private SplitContainer splitContainer1;
        private SplitContainer splitContainer2;
        private DataGridView dataGridView1;
        private ToolStripMenuItem fileToolStripMenuItem;
        private ToolStripMenuItem openToolStripMenuItem;
        private ToolStripMenuItem saveToolStripMenuItem;
        private ToolStripMenuItem flashToolStripMenuItem;
        private ToolStripMenuItem getTableFromFlashMenuItem;
        private ToolStripMenuItem sendTabelToFlashMenuItem;
        private ToolStripMenuItem viewToolStripMenuItem;
        private MenuStrip menuStrip1;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private RichTextBox rB_testDATA;
        private Label label4;
        private TextBox tB_testAddress;
        private Button btn_testRead;
        private Label label5;
        private TextBox tB_testCount;
        private Label label6;
        private TextBox textBox1;
        private Label label7;
        private Button button1;
        /// <summary>
        /// Its interval is 1000 ms. button1_Click starts it, and timer1_Tick stops it once the
        /// reply matches.
        /// </summary>
        private Timer timer1;
        private Button button3;
        private Button button2;
        private Label label8;
        private Label label9;

        /// <summary>
        /// Lays out the form: the attribute boxes above the grid on the left, the test-read and
        /// command controls on the right, and the menu on top. All three attribute boxes share one
        /// key filter, button2 and button3 are created hidden, and KeyPreview routes keys through
        /// the form first.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.groupBox1 = new GroupBox();
            this.label7 = new Label();
            this.label6 = new Label();
            this.textBox1 = new TextBox();
            this.label3 = new Label();
            this.tB_tolpoints = new TextBox();
            this.tB_interval = new TextBox();
            this.label2 = new Label();
            this.label1 = new Label();
            this.splitContainer1 = new SplitContainer();
            this.splitContainer2 = new SplitContainer();
            this.dataGridView1 = new DataGridView();
            this.Column1 = new DataGridViewTextBoxColumn();
            this.Column2 = new DataGridViewTextBoxColumn();
            this.label9 = new Label();
            this.label8 = new Label();
            this.button3 = new Button();
            this.button2 = new Button();
            this.button1 = new Button();
            this.label5 = new Label();
            this.tB_testCount = new TextBox();
            this.rB_testDATA = new RichTextBox();
            this.label4 = new Label();
            this.tB_testAddress = new TextBox();
            this.btn_testRead = new Button();
            this.fileToolStripMenuItem = new ToolStripMenuItem();
            this.openToolStripMenuItem = new ToolStripMenuItem();
            this.saveToolStripMenuItem = new ToolStripMenuItem();
            this.flashToolStripMenuItem = new ToolStripMenuItem();
            this.getTableFromFlashMenuItem = new ToolStripMenuItem();
            this.sendTabelToFlashMenuItem = new ToolStripMenuItem();
            this.viewToolStripMenuItem = new ToolStripMenuItem();
            this.menuStrip1 = new MenuStrip();
            this.timer1 = new Timer(this.components);
            ((ISupportInitialize)(this.pbHelp)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pbHelp
            // 
            this.pbHelp.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.pbHelp.Location = new Point(633, 564);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.textBox1);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.tB_tolpoints);
            this.groupBox1.Controls.Add(this.tB_interval);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Dock = DockStyle.Fill;
            this.groupBox1.Location = new Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(317, 176);
            this.groupBox1.TabIndex = 133;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Map Attributes";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new Point(200, 143);
            this.label7.Name = "label7";
            this.label7.Size = new Size(30, 16);
            this.label7.TabIndex = 7;
            this.label7.Text = "mm";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new Point(29, 141);
            this.label6.Name = "label6";
            this.label6.Size = new Size(73, 16);
            this.label6.TabIndex = 6;
            this.label6.Text = "Start point";
            // 
            // textBox1
            // 
            this.textBox1.BackColor = Color.FromArgb(192, 255, 192);
            this.textBox1.Location = new Point(103, 141);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new Size(100, 23);
            this.textBox1.TabIndex = 5;
            this.textBox1.Text = "0";
            this.textBox1.TextChanged += new EventHandler(this.textBox1_TextChanged);
            this.textBox1.KeyDown += new KeyEventHandler(this.textBox1_KeyDown);
            this.textBox1.KeyPress += new KeyPressEventHandler(this.tB_interval_KeyPress);
            this.textBox1.Validating += new CancelEventHandler(this.textBox1_Validating);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(200, 46);
            this.label3.Name = "label3";
            this.label3.Size = new Size(30, 16);
            this.label3.TabIndex = 4;
            this.label3.Text = "mm";
            // 
            // tB_tolpoints
            // 
            this.tB_tolpoints.BackColor = Color.FromArgb(192, 255, 192);
            this.tB_tolpoints.Location = new Point(103, 92);
            this.tB_tolpoints.Name = "tB_tolpoints";
            this.tB_tolpoints.Size = new Size(100, 23);
            this.tB_tolpoints.TabIndex = 3;
            this.tB_tolpoints.Text = "11";
            this.tB_tolpoints.TextChanged += new EventHandler(this.tB_tolpoints_TextChanged);
            this.tB_tolpoints.KeyDown += new KeyEventHandler(this.tB_tolpoints_KeyDown);
            this.tB_tolpoints.KeyPress += new KeyPressEventHandler(this.tB_interval_KeyPress);
            this.tB_tolpoints.Validating += new CancelEventHandler(this.tB_tolpoints_Validating);
            // 
            // tB_interval
            // 
            this.tB_interval.BackColor = Color.FromArgb(192, 255, 192);
            this.tB_interval.Location = new Point(103, 44);
            this.tB_interval.Name = "tB_interval";
            this.tB_interval.Size = new Size(100, 23);
            this.tB_interval.TabIndex = 2;
            this.tB_interval.Text = "100";
            this.tB_interval.TextChanged += new EventHandler(this.tB_interval_TextChanged);
            this.tB_interval.KeyDown += new KeyEventHandler(this.tB_interval_KeyDown);
            this.tB_interval.KeyPress += new KeyPressEventHandler(this.tB_interval_KeyPress);
            this.tB_interval.Validating += new CancelEventHandler(this.tB_interval_Validating);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(22, 94);
            this.label2.Name = "label2";
            this.label2.Size = new Size(80, 16);
            this.label2.TabIndex = 1;
            this.label2.Text = "Total points";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(48, 46);
            this.label1.Name = "label1";
            this.label1.Size = new Size(54, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "Interval";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.splitContainer1.Location = new Point(0, 27);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer2);
            this.splitContainer1.Panel2.Controls.Add(this.label9);
            this.splitContainer1.Panel2.Controls.Add(this.label8);
            this.splitContainer1.Panel2.Controls.Add(this.button3);
            this.splitContainer1.Panel2.Controls.Add(this.button2);
            this.splitContainer1.Panel2.Controls.Add(this.button1);
            this.splitContainer1.Panel2.Controls.Add(this.label5);
            this.splitContainer1.Panel2.Controls.Add(this.tB_testCount);
            this.splitContainer1.Panel2.Controls.Add(this.rB_testDATA);
            this.splitContainer1.Panel2.Controls.Add(this.label4);
            this.splitContainer1.Panel2.Controls.Add(this.tB_testAddress);
            this.splitContainer1.Panel2.Controls.Add(this.btn_testRead);
            this.splitContainer1.Size = new Size(662, 539);
            this.splitContainer1.SplitterDistance = 317;
            this.splitContainer1.TabIndex = 135;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = DockStyle.Fill;
            this.splitContainer2.Location = new Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = Orientation.Horizontal;
            this.splitContainer2.Panel1.Controls.Add(this.groupBox1);
            this.splitContainer2.Panel2.Controls.Add(this.dataGridView1);
            this.splitContainer2.Size = new Size(317, 539);
            this.splitContainer2.SplitterDistance = 176;
            this.splitContainer2.TabIndex = 0;
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] {
            this.Column1,
            this.Column2});
            this.dataGridView1.Dock = DockStyle.Fill;
            this.dataGridView1.EditMode = DataGridViewEditMode.EditOnEnter;
            this.dataGridView1.Location = new Point(0, 0);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersWidth = 80;
            this.dataGridView1.RowTemplate.Height = 24;
            this.dataGridView1.Size = new Size(317, 359);
            this.dataGridView1.TabIndex = 136;
            this.dataGridView1.CellBeginEdit += new DataGridViewCellCancelEventHandler(this.dataGridView1_CellBeginEdit);
            this.dataGridView1.CellValidating += new DataGridViewCellValidatingEventHandler(this.dataGridView1_CellValidating);
            this.dataGridView1.CellEndEdit += new DataGridViewCellEventHandler(this.dataGridView1_CellEndEdit);
            this.dataGridView1.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(this.dataGridView1_EditingControlShowing);
            this.dataGridView1.KeyPress += new KeyPressEventHandler(this.dataGridView1_KeyPress);
            // 
            // Column1
            // 
            this.Column1.HeaderText = "Position  (mm)";
            this.Column1.Name = "Column1";
            this.Column1.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // Column2
            // 
            this.Column2.HeaderText = "Error       (um)";
            this.Column2.Name = "Column2";
            this.Column2.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new Point(132, 65);
            this.label9.Name = "label9";
            this.label9.Size = new Size(40, 16);
            this.label9.TabIndex = 10;
            this.label9.Text = "2006";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new Point(200, 292);
            this.label8.Name = "label8";
            this.label8.Size = new Size(124, 16);
            this.label8.TabIndex = 9;
            this.label8.Text = "(0x0980寫入5757)";
            // 
            // button3
            // 
            this.button3.Location = new Point(94, 242);
            this.button3.Name = "button3";
            this.button3.Size = new Size(75, 43);
            this.button3.TabIndex = 8;
            this.button3.Text = "0x2006";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Visible = false;
            this.button3.Click += new EventHandler(this.button3_Click);
            // 
            // button2
            // 
            this.button2.Location = new Point(10, 242);
            this.button2.Name = "button2";
            this.button2.Size = new Size(75, 43);
            this.button2.TabIndex = 7;
            this.button2.Text = "0x2000";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Visible = false;
            this.button2.Click += new EventHandler(this.button2_Click);
            // 
            // button1
            // 
            this.button1.Location = new Point(200, 242);
            this.button1.Name = "button1";
            this.button1.Size = new Size(116, 43);
            this.button1.TabIndex = 6;
            this.button1.Text = "寫入ROM指令";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(234, 17);
            this.label5.Name = "label5";
            this.label5.Size = new Size(46, 16);
            this.label5.TabIndex = 5;
            this.label5.Text = "Count";
            // 
            // tB_testCount
            // 
            this.tB_testCount.Location = new Point(234, 35);
            this.tB_testCount.Name = "tB_testCount";
            this.tB_testCount.Size = new Size(80, 23);
            this.tB_testCount.TabIndex = 4;
            this.tB_testCount.Text = "24";
            // 
            // rB_testDATA
            // 
            this.rB_testDATA.Location = new Point(14, 93);
            this.rB_testDATA.Name = "rB_testDATA";
            this.rB_testDATA.Size = new Size(315, 110);
            this.rB_testDATA.TabIndex = 3;
            this.rB_testDATA.Text = "";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(132, 17);
            this.label4.Name = "label4";
            this.label4.Size = new Size(59, 16);
            this.label4.TabIndex = 2;
            this.label4.Text = "address";
            // 
            // tB_testAddress
            // 
            this.tB_testAddress.Location = new Point(132, 35);
            this.tB_testAddress.Name = "tB_testAddress";
            this.tB_testAddress.Size = new Size(80, 23);
            this.tB_testAddress.TabIndex = 1;
            this.tB_testAddress.Text = "2000";
            // 
            // btn_testRead
            // 
            this.btn_testRead.Location = new Point(27, 35);
            this.btn_testRead.Name = "btn_testRead";
            this.btn_testRead.Size = new Size(81, 27);
            this.btn_testRead.TabIndex = 0;
            this.btn_testRead.Text = "TestRead";
            this.btn_testRead.UseVisualStyleBackColor = true;
            this.btn_testRead.Click += new EventHandler(this.btn_testRead_Click);
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.openToolStripMenuItem,
            this.saveToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new Size(38, 20);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.Size = new Size(106, 22);
            this.openToolStripMenuItem.Text = "Open";
            this.openToolStripMenuItem.Click += new EventHandler(this.openToolStripMenuItem_Click);
            // 
            // saveToolStripMenuItem
            // 
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.Size = new Size(106, 22);
            this.saveToolStripMenuItem.Text = "Save";
            this.saveToolStripMenuItem.Click += new EventHandler(this.saveToolStripMenuItem_Click);
            // 
            // flashToolStripMenuItem
            // 
            this.flashToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.getTableFromFlashMenuItem,
            this.sendTabelToFlashMenuItem});
            this.flashToolStripMenuItem.Name = "flashToolStripMenuItem";
            this.flashToolStripMenuItem.Size = new Size(47, 20);
            this.flashToolStripMenuItem.Text = "Flash";
            // 
            // getTableFromFlashMenuItem
            // 
            this.getTableFromFlashMenuItem.Name = "getTableFromFlashMenuItem";
            this.getTableFromFlashMenuItem.Size = new Size(185, 22);
            this.getTableFromFlashMenuItem.Text = "Get table from flash";
            this.getTableFromFlashMenuItem.Click += new EventHandler(this.getTableFromFlashMenuItem_Click);
            // 
            // sendTabelToFlashMenuItem
            // 
            this.sendTabelToFlashMenuItem.Name = "sendTabelToFlashMenuItem";
            this.sendTabelToFlashMenuItem.Size = new Size(185, 22);
            this.sendTabelToFlashMenuItem.Text = "Send tabel to flash";
            this.sendTabelToFlashMenuItem.Click += new EventHandler(this.sendTabelToFlashMenuItem_Click);
            // 
            // viewToolStripMenuItem
            // 
            this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
            this.viewToolStripMenuItem.Size = new Size(46, 20);
            this.viewToolStripMenuItem.Text = "View";
            // 
            // menuStrip1
            // 
            this.menuStrip1.AllowMerge = false;
            this.menuStrip1.Items.AddRange(new ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.flashToolStripMenuItem,
            this.viewToolStripMenuItem});
            this.menuStrip1.Location = new Point(0, 0);
            this.menuStrip1.MdiWindowListItem = this.fileToolStripMenuItem;
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new Size(662, 24);
            this.menuStrip1.TabIndex = 129;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            // 
            // ErrorMapForm
            // 
            this.AutoScaleDimensions = new SizeF(7F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(662, 598);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.splitContainer1);
            this.KeyPreview = true;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "ErrorMapForm";
            this.Text = "ErrorMapForm";
            this.Controls.SetChildIndex(this.splitContainer1, 0);
            this.Controls.SetChildIndex(this.menuStrip1, 0);
            this.Controls.SetChildIndex(this.pbHelp, 0);
            ((ISupportInitialize)(this.pbHelp)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            ((ISupportInitialize)(this.dataGridView1)).EndInit();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
