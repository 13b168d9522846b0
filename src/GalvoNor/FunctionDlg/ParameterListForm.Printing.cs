/*
 * Draws the parameter list as a paged printed table and sets up the on-screen parameter grid.
 * PrintPage draws the title (first page only), a header row, and then rows from printParameters
 * until the page is full, setting HasMorePages when rows remain. Progress is kept in the fields
 * currentPrintPageNumber and currentPrintParameterIndex, which are only advanced here, so a print
 * run needs them at 1 and 0 before its first page. EndPrint clears the preview flag. OnLoad picks
 * column sizes from the font setting, builds the grid columns, places the edit panel over the
 * set-value column and stores the widths in the grid's Tag.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Resources;
using EUClass;
using SDAControl;
using CustomPopManager;
using GalvoNor.FunctionDlg;

namespace GalvoNor.FunctionDlg
{
	/// <summary>
	/// Summary description for ParameterListForm.
	/// </summary>
	internal partial class ParameterListForm : FunctionForm, IParameterSet
	{
		#region PrintDocument

		/// <summary>
		/// Print the parameter table page by page
		/// </summary>
		private void PrintDocument_PrintPage(object sender, PrintPageEventArgs e)
		{
			// All drawing below uses coordinates relative to the top-left corner of the margin
			// box.
			System.Drawing.Graphics g = e.Graphics;

			// In preview the Graphics origin is the page corner, so a shift by the margin is
			// enough. On a real printer the origin sits at the printable-area corner (the hard
			// margin), so that offset is subtracted to avoid shifting the table twice.
			if (bPreviewPrint == true)
			{
				g.TranslateTransform(e.MarginBounds.X, e.MarginBounds.Y);
			}
			else
			{
				g.TranslateTransform(e.MarginBounds.X - e.PageSettings.PrintableArea.X,
									  e.MarginBounds.Y - e.PageSettings.PrintableArea.Y);
			}

			// Also used as the running bottom edge of what has been drawn so far.
			int currentY = 0;								//the y coordinate of current parameter
			using (Font fontHeader = new Font("Arial", 12, FontStyle.Bold))
			using (Font fontContent = new Font("Arial", 10))
			using (StringFormat strFormat = new StringFormat())
			{
				SizeF size;

				// The title with the servo series is drawn only on the first page; later pages
				// start directly with the header row.
				if (currentPrintPageNumber == 1)
				{
					using (Font fontTitle = new Font("Arial", 36, FontStyle.Bold))
					{
						size = g.MeasureString(Properties.Settings.Default.CurrentServoSeries, fontTitle);
						//Must be the integer,otherwise the "\n" can't work,when include a decimal in the Height
						size.Width = (int)(Math.Ceiling(size.Width));
						size.Height = (int)(Math.Ceiling(size.Height));
						string serial = Properties.Settings.Default.CurrentServoSeries;
						if (GlobalVariable.ServoType == ServoTypes.SHA3_SeriesP)
						{
							// For this servo type every underscore becomes "-P", e.g. "AB_1"
							// prints as "AB-P1".
							serial = serial.Replace("_", "-P");
						}
						// Centred across the margin width: with a width of 650 and a text width of
						// 250, the title starts at x = 200.
						g.DrawString(serial, fontTitle,
										System.Drawing.Brushes.MidnightBlue, (e.MarginBounds.Width - size.Width) / 2, 0);
						// Leaves a gap one header-font height tall below the title before the top
						// rule.
						currentY = (int)(size.Height + fontHeader.Height);
					}
				}

				g.DrawLine(System.Drawing.Pens.Black, 0, currentY, e.MarginBounds.Width - 1, currentY);
				// Moves the header one pixel below the rule so the text does not overlap it.
				currentY++;
				// Remembers the top of the table so the vertical column lines can be drawn after
				// all rows are known.
				int currentHeight = currentY;
				string[] headers = new string[6];
				Rectangle[] recs = new Rectangle[6];
				// Only en-US gets English headers and a 100-unit parameter column; every other
				// language uses the localized strings and a 60-unit column. Description takes the
				// rest of the margin width, e.g. 650 - 400 = 250 for en-US.
				switch (GlobalVariable.CurrentLanguage)
				{
					case "en-US":
						{
							headers[0] = "Parameter";
							headers[1] = "Symbol";
							headers[2] = "Value";
							headers[3] = "Default";
							headers[4] = "Unit";
							headers[5] = "Description";
							recs[0] = new Rectangle(0, currentY, 100, fontHeader.Height); //parameter
							recs[1] = new Rectangle(100, currentY, 70, fontHeader.Height); //symbol
							recs[2] = new Rectangle(170, currentY, 80, fontHeader.Height);//value
							recs[3] = new Rectangle(250, currentY, 80, fontHeader.Height);//default
							recs[4] = new Rectangle(330, currentY, 70, fontHeader.Height);//unit
							recs[5] = new Rectangle(400, currentY, e.MarginBounds.Width - 400, fontHeader.Height);//description
						}
						break;
					default:
						{
							headers[0] = strParameter;
							headers[1] = strSymbol;
							headers[2] = strSetValue;
							headers[3] = strInitialValue;
							headers[4] = strUnit;
							headers[5] = strDescription;
							recs[0] = new Rectangle(0, currentY, 60, fontHeader.Height); //parameter
							recs[1] = new Rectangle(60, currentY, 70, fontHeader.Height); //symbol
							recs[2] = new Rectangle(130, currentY, 80, fontHeader.Height);//value
							recs[3] = new Rectangle(210, currentY, 80, fontHeader.Height);//default
							recs[4] = new Rectangle(290, currentY, 70, fontHeader.Height);//unit
							recs[5] = new Rectangle(360, currentY, e.MarginBounds.Width - 360, fontHeader.Height);//description
						}
						break;
				}
				//Print out the header
				strFormat.Alignment = StringAlignment.Center;
				strFormat.LineAlignment = StringAlignment.Center;
				for (int i = 0; i < headers.Length; i++)
				{
					g.DrawString(headers[i], fontHeader, System.Drawing.Brushes.SteelBlue, recs[i], strFormat);
				}
				// The rule is drawn at currentY - 1, on the last pixel row of the header band, so
				// it does not eat into the first data row.
				currentY += fontHeader.Height;
				g.DrawLine(System.Drawing.Pens.Black, 0, currentY - 1, e.MarginBounds.Width - 1, currentY - 1);

				//Initial to make recs as the recs of the next row
				for (int i = 0; i < recs.Length; i++)
				{
					// The header rectangles are reused as the cells of the first data row, now one
					// content-font line tall.
					recs[i].Height = fontContent.Height;
					recs[i].Y = currentY;
				}

				//Create StringFormat for the content in every cell
				StringFormat[] strFormats = new StringFormat[recs.Length];
				for (int i = 0; i < strFormats.Length; i++)
				{
					strFormats[i] = new StringFormat();
				}
				// Parameter and description are left-aligned, symbol and unit are centred, and
				// both value columns are right-aligned so their digits line up.
				strFormats[0].Alignment = StringAlignment.Near;
				strFormats[0].LineAlignment = StringAlignment.Center;
				strFormats[1].Alignment = StringAlignment.Center;
				strFormats[1].LineAlignment = StringAlignment.Center;
				strFormats[2].Alignment = StringAlignment.Far;
				strFormats[2].LineAlignment = StringAlignment.Center;
				strFormats[3].Alignment = StringAlignment.Far;
				strFormats[3].LineAlignment = StringAlignment.Center;
				strFormats[4].Alignment = StringAlignment.Center;
				strFormats[4].LineAlignment = StringAlignment.Center;
				strFormats[5].Alignment = StringAlignment.Near;
				strFormats[5].LineAlignment = StringAlignment.Center;

				//Create the string array to store the content in every cell
				string[] strs = new string[recs.Length];

				// Resumes at the index where the previous page stopped. When the loop runs out of
				// parameters, HasMorePages stays false and the print job ends.
				while (currentPrintParameterIndex < printParameters.Count)
				{
					//If there is no enough space to print the full row,the printing stop,set the HasMorePages true
					if (currentY + fontContent.Height > e.MarginBounds.Height)
					{
						e.HasMorePages = true;
						break;
					}
					// currentY becomes the row's bottom while recs still hold its top. With a
					// header ending at 100 and a 16-unit font, the row spans 100–116 and its
					// bottom rule is at 115.
					currentY += fontContent.Height;

					Parameter currentParameter = printParameters[currentPrintParameterIndex];

					// Builds a label from the group symbol and the one-based number as two digits:
					// Number 4 gives "-05".
					strs[0] = ParameterGroupSymbols[currentParameter.Group] + "-" + (currentParameter.Number + 1).ToString("D2");
					// The text tables are indexed by group and then by number within that group.
					strs[1] = Symbols[currentParameter.Group][currentParameter.Number];
					strs[2] = settingValues[currentParameter.Group][currentParameter.Number];
					strs[3] = InitialValues[currentParameter.Group][currentParameter.Number];
					strs[4] = Units[currentParameter.Group][currentParameter.Number];
					strs[5] = Descriptions[currentParameter.Group][currentParameter.Number];

					//Print every cell and update the rec of the next row
					for (int i = 0; i < recs.Length; i++)
					{
						g.DrawString(strs[i], fontContent, Brushes.Black, recs[i], strFormats[i]);
						// Moves each cell down to the new bottom edge so the next row draws
						// beneath this one.
						recs[i].Y = currentY;
					}
					g.DrawLine(Pens.Black, 0, currentY - 1, e.MarginBounds.Width - 1, currentY - 1);
					currentPrintParameterIndex++;
				}

				//The lines of the table
				for (int i = 0; i < recs.Length; i++)
				{
					g.DrawLine(Pens.Black, recs[i].X, currentHeight, recs[i].X, currentY - 1);
				}
				g.DrawLine(Pens.Black, e.MarginBounds.Width - 1, currentHeight, e.MarginBounds.Width - 1, currentY - 1);

				// Advancing the page number keeps the title off every page after the first.
				currentPrintPageNumber++;

				// These formats are not inside a using block, so they are disposed by hand.
				for (int i = 0; i < strFormats.Length; i++)
				{
					strFormats[i].Dispose();
				}
			}
		}

		private void PrintDocument_EndPrint(object sender, System.Drawing.Printing.PrintEventArgs e)
		{
			// Runs when a preview or print job finishes. It resets the flag so the next job uses
			// the printer offsets unless preview is chosen again.
			bPreviewPrint = false;
		}
		#endregion

		protected override void OnLoad(System.EventArgs e)
		{
			base.OnLoad(e);

			//
			int rowheaderHeight = 0;	//行標題高度
			int columnWidthName = 0;	//參數名稱寬度
			int columnWidthSymbol = 0;	//參數符號寬度
			int columnWidthDesp = 0;		//參數說明寬度
			int columnWidthNo = 0;		//參數編號寬度
			int columnWidthDefButton = 0;//預設值按鈕寬度
			int columnWidthMcuButton = 0;//MCU值按鈕寬度
			int columnWidthValue = 0;	//目前值寬度
			int columnWidthDefault = 0;	//預設值寬度
			int columnWidthUnit = 0;		//單位寬度
			int columnWidthRange = 0;	//範圍寬度
			// Any other font setting leaves every size at 0.
			switch (Properties.Settings.Default.CurrentFont)
			{
				case "Small":
					rowheaderHeight = 28;
					columnWidthName = 50;
					columnWidthSymbol = 50;
					columnWidthDesp = 194;
					columnWidthNo = 24;
					columnWidthDefButton = 24;
					columnWidthMcuButton = 24;
					columnWidthValue = 75;
					columnWidthDefault = 70;
					columnWidthUnit = 55;
					columnWidthRange = 100;
					break;

				case "Regular":
					rowheaderHeight = 32;
					columnWidthName = 60;
					columnWidthSymbol = 60;
					columnWidthDesp = 240;
					columnWidthNo = 24;
					columnWidthDefButton = 24;
					columnWidthMcuButton = 24;
					columnWidthValue = 90;
					columnWidthDefault = 85;
					columnWidthUnit = 65;
					columnWidthRange = 108;
					break;
				case "Big":
					rowheaderHeight = 36;
					columnWidthName = 70;
					columnWidthSymbol = 70;
					columnWidthDesp = 405;
					columnWidthNo = 24;
					columnWidthDefButton = 24;
					columnWidthMcuButton = 24;
					columnWidthValue = 100;
					columnWidthDefault = 95;
					columnWidthUnit = 75;
					columnWidthRange = 120;
					break;
			}

			#region excelTable1


			// Resizing is turned off because the edit panel and the widths stored in Tag depend on
			// the fixed column widths set here.
			excelTable1.AllowUserToResizeColumns = false;
			excelTable1.HeaderStyles.BackColor = Color.FromArgb(209, 209, 207);
			excelTable1.HeaderStyles.ForeColor = Color.Black;
			excelTable1.HeaderStyles.FontProperty = new FontProperty("Arial", GlobalVariable.CurrentFont.SizeInPoints, FontStyle.Bold);
			excelTable1.HeaderStyles.Height = rowheaderHeight;

			excelTable1.RowStyles.ItemBorder3D = true;
			excelTable1.RowStyles.Height = rowheaderHeight;

			excelTable1.GridLines = true;
			excelTable1.GridLinesColor = Color.Black;

			ExcelTable.ColumnHeader col = null;
			col = new ExcelTable.ColumnHeader();
			col.Text = strParameter;//"參數"
			col.BackColor = Color.FromArgb(209, 209, 207);
			col.ForeColor = Color.Black;
			col.FontProperty = excelTable1.HeaderStyles.FontProperty;
			col.ItemAlignment = StringAlignment.Center;
			col.WordWrap = false;
			col.Width = columnWidthName;
			excelTable1.Columns.Add(col);

			col = new ExcelTable.ColumnHeader();
			col.Text = strSymbol;//"符號"
			col.BackColor = Color.FromArgb(255, 215, 215);
			col.ForeColor = Color.Black;
			col.ItemAlignment = StringAlignment.Center;
			col.WordWrap = false;
			col.Width = columnWidthSymbol;
			excelTable1.Columns.Add(col);

			col = new ExcelTable.ColumnHeader();
			col.Text = strDescription;//"參數說明"
			col.BackColor = Color.FromArgb(255, 215, 215);
			col.ForeColor = Color.Black;
			col.ItemAlignment = StringAlignment.Near;
			col.WordWrap = true;
			col.Width = columnWidthDesp;
			excelTable1.Columns.Add(col);

			// These three untitled narrow columns use the widths columnWidthNo,
			// columnWidthDefButton and columnWidthMcuButton.
			col = new ExcelTable.ColumnHeader();
			col.BackColor = Color.FromArgb(255, 215, 215);
			col.Width = columnWidthNo;
			excelTable1.Columns.Add(col);

			col = new ExcelTable.ColumnHeader();
			col.BackColor = Color.FromArgb(255, 215, 215);
			col.Width = columnWidthDefButton;
			excelTable1.Columns.Add(col);

			col = new ExcelTable.ColumnHeader();
			col.BackColor = Color.FromArgb(255, 215, 215);
			col.Width = columnWidthMcuButton;
			excelTable1.Columns.Add(col);
			col = new ExcelTable.ColumnHeader();
			col.Text = strSetValue;//"設定值";
			col.FontProperty = new FontProperty(GlobalVariable.CurrentFont.Name, GlobalVariable.CurrentFont.SizeInPoints, FontStyle.Bold);
			col.BackColor = Color.FromArgb(255, 215, 215);
			col.ForeColor = Color.Black;
			col.ItemAlignment = StringAlignment.Far;
			col.WordWrap = false;
			col.Width = columnWidthValue;
			excelTable1.Columns.Add(col);

			col = new ExcelTable.ColumnHeader();
			col.Text = strInitialValue;//"出廠值"
			col.BackColor = Color.FromArgb(255, 215, 215);
			col.ForeColor = Color.Black;
			col.ItemAlignment = StringAlignment.Far;
			col.WordWrap = false;
			col.Width = columnWidthDefault;
			excelTable1.Columns.Add(col);
			//
			col = new ExcelTable.ColumnHeader();
			col.Text = strUnit;//"單位"
			col.BackColor = Color.FromArgb(255, 215, 215);
			col.ForeColor = Color.Black;
			col.ItemAlignment = StringAlignment.Far;
			col.WordWrap = false;
			col.Width = columnWidthUnit;
			excelTable1.Columns.Add(col);

			col = new ExcelTable.ColumnHeader();
			col.Text = strRange;//"範圍";
			col.BackColor = Color.FromArgb(255, 215, 215);
			col.ForeColor = Color.Black;
			col.ItemAlignment = StringAlignment.Far;
			col.WordWrap = true;
			col.Width = columnWidthRange;
			excelTable1.Columns.Add(col);

			//
			cbGroup.SelectedIndex = 0;

			#endregion

			// Calls the group-selection handler directly, with the first group selected, once the
			// columns exist.
			cbGroup_SelectionChangeCommitted(cbGroup, EventArgs.Empty);

			//
			settingValuePanel.Width = columnWidthValue;
			// The panel is made exactly as wide as the set-value column, so the text box can cover
			// a cell.
			settingValuePanel.Height = settingValueTextBox.Height;
			settingValueTextBox.Location = new Point(0, 0);
			// X is the sum of the six columns to the left of the set-value column. For "Regular"
			// that is 60+60+240+24+24+24 = 432, and Y sits just below the header.
			settingValuePanel.Location = new Point(
													columnWidthName +
													columnWidthSymbol +
													columnWidthDesp +
													columnWidthNo +
													columnWidthDefButton +
													columnWidthMcuButton,
													excelTable1.HeaderStyles.Height
												  );

			//
			smallHelper.Bounds = new Rectangle(btnReadAllParameter.Left, btnReadAllParameter.Bottom + 5, (columnWidthDefault + columnWidthUnit + columnWidthRange), 4 * excelTable1.RowStyles.Height);

			// The popup size is fixed and does not follow the font setting.
			popManager.ControlSize = new Size(375, 250);

			//
			int[] widths = new int[excelTable1.Columns.Count + 1];
			// Slot 0 holds the grid's client width and slots 1..n hold each column's width, so 10
			// columns give 11 entries.
			widths[0] = excelTable1.ClientSize.Width;
			for (int j = 0; j < excelTable1.Columns.Count; j++)
			{
				widths[j + 1] = excelTable1.Columns[j].Width;
			}
			excelTable1.Tag = widths;

			// Runs the selection handler again, now that Tag holds the width array.
			cbGroup_SelectionChangeCommitted(cbGroup, EventArgs.Empty);
		}

		protected override void OnShown(EventArgs e)
		{
			// The form is hidden while it is maximized and restored, which makes it lay out again
			// without showing the flicker. It is made visible only afterwards.
			this.Opacity = 0;
			System.Windows.Forms.Application.DoEvents();

			this.WindowState = FormWindowState.Maximized;
			this.WindowState = FormWindowState.Normal;
			Opacity = 1.0;
		}
	}
}
