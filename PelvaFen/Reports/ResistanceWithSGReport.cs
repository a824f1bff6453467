/*
 * Prints a resistance report with specific-gravity data by overriding three parts of the base
 * report. The sign area shows the print date and the tester taken from the selected date's row.
 * The averages box combines stored date averages with S.G. averages that are computed here from
 * the rows of g. The cell table adds S.G. and S.G. temperature columns and pages through g with
 * the inherited _line counter, just as the warning report does with its filtered array.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using NorbeMex._2008.core.data;
namespace PelvaFen.Reports
{
	public class ResistanceWithSGReport : ResistanceReport
	{
		public ResistanceWithSGReport(UnitDataSet unitDataSet) : base(unitDataSet)
		{
		}
		protected override float DrawSignArea(PrintPageEventArgs ev, float yPos)
		{
			int header_right = ev.MarginBounds.Right;

			int foot_left = header_right - 300;

			Graphics graphics = ev.Graphics;
			string text = "";
			// Tester stays empty when no Dates row matches SelectedDateID or its Tester is null,
			// so only "  (Sign)" is printed.
			if(_unitDataSet.Dates.Count > 0 && _unitDataSet.Dates.FindByDateID(SelectedDateID)!=null)
			{
				UnitDataSet.DatesRow dates = _unitDataSet.Dates.FindByDateID(SelectedDateID);
				if(!dates.IsTesterNull())
				{
					text = dates.Tester;
				}
			}
			string text2 = "Print Date : " + DateTime.Today.ToShortDateString();
			string str = "Measured by";
			string text3 = text + "  (Sign)";
			SizeF sizeF = graphics.MeasureString(text2, _fontPack.ContentsFont);
			SizeF sizeF2 = graphics.MeasureString(str, _fontPack.TitleFont);
			SizeF sizeF3 = graphics.MeasureString(text3, _fontPack.ContentsFont);
            // Right-aligned by subtracting the measured width from the right margin.
            graphics.DrawString(text2, _fontPack.ContentsFont, System.Drawing.Brushes.Black, new PointF(header_right - sizeF.Width, yPos));
			yPos += 30f;
            // The caption starts 300 units left of the right margin, and the tester text ends at
            // the right margin on the same line.
            graphics.DrawString(str, _fontPack.TitleFont, System.Drawing.Brushes.Black, new PointF(foot_left, yPos));
            graphics.DrawString(text3, _fontPack.ContentsFont, System.Drawing.Brushes.Black, new PointF(header_right - sizeF3.Width, yPos));
			yPos += sizeF2.Height;
			return yPos;
		}

		/// <summary>
		/// Draws section 2: a title, the reference impedance, and a bordered box with an "Average"
		/// label column and six value columns.
		/// </summary>
		protected override float drawStringAvgValue(PrintPageEventArgs ev, float yPos)
		{
			int marginBoundsLeft = ev.MarginBounds.Left;
			int marginBoundsRight = ev.MarginBounds.Right;

			Graphics graphics = ev.Graphics;
			string text = "2. String(Bank) Average Value";
			string text2 = "Applied reference value : ";

			string laybel1 = "Average";
			string laybel2 = "Voltage(V)";
			string laybel3 = "Resist.(mΩ)";
			string laybel4 = "Temperature";
			string laybel5 = "S.G.";
			string laybel6 = "S.G.Temp.";
			string laybel7 = "Remark";

			// The reference value comes only from the first Banks row and is empty when there are
			// no banks or its value is null.
			string strStandardImped = ((_unitDataSet.Banks.Count <= 0 || _unitDataSet.Banks[0].IsStandardImpedNull()) ? "" : string.Format(_ci, "{0} (mΩ)", new object[] { _unitDataSet.Banks[0].StandardImped }));
			
			string strAvgVoltage = "";
			string strAvgResistance = "";
			string strAvgTemp = "";

			string strAvgSgValue = "";
			string strAvgSgTemp = "";

			// Voltage, resistance and temperature averages are read as stored on the date row;
			// each one stays empty if missing.
			if(_unitDataSet.Dates.Count > 0)
			{
				UnitDataSet.DatesRow datesRow = _unitDataSet.Dates.FindByDateID(SelectedDateID);
				if(datesRow != null)
				{
					if(!datesRow.IsAvgVoltageNull())
					{
						strAvgVoltage = string.Format(_ci, "{0}", new object[] { datesRow.AvgVoltage });
					}
					if(!datesRow.IsAvgResistanceNull())
					{
						strAvgResistance = string.Format(_ci, "{0}", new object[] { datesRow.AvgResistance });
					}
					if(!datesRow.IsAvgTempNull())
					{
						strAvgTemp = string.Format(_ci, "{0}", new object[] { datesRow.AvgTemp });
					}
				}
			}

			double dblSumSgValue = 0;
			int intCountSgValue = 0;
			double dblSumSgTemp = 0;
			int intCountTemp = 0;

			// S.G. value and S.G. temperature are averaged separately, and each counts only its
			// own non-null cells, so a cell missing one value still adds to the other.
			foreach(UnitDataSet.CellsRow cell in g)
			{
				if(!cell.IsSgValueNull())
				{
					dblSumSgValue += cell.SgValue;
					intCountSgValue++;
				}
				if(!cell.IsSgTempNull())
				{
					dblSumSgTemp += cell.SgTemp;
					intCountTemp++;
				}
			}

			if(intCountSgValue > 0)
			{
				// For example, values 1.21 and 1.23 plus one null average to 2.44 / 2 = 1.22.
				// Temperatures 77, 78 and 80 give 235 / 3 = 78.333, rounded to 78.3. With no
				// values the string stays empty and the box cell is left blank.
				dblSumSgValue = Math.Round((dblSumSgValue / intCountSgValue), 3);
				strAvgSgValue = dblSumSgValue.ToString(_ci);
			}

			if(intCountTemp > 0)
			{
				dblSumSgTemp = Math.Round((dblSumSgTemp / intCountTemp), 1);
				strAvgSgTemp = dblSumSgTemp.ToString(_ci);
			}
            SizeF titleSize = graphics.MeasureString(text, _fontPack.TitleFont);
            SizeF contentsSize = graphics.MeasureString(text2, _fontPack.ContentsFont);
			SizeF boldSize = graphics.MeasureString(laybel1, _fontPack.ContentsBold);
            graphics.DrawString(text, _fontPack.TitleFont, System.Drawing.Brushes.Black, new PointF(marginBoundsLeft, yPos));
            // The label ends 80 units before the right margin, and the value is drawn starting at
            // that point, leaving it 80 units of room.
            graphics.DrawString(text2, _fontPack.ContentsFont, System.Drawing.Brushes.Black, new PointF(marginBoundsRight - contentsSize.Width - 80f, yPos));
			if(!string.IsNullOrEmpty(strStandardImped))
			{
				graphics.DrawString(strStandardImped, _fontPack.ContentsFont, System.Drawing.Brushes.Black, new PointF(marginBoundsRight - 80, yPos));
			}
			yPos += titleSize.Height + 10f;

			// Starts 20 units in from the left and is 20 narrower, so its right edge lands on the
			// right margin. Its height is three bold lines.
			RectangleF rt = new RectangleF(marginBoundsLeft + 20, yPos, (float)ev.MarginBounds.Width - 20, (boldSize.Height * 3));

			graphics.DrawRectangle(Pens.Black, rt.X, rt.Y, rt.Width, rt.Height);
			
			// The "Average" column is as wide as that word in bold plus 10, and the six value
			// columns share the rest equally.
			float labelWidth = boldSize.Width + 10;

			float itemWidth = (rt.Width - labelWidth) / 6;
			
			float itemLeft = rt.X + labelWidth;
			// The top half of each value column holds its title and the bottom half its value.
			float itemMiddle = rt.Y + (rt.Height / 2);
			float itemHeight = rt.Height / 2;

			StringFormat stringFormatCenter = new StringFormat();
			stringFormatCenter.Alignment = StringAlignment.Center;
			stringFormatCenter.LineAlignment = StringAlignment.Center;
            graphics.DrawString(laybel1, _fontPack.ContentsBold, System.Drawing.Brushes.Black, new RectangleF(rt.X, rt.Y, labelWidth, rt.Height), stringFormatCenter);

            // The horizontal divider begins after the label column, so "Average" stays centred
            // over the full box height.
            graphics.DrawLine(Pens.Black, itemLeft, itemMiddle, rt.Right, itemMiddle);
			
			// Each pass draws the left edge of a column before its text. The last column's right
			// edge is the box border.
			for(int j = 0; j < 6; j++)
			{
				string strTitle = null;
				string strContent = null;

				//아이템 영역 분리선 그림
                graphics.DrawLine(Pens.Black, itemLeft, rt.Y, itemLeft, rt.Bottom);

				switch(j)
				{
					case 0:
						strTitle = laybel2;
						strContent = strAvgVoltage;
						break;
					case 1:
						strTitle = laybel3;
						strContent = strAvgResistance;
						break;
					case 2:
						strTitle = laybel4;
						strContent = strAvgTemp;
						break;
					case 3:
						strTitle = laybel5;
						strContent = strAvgSgValue;
						break;
					case 4:
						strTitle = laybel6;
						strContent = strAvgSgTemp;
						break;
					case 5:
						strTitle = laybel7;
						// Remark always has a blank value cell.
						strContent = null;
						break;
				}
                graphics.DrawString(strTitle, _fontPack.ContentsFont, System.Drawing.Brushes.Black, new RectangleF(itemLeft, rt.Y, itemWidth, itemHeight), stringFormatCenter);

				if(!string.IsNullOrEmpty(strContent))
				{
                    graphics.DrawString(strContent, _fontPack.ContentsFont, System.Drawing.Brushes.Black, new RectangleF(itemLeft, itemMiddle, itemWidth, itemHeight), stringFormatCenter);
				}
				itemLeft += itemWidth;
			}

			// The next section starts 20 units below the box, however much text was drawn.
			return rt.Bottom + 20;
		}

		/// <summary>
		/// Works like the warning report's cell table but with eight columns and every row of g
		/// instead of a filtered set. The title also needs an extra 30 units of space above the
		/// bottom margin.
		/// </summary>
		protected override float DrawCellPropertyData(PrintPageEventArgs ev, float yPos)
		{
			int marginBoundsLeft = ev.MarginBounds.Left;
			int marginBoundsRight = ev.MarginBounds.Right;

			Graphics graphics = ev.Graphics;

			if(_line == 0)
			{
				string text = "4. Cell(Jar) Property Data";
                SizeF titleSize = graphics.MeasureString(text, _fontPack.TitleFont);
				// The 30 units taken off the bottom make the title need more room here than in the
				// row check below, so a title near the bottom is pushed to the next page.
				if(yPos + (titleSize.Height * 2) + 20 > ev.MarginBounds.Bottom - 30)
				{
					return yPos;
				}
                graphics.DrawString(text, _fontPack.TitleFont, System.Drawing.Brushes.Black, new PointF(marginBoundsLeft, yPos));
				yPos += titleSize.Height + 10f;
			}

			if(_totalLineCount == 0 || _totalLineCount <= _line)
			{
				return yPos;
			}
			{
				string label1 = "Cell(Jar)";
				string label2 = "Voltage(V)";
				string label3 = "Resist.(mΩ)";
				string label4 = "Ohmic(%)";
				string label5 = "Temp(F)";
				string label6 = "S.G.";
				string label7 = "S.G.Temp";
				string label8 = "Status";

				// Integer division by 8. For example, a width of 650 gives 630 / 8 = 78, and the
				// 0.75 remainder is dropped.
				float itemWidth = (ev.MarginBounds.Width - 20) / 8;
				
				float[] itemLefts = new float[8];
				for(int i = 0; i < itemLefts.Length; i++)
				{
					if(i == 0)
					{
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

                SizeF contentsSize = graphics.MeasureString(label1, _fontPack.ContentsFont);
                graphics.DrawString(label1, _fontPack.ContentsFont, System.Drawing.Brushes.Black, new RectangleF(itemLefts[0], yPos, itemWidth, contentsSize.Height), sfCenter);
                graphics.DrawString(label2, _fontPack.ContentsFont, System.Drawing.Brushes.Black, new RectangleF(itemLefts[1], yPos, itemWidth, contentsSize.Height), sfCenter);
                graphics.DrawString(label3, _fontPack.ContentsFont, System.Drawing.Brushes.Black, new RectangleF(itemLefts[2], yPos, itemWidth, contentsSize.Height), sfCenter);
                graphics.DrawString(label4, _fontPack.ContentsFont, System.Drawing.Brushes.Black, new RectangleF(itemLefts[3], yPos, itemWidth, contentsSize.Height), sfCenter);
                graphics.DrawString(label5, _fontPack.ContentsFont, System.Drawing.Brushes.Black, new RectangleF(itemLefts[4], yPos, itemWidth, contentsSize.Height), sfCenter);
                graphics.DrawString(label6, _fontPack.ContentsFont, System.Drawing.Brushes.Black, new RectangleF(itemLefts[5], yPos, itemWidth, contentsSize.Height), sfCenter);
                graphics.DrawString(label7, _fontPack.ContentsFont, System.Drawing.Brushes.Black, new RectangleF(itemLefts[6], yPos, itemWidth, contentsSize.Height), sfCenter);
                graphics.DrawString(label8, _fontPack.ContentsFont, System.Drawing.Brushes.Black, new RectangleF(itemLefts[7], yPos, itemWidth, contentsSize.Height), sfCenter);

				yPos += contentsSize.Height + 10f;
                graphics.DrawLine(System.Drawing.Pens.Black, itemLefts[0], yPos, marginBoundsRight, yPos);
				yPos += 10f;


				// No filter is applied, so each row of g is printed in index order, resuming at
				// _line on later pages.
				while(_line < g.Length)
				{
					// A row needs its height plus 20 units; a row that does not fit ends this
					// page's table.
					if(yPos + contentsSize.Height + 20 > ev.MarginBounds.Bottom)
					{
						break;
					}
					UnitDataSet.CellsRow cell = g[_line];
                    // The narrower boxes (30 for the cell number, 20 for values) right-align
                    // numbers slightly before their column's right edge.
                    graphics.DrawString(cell.CellNo.ToString(_ci), _fontPack.ContentsFont, System.Drawing.Brushes.Black, new RectangleF(itemLefts[0], yPos, itemWidth - 30, contentsSize.Height), sfFar);
					if(!cell.IsVoltageNull())
					{
                        graphics.DrawString(cell.Voltage.ToString(_ci), _fontPack.ContentsFont, System.Drawing.Brushes.Black, new RectangleF(itemLefts[1], yPos, itemWidth - 20, contentsSize.Height), sfFar);
					}
					if(!cell.IsResistanceNull())
					{
                        graphics.DrawString(cell.Resistance.ToString(_ci), _fontPack.ContentsFont, System.Drawing.Brushes.Black, new RectangleF(itemLefts[2], yPos, itemWidth - 20, contentsSize.Height), sfFar);
					}
					if(!cell.IsResistPerNull())
					{
                        graphics.DrawString(cell.ResistPer.ToString(_ci), _fontPack.ContentsFont, System.Drawing.Brushes.Black, new RectangleF(itemLefts[3], yPos, itemWidth - 20, contentsSize.Height), sfFar);
					}
					if(!cell.IsTemperatureNull())
					{
                        graphics.DrawString(cell.Temperature.ToString(_ci), _fontPack.ContentsFont, System.Drawing.Brushes.Black, new RectangleF(itemLefts[4], yPos, itemWidth - 20, contentsSize.Height), sfFar);
					}
					else
					{
                        // Only a missing temperature prints a dash; the other missing values are
                        // left blank.
                        graphics.DrawString("-", _fontPack.ContentsFont, System.Drawing.Brushes.Black, new RectangleF(itemLefts[4], yPos, itemWidth, contentsSize.Height), sfCenter);
					}
					if(!cell.IsSgValueNull())
					{
                        graphics.DrawString(cell.SgValue.ToString(_ci), _fontPack.ContentsFont, System.Drawing.Brushes.Black, new RectangleF(itemLefts[5], yPos, itemWidth - 20, contentsSize.Height), sfFar);
					}
					if(!cell.IsSgTempNull())
					{
                        graphics.DrawString(cell.SgTemp.ToString(_ci), _fontPack.ContentsFont, System.Drawing.Brushes.Black, new RectangleF(itemLefts[6], yPos, itemWidth - 20, contentsSize.Height), sfFar);
					}
					if(!cell.IsStatusNull())
					{
                        graphics.DrawString(cell.Status, _fontPack.ContentsFont, System.Drawing.Brushes.Black, new RectangleF(itemLefts[7], yPos, itemWidth, contentsSize.Height), sfCenter);
					}

					yPos += contentsSize.Height + 10f;
                    graphics.DrawLine(Pens.Black, itemLefts[0], yPos, marginBoundsRight, yPos);
					yPos += 10f;

					_line++;
				}
				return yPos;
			}
		}
	}
}
