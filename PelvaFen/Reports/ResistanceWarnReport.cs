/*
 * Prints the cell table for a resistance report, limited to cells flagged for the selected date.
 * getLineCount runs a row filter over the Cells table and keeps the matches in _cells.
 * DrawCellPropertyData then draws the section title, a header row and as many of those cells as
 * fit on the current page. The inherited _line counter records how far printing got, so a later
 * call continues from the next undrawn cell.
 */
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using NorbeMex._2008.core.data;

namespace PelvaFen.Reports
{
	public class ResistanceWarnReport : ResistanceReport
	{
		/// <summary>
		/// Filled only by getLineCount, so that method must run before DrawCellPropertyData reads
		/// _cells.Length.
		/// </summary>
		UnitDataSet.CellsRow[] _cells;

		public ResistanceWarnReport(UnitDataSet unitDataSet) : base(unitDataSet)
		{
		}

		protected override int getLineCount()
		{
			// A cell is kept when any one of its three state columns is above zero; cells whose
			// states are all zero or less never reach the table.
			string strFilter = string.Format(_ci, "DateID = {0} AND (ResistanceState > 0 OR VoltageState > 0 OR TemperatureState > 0)", new object[] { SelectedDateID });
			// Rows come back sorted by CellNo, which is the order the loop prints them and the
			// order _line indexes.
			_cells = (UnitDataSet.CellsRow[])_unitDataSet.Cells.Select(strFilter, "CellNo");
			return _cells.Length;
		}

