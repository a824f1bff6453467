/*
 * Lays out a multi-page battery check report with System.Drawing printing, using the cell, bank,
 * site and date rows in a UnitDataSet. BeginPrint resets the paging state and loads the cell rows
 * for the selected date. DoPrint is then called once per page and moves through stages held in
 * _printStep. The first page gets the header, title, sign area, basic information and averages.
 * Chart images follow, and then the cell table and memo, each continued on later pages through
 * _chartCount and _line. Every Draw method takes the current y position and returns the position
 * below what it drew, so sections stack down the page.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using NorbeMex._2008.core.data;
using NorbeMex._2008.core.Excel;
using PelvaFen.Properties;

namespace PelvaFen.Reports
{
    /// <summary>
    /// A Report whose BeginPrint and DoPrint overrides drive the page sequence, while the protected
    /// virtual drawing methods let a subclass change single sections.
    /// </summary>
    public class ResistanceReport : Report
    {
        /// <summary>
        /// Stage of the page sequence: 0 for the opening sections, 1 while charts remain, 2 and
        /// above for the cell table and memo. It only grows during a print run.
        /// </summary>
        protected int _printStep;
        /// <summary>
        /// Index into g of the next cell row to print, kept across pages so a table cut at the page
        /// bottom resumes with that row.
        /// </summary>
        protected int _line;
        /// <summary>
        /// Index of the next chart slot to consider, from 0 up to ChartImageInfo.Count. A slot that
        /// did not fit is not counted, so it is retried on the next page.
        /// </summary>
        protected int _chartCount;
        protected int _totalLineCount;
        /// <summary>
        /// Cell rows of the selected date ordered by CellNo, filled by getLineCount and read row by
        /// row by DrawCellPropertyData.
        /// </summary>
        protected UnitDataSet.CellsRow[] g;

        public ResistanceReport(UnitDataSet unitDataSet)
        {
            _unitDataSet = unitDataSet;
        }
        /// <summary>
        /// The finalizer follows the dispose pattern, passing false so that Dispose(bool) skips
        /// managed cleanup.
        /// </summary>
        ~ResistanceReport()
        {
            Dispose(false);
        }
        /// <summary>
        /// Resets every paging counter so a second print of the same instance starts again at the
        /// header. It also reloads the cell rows, so data changed since the last run is picked up.
        /// </summary>
        protected override void BeginPrint()
        {
            _printStep = 0;
            _line = 0;
            _chartCount = 0;
            _totalLineCount = this.getLineCount();
        }
        /// <summary>
        /// Selects the Cells rows whose DateID equals SelectedDateID, sorted by CellNo, and keeps
        /// them in g. The filter is formatted with _ci so its text does not follow the current
        /// culture. DrawCellPropertyData checks _totalLineCount but iterates g, so an override
        /// should keep the two in step.
        /// </summary>
        protected virtual int getLineCount()
        {
            string filter = string.Format(_ci, "DateID = {0}", this.SelectedDateID);
            g = (UnitDataSet.CellsRow[])_unitDataSet.Cells.Select(filter, "CellNo");

            return g.Length;
        }
        /// <summary>
        /// Each stage block is a separate if, not else-if, so a stage that finishes on a page lets
        /// the next stage continue lower on the same page. Stage 0 moves straight into the charts,
        /// and the last chart moves straight into the table.
        /// </summary>
        protected override void DoPrint(PrintPageEventArgs ev)
        {
            float yPos = ev.MarginBounds.Top;

            // The opening sections appear on the first page only.
            if (_printStep == 0)
            {
                _printStep ++;
                yPos = this.DrawHeader(ev, yPos);
                yPos = this.DrawTitle(ev, yPos);
                // The sign area is drawn at the same yPos as the basic information and its return
                // value is discarded. It sits against the right margin while the information block
                // starts at the left, and later sections continue below the information block.
                this.DrawSignArea(ev, yPos);
                yPos = this.DrawBankInformation(ev, yPos);

                yPos = this.drawStringAvgValue(ev, yPos);
            }
            if (_printStep == 1)
            {
                yPos = this.DrawChart(ev, yPos);
                // Charts remain only when DrawChart stopped because the next image did not fit.
                // The page then ends, and the next call starts at the top margin in stage 1 again.
                if (_chartCount < ChartImageInfo.Count)
                {
                    ev.HasMorePages = true;
                }
                else
                {
                    _printStep++;
                }
            }

            if (_printStep > 1)
            {
                if (_line < _totalLineCount)
                {
                    yPos = this.DrawCellPropertyData(ev, yPos);
                }

                // Rows still remain after drawing, so another page is requested, and the return
                // keeps the memo off this page.
                if (_line < _totalLineCount)
                {
                    ev.HasMorePages = true;
                    return;
                }
                // If the table ends at a y position of 983 or more, one extra page is requested
                // and bApply is set. On that page no rows remain, so the table is skipped and the
                // memo is drawn at the top. Once bApply is true this branch is not taken again.
                if (yPos >= 983f && (!bApply))
                {
                    ev.HasMorePages = true;
                    bApply = true;
                    return;
                }
                yPos = this.DrawMemo(ev, yPos);
            }
        }
        /// <summary>
        /// Draws the logo at the top left and the web address right-aligned at the right margin,
        /// its text bottom 18 units below yPos. The section always advances a fixed 60 units,
        /// whatever the logo height.
        /// </summary>
        protected float DrawHeader(PrintPageEventArgs ev, float yPos)
        {
            int left = ev.MarginBounds.Left;

            Graphics gra = ev.Graphics;

            Bitmap logo = Resources.miveto_logo;
            string homePage = "www.vendor.example";
            Font homepageFont = new System.Drawing.Font("Arial", 10F, FontStyle.Italic);
            try
            {

                 gra.DrawImage(logo, left, yPos);

                SizeF homePageSize = gra.MeasureString(homePage, homepageFont);
                gra.DrawString(homePage, homepageFont, Brushes.Blue,
                    new PointF(ev.MarginBounds.Right - homePageSize.Width, yPos + 18 - homePageSize.Height));

                yPos += 60;
            }
            finally
            {
                homepageFont.Dispose();
            }

            return yPos;
        }
        /// <summary>
        /// Centres the title across the margin width in a box one unit taller than the measured
        /// text, and returns the position 20 units below that box.
        /// </summary>
        protected float DrawTitle(PrintPageEventArgs ev, float yPos)
        {
            int left = ev.MarginBounds.Left;
            int width = ev.MarginBounds.Width;
            Graphics gra = ev.Graphics;

            string title = "Stationary Battery Check Report";
            Font titleFont = new System.Drawing.Font("Arial", 22, FontStyle.Bold);
            StringFormat titleFormat = new StringFormat();
            try
            {
                titleFormat.Alignment = StringAlignment.Center;
                titleFormat.LineAlignment = StringAlignment.Center;

                SizeF titleMesure = gra.MeasureString(title, titleFont);
                RectangleF titleRect = new RectangleF(left, yPos, width, titleMesure.Height + 1); ;
                gra.DrawString(title, titleFont, Brushes.Black, titleRect, titleFormat);

                yPos += titleRect.Height + 20;
            }
            finally
            {
                titleFormat.Dispose();
                titleFont.Dispose();
            }
            return yPos;
        }
        /// <summary>
        /// Prints a two-column label/value block from the first Sites row, the first Banks row and
        /// the Dates row of SelectedDateID. Any value that is null, or whose row is missing, stays
        /// a bare ":".
        /// </summary>
        protected float DrawBankInformation(PrintPageEventArgs ev, float yPos)
        {
            int left = ev.MarginBounds.Left;

            Graphics gra = ev.Graphics;
            string title1 = "1. Basic Infomation";
            string contents1 = "Site Name";
            string contents2 = "String Name";
            string contents3 = "Manufacturer";
            string contents4 = "Model(Mfg.Date)";
            string contents5 = "Capacity";
            string contents6 = "Std. Resistance";
            string contents7 = "Measured Place";
            string contents8 = "Measured Date";

            SizeF titleSize = gra.MeasureString(title1, _fontPack.TitleFont);
            // The width of "Model(Mfg.Date)" sets the label column, and the values start 5 units
            // to its right. Its height sets the pitch of all eight rows.
            SizeF fontSize = gra.MeasureString(contents4, _fontPack.ContentsFont);
            float heightOfFontSize = fontSize.Height;

            string delun1 = ":";
            string delun2 = ":";
            string delun3 = ":";
            string delun4 = ":";
            string delun5 = ":";
            string delun6 = ":";
            string delun7 = ":";
            string delun8 = ":";

            // Only the first site and the first bank are reported, however many rows the tables
            // hold.
            if (_unitDataSet.Sites.Count > 0 && (!(_unitDataSet.Sites[0].IsNameNull())))
            {
                delun1 = ": " + _unitDataSet.Sites[0].Name;
            }
            UnitDataSet.BanksRow banks = null;
            if (_unitDataSet.Banks.Count > 0)
            {
                banks = _unitDataSet.Banks[0];
            }

            if (banks != null)
            {
                if (!(banks.IsNameNull())) delun2 = ": " + banks.Name;
                if (!(banks.IsMakerNull())) delun3 = ": " + banks.Maker;
                if (!(banks.IsModelNull())) delun4 = ": " + banks.Model;
                // Capacity comes from Quantity and Std. Resistance from OriginalImed, the latter
                // formatted with _ci and tagged with the mΩ unit.
                if (!(banks.IsQuantityNull())) delun5 = ": " + banks.Quantity;
                if (!(banks.IsOriginalImedNull())) delun6 = string.Format(_ci, ": {0} (mΩ)", banks.OriginalImed);
                if (!(banks.IsPlaceNull())) delun7 = ": " + banks.Place;
            }
            if (_unitDataSet.Dates.Count > 0 && _unitDataSet.Dates.FindByDateID(this.SelectedDateID) != null)
            {
                UnitDataSet.DatesRow dates = _unitDataSet.Dates.FindByDateID(this.SelectedDateID);
                if (!(dates.IsMesurementDateNull())) delun8 = ": " + dates.MesurementDate.ToShortDateString();
            }


            gra.DrawString(title1, _fontPack.TitleFont, Brushes.Black, new PointF(left, yPos));
            yPos += titleSize.Height;

            int x1 = left + 20;
            float y1 = yPos;

            gra.DrawString(contents1, _fontPack.ContentsFont, Brushes.Black, new PointF(x1, y1));
            y1 += heightOfFontSize;
            gra.DrawString(contents2, _fontPack.ContentsFont, Brushes.Black, new PointF(x1, y1));
            y1 += heightOfFontSize;
            gra.DrawString(contents3, _fontPack.ContentsFont, Brushes.Black, new PointF(x1, y1));
            y1 += heightOfFontSize;
            gra.DrawString(contents4, _fontPack.ContentsFont, Brushes.Black, new PointF(x1, y1));
            y1 += heightOfFontSize;
            gra.DrawString(contents5, _fontPack.ContentsFont, Brushes.Black, new PointF(x1, y1));
            y1 += heightOfFontSize;
            gra.DrawString(contents6, _fontPack.ContentsFont, Brushes.Black, new PointF(x1, y1));
            y1 += heightOfFontSize;
            gra.DrawString(contents7, _fontPack.ContentsFont, Brushes.Black, new PointF(x1, y1));
            y1 += heightOfFontSize;
            gra.DrawString(contents8, _fontPack.ContentsFont, Brushes.Black, new PointF(x1, y1));
            y1 += heightOfFontSize;


            // Rewinds to the first label row so each value lines up with its label.
            y1 = yPos;
            float x2 = x1 + fontSize.Width + 5;
            gra.DrawString(delun1, _fontPack.ContentsFont, Brushes.Black, new PointF(x2, y1));
            y1 += heightOfFontSize;
            gra.DrawString(delun2, _fontPack.ContentsFont, Brushes.Black, new PointF(x2, y1));
            y1 += heightOfFontSize;
            gra.DrawString(delun3, _fontPack.ContentsFont, Brushes.Black, new PointF(x2, y1));
            y1 += heightOfFontSize;
            gra.DrawString(delun4, _fontPack.ContentsFont, Brushes.Black, new PointF(x2, y1));
            y1 += heightOfFontSize;
            gra.DrawString(delun5, _fontPack.ContentsFont, Brushes.Black, new PointF(x2, y1));
            y1 += heightOfFontSize;
            gra.DrawString(delun6, _fontPack.ContentsFont, Brushes.Black, new PointF(x2, y1));
            y1 += heightOfFontSize;
            gra.DrawString(delun7, _fontPack.ContentsFont, Brushes.Black, new PointF(x2, y1));
            y1 += heightOfFontSize;
            gra.DrawString(delun8, _fontPack.ContentsFont, Brushes.Black, new PointF(x2, y1));
            y1 += heightOfFontSize;

            yPos = y1;


            // Example: with a 15-unit row pitch the eight rows take 120 units, and the returned
            // position is 20 below their bottom.
            return yPos + 20;
        }
        /// <summary>
        /// Draws a 300-unit block ending at the right margin. It holds the print date,
        /// right-aligned, then a boxed signature grid. Below that comes "Measured by" with the
        /// tester of the selected date, or just "(Sign)" when no tester is stored.
        /// </summary>
        protected virtual float DrawSignArea(PrintPageEventArgs ev, float yPos)
        {
            int right = ev.MarginBounds.Right;
            int left = right - 300;

            Graphics gra = ev.Graphics;

            string dele = "";

            if (_unitDataSet.Dates.Count > 0 && _unitDataSet.Dates.FindByDateID(this.SelectedDateID) != null)
            {
                UnitDataSet.DatesRow dates = _unitDataSet.Dates.FindByDateID(this.SelectedDateID);
                if (!(dates.IsTesterNull())) dele = dates.Tester;
            }
            string day = "Print Date : " + DateTime.Today.ToShortDateString();
            string title = "Measured by ";
            string who = dele + "  (Sign)";
            SizeF daySize = gra.MeasureString(day, _fontPack.ContentsFont);
            SizeF titleSize = gra.MeasureString(title, _fontPack.TitleFont);
            SizeF whoSize = gra.MeasureString(who, _fontPack.ContentsFont);
            float fontHeight = daySize.Height;

            gra.DrawString(day, _fontPack.ContentsFont, Brushes.Black, new PointF(right - daySize.Width, yPos));
            yPos += fontHeight;

            StringFormat strFormat = new StringFormat();
            try
            {
                strFormat.Alignment = StringAlignment.Center;
                strFormat.LineAlignment = StringAlignment.Center;
                gra.DrawString("SIGN", _fontPack.TitleFont, Brushes.Black, new RectangleF(left, yPos, 20, 90), strFormat);
            }
            finally
            {
                if (strFormat != null)
                    strFormat.Dispose();
            }

            gra.DrawRectangle(Pens.Black, left + 30, yPos, 270, 90);
            gra.DrawLine(Pens.Black, new PointF(left + 30, yPos + 30), new PointF(left + 300, yPos + 30));
            gra.DrawLine(Pens.Black, new PointF(left + 120, yPos), new PointF(left + 120, yPos + 90));
            gra.DrawLine(Pens.Black, new PointF(left + 210, yPos), new PointF(left + 210, yPos + 90));

            // Skips the 90-unit grid plus a 30-unit gap before the tester line.
            yPos += 120;

            gra.DrawString(title, _fontPack.TitleFont, Brushes.Black, new PointF(left, yPos));
            gra.DrawString(who, _fontPack.ContentsFont, Brushes.Black, new PointF(right - whoSize.Width, yPos));

            yPos += titleSize.Height;
            return yPos;
        }
        /// <summary>
        /// Prints the bank's standard impedance and a table of the selected date's averages. The
        /// box is three bold-line heights tall, with "Average" centred at the left and four equal
        /// columns. Each column has its heading in the top half and its value in the bottom half,
        /// and Remark never gets a value.
        /// </summary>
        protected virtual float drawStringAvgValue(PrintPageEventArgs ev, float yPos)
        {
            int left = ev.MarginBounds.Left;
            int right = ev.MarginBounds.Right;

            Graphics gra = ev.Graphics;

            string title = "2. String(Bank) Average Value";
            string contents1 = "Applied reference value : ";
            string ave = "Average";
            string volt = "Voltage(V)";
            string resist = "Resistance(mΩ)";
            string temp = "Temperature(F)";
            string remark = "Remark";
            // Empty when no bank row exists or StandardImped is null, and then only the label is
            // drawn.
            string standImped = (_unitDataSet.Banks.Count <= 0 || _unitDataSet.Banks[0].IsStandardImpedNull()) ? "" : string.Format(_ci, "{0} (mΩ)", _unitDataSet.Banks[0].StandardImped);

            string avgVoltage = "";
            string avgResist = "";
            string avgTemp = "";

            if (_unitDataSet.Dates.Count > 0)
            {
                UnitDataSet.DatesRow dates = _unitDataSet.Dates.FindByDateID(this.SelectedDateID);
                if (dates != null)
                {
                    if (!(dates.IsAvgVoltageNull())) avgVoltage = string.Format(_ci, "{0}", dates.AvgVoltage);
                    if (!(dates.IsAvgResistanceNull())) avgResist = string.Format(_ci, "{0}", dates.AvgResistance);
                    if (!(dates.IsAvgTempNull())) avgTemp = string.Format(_ci, "{0}", dates.AvgTemp);
                }
            }
            SizeF titleSize = gra.MeasureString(title, _fontPack.TitleFont);
            SizeF contents1Size = gra.MeasureString(contents1, _fontPack.ContentsFont);
            SizeF averageSize = gra.MeasureString(ave, _fontPack.ContentsBold);

            gra.DrawString(title, _fontPack.TitleFont, Brushes.Black, new PointF(left, yPos));
            // The label ends 80 units left of the right margin, and the value fills those last 80
            // units.
            gra.DrawString(contents1, _fontPack.ContentsFont, Brushes.Black, new PointF(right - contents1Size.Width - 80, yPos));
            if (!string.IsNullOrEmpty(standImped))
                gra.DrawString(standImped, _fontPack.ContentsFont, Brushes.Black, new PointF(right - 80, yPos));
            yPos += titleSize.Height + 10;

            RectangleF rect = new RectangleF(left + 20, yPos, ev.MarginBounds.Width - 20, averageSize.Height * 3);

            gra.DrawRectangle(Pens.Black, rect.X, rect.Y, rect.Width, rect.Height);
            float averageWith = rect.X + averageSize.Width + 10;
            // The remaining width is split into four equal columns for voltage, resistance,
            // temperature and remark.
            float itemWidth = (rect.Width - averageWith) / 4;
            float x = rect.X + averageWith;
            float firstY = rect.Y + (rect.Height / 2);
            float lineHeight = rect.Height / 2;

            StringFormat strFormat = new StringFormat();
            strFormat.Alignment = StringAlignment.Center;
            strFormat.LineAlignment = StringAlignment.Center;

            gra.DrawString(ave, _fontPack.ContentsBold, Brushes.Black, new RectangleF(rect.X, rect.Y, averageWith, rect.Height), strFormat);
            // The midline runs across the four columns only, separating headings from values,
            // while the Average cell spans the full height.
            gra.DrawLine(Pens.Black, x, firstY, rect.Right, firstY);

            for (int i = 0; i < 4; i++)
            {
                gra.DrawLine(Pens.Black, x, rect.Y, x, rect.Bottom);
                string str = null;
                string val = null;

                switch (i)
                {
                    case 0:
                        str = volt; val = avgVoltage;
                        break;
                    case 1:
                        str = resist; val = avgResist;
                        break;
                    case 2:
                        str = temp; val = avgTemp;
                        break;
                    case 3:
                        str = remark; val = null;
                        break;
                }
                gra.DrawString(str, _fontPack.ContentsFont, Brushes.Black, new RectangleF(x, rect.Y, itemWidth, lineHeight), strFormat);
                if (!string.IsNullOrEmpty(val))
                    gra.DrawString(val, _fontPack.ContentsFont, Brushes.Black, new RectangleF(x, firstY, itemWidth, lineHeight), strFormat);
                x += itemWidth;
            }
            // Returns 20 units below the box bottom.
            return rect.Bottom + 20;
        }
        /// <summary>
        /// Draws chart images in a fixed slot order, advancing _chartCount. A slot with no data, a
        /// hidden chart or a number above 6 yields no image and is skipped. When an image would
        /// cross the bottom margin the loop stops without advancing, so that image leads the next
        /// page.
        /// </summary>
        protected float DrawChart(PrintPageEventArgs ev, float yPos)
        {
            int left = ev.MarginBounds.Left;

            Graphics gra = ev.Graphics;

            // The section heading is drawn while _chartCount is still 0.
            if (_chartCount == 0)
            {
                string title3 = "3. Cell(Jar) Property Graph";
                SizeF title3Size = gra.MeasureString(title3, _fontPack.TitleFont);
                gra.DrawString(title3, _fontPack.TitleFont, Brushes.Black, new PointF(left, yPos));
                yPos += title3Size.Height + 10;
            }

            float bodyX = (left + 20);
            while (_chartCount < ChartImageInfo.Count)
            {
                Image img = null;
                switch (_chartCount)
                {
                    case 0: if (ChartImageInfo.Resistance2D.HasData && ChartVisible.Resist2DVisible) img = ChartImageInfo.Resistance2D.Image; break;
                    case 1: if (ChartImageInfo.Mixed2D.HasData && ChartVisible.Mixed2DVisible) img = ChartImageInfo.Mixed2D.Image; break;
                    case 2: if (ChartImageInfo.Resistance3D.HasData && ChartVisible.Resist3Dvisible) img = ChartImageInfo.Resistance3D.Image; break;
                    case 3: if (ChartImageInfo.Voltage3D.HasData && ChartVisible.Volt3DVisible) img = ChartImageInfo.Voltage3D.Image; break;
                    case 4: if (ChartImageInfo.Temp3D.HasData && ChartVisible.Temp3DVisible) img = ChartImageInfo.Temp3D.Image; break;
                    case 5: if (ChartImageInfo.Sg3D.HasData && ChartVisible.Sg3DVisible) img = ChartImageInfo.Sg3D.Image; break;
                    case 6: if (ChartImageInfo.Sgt3D.HasData && ChartVisible.Sgt3DVisible) img = ChartImageInfo.Sgt3D.Image; break;
                }
                if (img != null)
                {
                    if (yPos + img.Height > ev.MarginBounds.Bottom)
                    {
                        break;
                    }
                    else
                    {
                        gra.DrawImage(img, new PointF(bodyX, yPos));
                        // Each chart is followed by a 25-unit gap, and the last slot adds 10 more
                        // before the table.
                        yPos += img.Height + 25;
                        if (_chartCount == (ChartImageInfo.Count - 1))
                        {
                            yPos += 10;
                        }
                    }
                }
                _chartCount ++;
            }

            return yPos;
        }
        /// <summary>
        /// Draws the table heading, the column headers and as many cell rows as fit, advancing
        /// _line. DoPrint keeps calling it on new pages until _line reaches _totalLineCount.
        /// </summary>
        protected virtual float DrawCellPropertyData(PrintPageEventArgs ev, float yPos)
        {
            int xleft = ev.MarginBounds.Left;
            float xright = ev.MarginBounds.Right;
            Graphics gra = ev.Graphics;

            if (_line == 0)
            {
                string cellTitle = "4. Cell(Jar) Property Data";
                SizeF celllTitleSize = gra.MeasureString(cellTitle, _fontPack.TitleFont);

                // The heading is drawn only if it and the header row fit. For example, with the
                // bottom margin at 1000 and a 20-unit heading, yPos + 60 must be at most 970, so
                // yPos can be at most 910. Otherwise yPos is returned unchanged with _line still
                // 0, and the heading opens the next page.
                if ((yPos + (celllTitleSize.Height * 2) + 20) > (ev.MarginBounds.Bottom - 30))
                {
                    return yPos;
                }

                gra.DrawString(cellTitle, _fontPack.TitleFont, Brushes.Black, new PointF(xleft, yPos));
                yPos += celllTitleSize.Height + 10;
            }
            if (_totalLineCount != 0 && _totalLineCount > _line)
            {
                // The width minus the 20-unit indent is split into six equal columns, with int
                // division truncating first. A 650 width gives 630 / 6 = 105 per column.
                float xg = (ev.MarginBounds.Width - 20) / 6;
                float[] columnx = new float[6];
                for (int i = 0; i < columnx.Length; i++)
                {
                    if (i == 0) columnx[0] = xleft + 20;
                    else columnx[i] = columnx[i - 1] + xg;
                }

                StringFormat strFormat = new StringFormat();
                strFormat.Alignment = StringAlignment.Center;
                strFormat.LineAlignment = StringAlignment.Center;


                StringFormat formatRight = new StringFormat();
                formatRight.Alignment = StringAlignment.Far;
                formatRight.LineAlignment = StringAlignment.Center;

                string sCell = "Cell(Jar)";
                string sun1 = "Voltage(V)";
                string sun2 = "Resistance(mΩ)";
                string sun3 = "Ohmic(%)";
                string sun4 = "Temp(F)";
                string sun5 = "Status";

                SizeF contentSizeF = gra.MeasureString(sCell, _fontPack.ContentsFont);

                //Header
                gra.DrawString(sCell, _fontPack.ContentsFont, Brushes.Black, new RectangleF(columnx[0], yPos, xg, contentSizeF.Height), strFormat);
                gra.DrawString(sun1, _fontPack.ContentsFont, Brushes.Black, new RectangleF(columnx[1], yPos, xg, contentSizeF.Height), strFormat);
                gra.DrawString(sun2, _fontPack.ContentsFont, Brushes.Black, new RectangleF(columnx[2], yPos, xg, contentSizeF.Height), strFormat);
                gra.DrawString(sun3, _fontPack.ContentsFont, Brushes.Black, new RectangleF(columnx[3], yPos, xg, contentSizeF.Height), strFormat);
                gra.DrawString(sun4, _fontPack.ContentsFont, Brushes.Black, new RectangleF(columnx[4], yPos, xg, contentSizeF.Height), strFormat);
                gra.DrawString(sun5, _fontPack.ContentsFont, Brushes.Black, new RectangleF(columnx[5], yPos, xg, contentSizeF.Height), strFormat);
                // Column headers are drawn on every call, so each page that continues the table
                // repeats them.
                yPos += contentSizeF.Height + 10;
                gra.DrawLine(Pens.Black, columnx[0], yPos, xright, yPos);
                yPos += 10;

                while (_line < g.Length)
                {
                    // A row needs its text height plus 20, 10 above the rule and 10 below it. The
                    // loop stops when that would pass the bottom margin, leaving _line at the row
                    // that did not fit.
                    if (yPos + contentSizeF.Height + 20 > ev.MarginBounds.Bottom)
                    {
                        break;
                    }
                    else
                    {
                        UnitDataSet.CellsRow rows = g[_line];
                            // Numbers are right-aligned in boxes 30 or 40 units narrower than the
                            // column, so they end short of the next column. Status and the "-"
                            // placeholder are centred across the full column.
                            gra.DrawString(rows.CellNo.ToString(_ci), _fontPack.ContentsFont, Brushes.Black,
                                new RectangleF(columnx[0], yPos, xg - 40, contentSizeF.Height), formatRight);

                            // A null voltage, resistance, ohmic percentage or status leaves its
                            // cell blank, while a null temperature prints "-".
                            if (!rows.IsVoltageNull())
                            {
                                gra.DrawString(rows.Voltage.ToString(_ci), _fontPack.ContentsFont, Brushes.Black,
                                new RectangleF(columnx[1], yPos, xg - 40, contentSizeF.Height), formatRight);
                            }
                            if (!rows.IsResistanceNull())
                            {
                                gra.DrawString(rows.Resistance.ToString(_ci), _fontPack.ContentsFont, Brushes.Black,
                                new RectangleF(columnx[2], yPos, xg - 30, contentSizeF.Height), formatRight);
                            }

                            if (!rows.IsResistPerNull())
                            {
                                gra.DrawString(rows.ResistPer.ToString(_ci), _fontPack.ContentsFont, Brushes.Black,
                                new RectangleF(columnx[3], yPos, xg - 30, contentSizeF.Height), formatRight);
                            }
                            if (!rows.IsTemperatureNull())
                            {
                                gra.DrawString(rows.Temperature.ToString(_ci), _fontPack.ContentsFont, Brushes.Black,
                                new RectangleF(columnx[4], yPos, xg - 40, contentSizeF.Height), formatRight);
                            }
                            else
                            {
                                gra.DrawString("-", _fontPack.ContentsFont, Brushes.Black,
                                    new RectangleF(columnx[4], yPos, xg, contentSizeF.Height), strFormat);
                            }

                            if (!rows.IsStatusNull())
                            {
                                gra.DrawString(rows.Status, _fontPack.ContentsFont, Brushes.Black,
                                new RectangleF(columnx[5], yPos, xg, contentSizeF.Height), strFormat);
                            }

                        yPos += contentSizeF.Height + 10;
                        gra.DrawLine(Pens.Black, columnx[0], yPos, xright, yPos);
                        yPos += 10;
                        // _line advances only after a row is fully drawn, so a page break never
                        // skips a row.
                        _line++;
                    }
                }
            }
            // Returns the position below the last rule drawn, or yPos unchanged when the heading
            // did not fit.
            return yPos;
        }
    }
}