		protected override float DrawCellPropertyData(PrintPageEventArgs ev, float yPos)
		{
			int marginBoundsLeft = ev.MarginBounds.Left;
			int marginBoundsRight = ev.MarginBounds.Right;

			Graphics graphics = ev.Graphics;

			// The section title is drawn only before the first cell, so continuation pages start
			// straight at the column header.
			if(_line == 0)
			{
				string text = "4. Cell(Jar) Property Data";
                SizeF titleSize = graphics.MeasureString(text, _fontPack.TitleFont);
				// The title needs room for itself plus one more line and a 20-unit gap. For
				// example, with a bottom of 1000, a title height of 20 and yPos 965, the sum is
				// 1025, so the method returns with nothing drawn and _line still 0.
				if(yPos + (titleSize.Height * 2) + 20 > ev.MarginBounds.Bottom)
				{
					return yPos;
				}
                graphics.DrawString(text, _fontPack.TitleFont, System.Drawing.Brushes.Black, new PointF(marginBoundsLeft, yPos));
				yPos += titleSize.Height + 10f;
			}

			// With no flagged cells, or every cell already printed, only the title (if any) is
			// drawn and no header row appears.
			if(_totalLineCount == 0 || _totalLineCount <= _line)
			{
				return yPos;
			}
			{
				string label1 = "Cell(Jar)";
				string label2 = "Voltage(V)";
				string label3 = "Resistance(mΩ)";
				string label4 = "Ohmic(%)";
				string label5 = "Temperature(F)";
				string label6 = "Status";

				// This is integer division, so the remainder is dropped. For example, a width of
				// 650 gives 630 / 6 = 105 per column.
				float itemWidth = (ev.MarginBounds.Width - 20) / 6;
				
				float[] itemLefts = new float[6];
				for(int i = 0; i < itemLefts.Length; i++)
				{
					if(i == 0)
					{
						// The first column starts 20 units in from the left margin, matching the
						// 20 taken off the width above.
						itemLefts[0] = marginBoundsLeft + 20;
					}
					else
					{
						itemLefts[i] = itemLefts[i - 1] + itemWidth;
					}
				}
				StringFormat sfCenter = new StringFormat();
				sfCenter.Alignment = StringAlignment.Center;
				sfCenter.LineAlignment = StringAlignment.Center;

				StringFormat sfFar = new StringFormat();
				sfFar.Alignment = StringAlignment.Far;
				sfFar.LineAlignment = StringAlignment.Center;

                // The header label's measured height also sets the height of every data row below.
                SizeF contentsSize = graphics.MeasureString(label1, _fontPack.ContentsFont);
                graphics.DrawString(label1, _fontPack.ContentsFont, System.Drawing.Brushes.Black, new RectangleF(itemLefts[0], yPos, itemWidth, contentsSize.Height), sfCenter);
                graphics.DrawString(label2, _fontPack.ContentsFont, System.Drawing.Brushes.Black, new RectangleF(itemLefts[1], yPos, itemWidth, contentsSize.Height), sfCenter);
                graphics.DrawString(label3, _fontPack.ContentsFont, System.Drawing.Brushes.Black, new RectangleF(itemLefts[2], yPos, itemWidth, contentsSize.Height), sfCenter);
                graphics.DrawString(label4, _fontPack.ContentsFont, System.Drawing.Brushes.Black, new RectangleF(itemLefts[3], yPos, itemWidth, contentsSize.Height), sfCenter);
                graphics.DrawString(label5, _fontPack.ContentsFont, System.Drawing.Brushes.Black, new RectangleF(itemLefts[4], yPos, itemWidth, contentsSize.Height), sfCenter);
                graphics.DrawString(label6, _fontPack.ContentsFont, System.Drawing.Brushes.Black, new RectangleF(itemLefts[5], yPos, itemWidth, contentsSize.Height), sfCenter);
				yPos += contentsSize.Height + 10f;
                graphics.DrawLine(System.Drawing.Pens.Black, itemLefts[0], yPos, marginBoundsRight, yPos);
				yPos += 10f;


				// Picks up at _line, so cells drawn on an earlier page are skipped.
				while(_line < _cells.Length)
				{
					// Each row uses its text height plus 10 before and 10 after the rule, which is
					// exactly what this check reserves. A row that would cross the bottom margin
					// is left for the next page.
					if(yPos + contentsSize.Height + 20 > ev.MarginBounds.Bottom)
					{
						break;
					}
					UnitDataSet.CellsRow cell = _cells[_line];
                    // The box is 40 units narrower than the column, so right-aligned numbers end
                    // 40 units before the next column begins.
                    graphics.DrawString(cell.CellNo.ToString(_ci), _fontPack.ContentsFont, System.Drawing.Brushes.Black, new RectangleF(itemLefts[0], yPos, itemWidth - 40, contentsSize.Height), sfFar);
					if(!cell.IsVoltageNull())
					{
                        graphics.DrawString(cell.Voltage.ToString(_ci), _fontPack.ContentsFont, System.Drawing.Brushes.Black, new RectangleF(itemLefts[1], yPos, itemWidth - 40, contentsSize.Height), sfFar);
					}
					if(!cell.IsResistanceNull())
					{
                        graphics.DrawString(cell.Resistance.ToString(_ci), _fontPack.ContentsFont, System.Drawing.Brushes.Black, new RectangleF(itemLefts[2], yPos, itemWidth - 30, contentsSize.Height), sfFar);
					}
					if(!cell.IsResistPerNull())
					{
                        graphics.DrawString(cell.ResistPer.ToString(_ci), _fontPack.ContentsFont, System.Drawing.Brushes.Black, new RectangleF(itemLefts[3], yPos, itemWidth - 30, contentsSize.Height), sfFar);
					}
					if(!cell.IsTemperatureNull())
					{
                        graphics.DrawString(cell.Temperature.ToString(_ci), _fontPack.ContentsFont, System.Drawing.Brushes.Black, new RectangleF(itemLefts[4], yPos, itemWidth - 40, contentsSize.Height), sfFar);
					}
					else
					{
                        // A missing temperature prints a centred dash, but the other missing
                        // values leave their cells blank.
                        graphics.DrawString("-", _fontPack.ContentsFont, System.Drawing.Brushes.Black, new RectangleF(itemLefts[4], yPos, itemWidth, contentsSize.Height), sfCenter);
					}
					if(!cell.IsStatusNull())
					{
                        graphics.DrawString(cell.Status, _fontPack.ContentsFont, System.Drawing.Brushes.Black, new RectangleF(itemLefts[5], yPos, itemWidth, contentsSize.Height), sfCenter);
					}

					yPos += contentsSize.Height + 10f;
                    graphics.DrawLine(System.Drawing.Pens.Black, itemLefts[0], yPos, marginBoundsRight, yPos);
					yPos += 10f;

					// Advancing the shared counter after each drawn row is what lets the next page
					// resume at the right cell.
					_line++;
				}
				return yPos;
			}
		}
	}
}
