/*
 * Writes one measurement date's per-cell voltage, resistance and temperature readings, plus the
 * bank's limits and details, into a new two-sheet Excel workbook saved in the Excel 97-2003
 * format. Header labels are built on each call because the temperature labels append TempSign, so
 * a caller sets TempSign before calling exportExcel. The CommonOption.Instance.IsSupportSG flag
 * picks between a nine-column and a twelve-column data layout, both for the header row and for
 * each data row. Excel is started on each call and quit in a finally block, as in the connection
 * export.
 */
using NorbeMex._2008.core.data;
using NorbeMex._2008.core.option;
namespace NorbeMex._2008.core.Excel
{
    using Excel = Microsoft.Office.Interop.Excel;

    public class ExcelExportHelperOfResistance:IExcelExportHelper
    {
#region    IExcelExportHelper 成员
        private string _tempSign;

        public string TempSign
        {
            get { return _tempSign; }
            set { _tempSign = value; }
        }
        public void exportExcel(string FilePath, UnitDataSet.DatesRow dateRow)
        {
            // Layout without S.G.: nine labels for A1:I1, with status as the ninth column.
            string[] sheet1Titles = new string[] {
                Properties.Resources.StringTitleDate,
                Properties.Resources.StringTitleSite,
                Properties.Resources.StringTitleBank,
                Properties.Resources.StringtitleCell, 
                Properties.Resources.StringTitleVoltage+Properties.Resources.StringSignVolt,
                Properties.Resources.StringTitleResistance + Properties.Resources.StringSignResistance,
                Properties.Resources.StringTitleOhms + Properties.Resources.StringSignOhms,
                Properties.Resources.StringTitleTemp + TempSign ,
                Properties.Resources.StringTitleStatus
                };

            // Layout with S.G.: three S.G. columns sit between temperature and status, so status
            // moves to the twelfth column (L).
            string[] sheet1WithSGTitles = new string[] {
                Properties.Resources.StringTitleDate,
                Properties.Resources.StringTitleSite,
                Properties.Resources.StringTitleBank,
                Properties.Resources.StringtitleCell, 
                Properties.Resources.StringTitleVoltage+Properties.Resources.StringSignVolt,
                Properties.Resources.StringTitleResistance + Properties.Resources.StringSignResistance,
                Properties.Resources.StringTitleOhms + Properties.Resources.StringSignOhms,
                Properties.Resources.StringTitleTemp + TempSign,
                "S.G.",
                "S.G.Temp.",
                "Unit",
                Properties.Resources.StringTitleStatus
                };

            // Fifteen labels as a 15×1 array for A1:A15; the label in row k pairs with the value
            // written to column B of row k, so any reordering here must be matched in the writes
            // below.
            string[,] sheet2Titles = new string[,] { 
                {Properties.Resources.StringTitleSiteName},
                {Properties.Resources.StringTitleBankName},
                {Properties.Resources.StringTitleMeasurementDate},
                {Properties.Resources.StringTitleStandardR + Properties.Resources.StringSignResistance},
                {Properties.Resources.StringTitleWarn + Properties.Resources.StringSignOhms},
                {Properties.Resources.StringTitleFail + Properties.Resources.StringSignOhms},
                {Properties.Resources.StringTitleVoltOver + Properties.Resources.StringSignVolt},
                {Properties.Resources.StringTitleVoltUnder + Properties.Resources.StringSignVolt},
                {Properties.Resources.StringTitleTempOver + TempSign},
                {Properties.Resources.StringTitlePlace}, 
                {Properties.Resources.StringTitleMaker}, 
                {Properties.Resources.StringTitleModel}, 
                {Properties.Resources.StringTitleCapacity}, 
                {Properties.Resources.StringTitleOutputR + Properties.Resources.StringSignResistance},
                {Properties.Resources.StringTitleMemo}
                };
            Excel.Application ExcelApp = new Excel.ApplicationClass();
            if (ExcelApp == null) return;
            try
            {
            Excel.Workbooks workbooks = ExcelApp.Workbooks;
            Excel._Workbook workbook = workbooks.Add(Excel.XlWBATemplate.xlWBATWorksheet);
            Excel.Sheets sheets = workbook.Worksheets;

            Excel._Worksheet datasheet1st = (Excel._Worksheet)sheets[1];

            Excel._Worksheet infosheet2nd =(Excel._Worksheet) sheets.Add(System.Type.Missing, datasheet1st, System.Type.Missing, System.Type.Missing);

            // Returning here still ends the Excel process, because Quit runs in the finally block.
            if ((datasheet1st == null) || (infosheet2nd == null)) return;

            // dateRow needs a parent bank row with a parent site row; neither is checked for null.
            UnitDataSet.BanksRow banksRow = dateRow.BanksRow;
            UnitDataSet.SitesRow sitesRow = banksRow.SitesRow;

            datasheet1st.Activate();
            datasheet1st.Name = NorbeMex._2008.core.Excel.Properties.Resources.StringSheetDatas;

            // The flag is read again for every data row, so it must not change during an export,
            // or values would sit under the wrong headers.
            if (CommonOption.Instance.IsSupportSG)
            {
                Excel.Range range = datasheet1st.get_Range("A1", "L1");
                range.Value2 = sheet1WithSGTitles;
            }else
            {
                Excel.Range range = datasheet1st.get_Range("A1", "I1");
                range.Value2 = sheet1Titles;
            }

            int cellsRow = 2;
            foreach (UnitDataSet.CellsRow cellRow in dateRow.GetCellsRows())
            {
                // Columns are plain 1-based numbers: 1 date, 2 site, 3 bank, 4 cell number, 5 to 8
                // readings.
                datasheet1st.Cells[cellsRow, 1] = dateRow.MesurementDate.ToString("d");
                datasheet1st.Cells[cellsRow, 2] = sitesRow.Name;
                datasheet1st.Cells[cellsRow, 3] = banksRow.Name;
                // The cell number is written as a value, with no text formatting.
                datasheet1st.Cells[cellsRow, 4] = cellRow.CellNo;
                // Each missing reading leaves its column blank, so a row can have gaps between
                // filled columns.
                if (!cellRow.IsVoltageNull())
                {
                    datasheet1st.Cells[cellsRow, 5] = cellRow.Voltage;
                }
                if (!cellRow.IsResistanceNull())
                {
                    datasheet1st.Cells[cellsRow, 6] = cellRow.Resistance;
                }
                if (!cellRow.IsResistPerNull())
                {
                    datasheet1st.Cells[cellsRow, 7] = cellRow.ResistPer;
                }
                if (!cellRow.IsTemperatureNull())
                {
                    datasheet1st.Cells[cellsRow, 8] = cellRow.Temperature;
                }


                // S.G. values fill columns 9 to 11 and status goes to 12, matching
                // sheet1WithSGTitles; e.g. a row with a status but no S.G. data has columns 9-11
                // empty and its status in 12.
                if (CommonOption.Instance.IsSupportSG)
                {
                    if (!cellRow.IsSgValueNull())
                    {
                        datasheet1st.Cells[cellsRow, 9] = cellRow.SgValue;
                    }
                    if (!cellRow.IsSgTempNull())
                    {
                        datasheet1st.Cells[cellsRow, 10] = cellRow.SgTemp;
                    }
                    if (!cellRow.IsSgTempUnitNull())
                    {
                        datasheet1st.Cells[cellsRow, 11] = cellRow.SgTempUnit;
                    }
                    if (!cellRow.IsStatusNull())
                    {
                        datasheet1st.Cells[cellsRow, 12] = cellRow.Status;
                    }
                }else
                {
                    // Without S.G., status takes column 9, the last header of sheet1Titles.
                    if (!cellRow.IsStatusNull())
                    {
                        datasheet1st.Cells[cellsRow, 9] = cellRow.Status;
                    }
                }

                cellsRow++;

            }

            infosheet2nd.Activate();
            infosheet2nd.Name = NorbeMex._2008.core.Excel.Properties.Resources.StringSheetInfo;
            Excel.Range sheet2Range = infosheet2nd.get_Range("A1", "A15");
            sheet2Range.Value2 = sheet2Titles;

            // Rows 1-3 are always filled; rows 4-15 get a value only when the bank row has that
            // field.
            infosheet2nd.Cells[1, 2] = sitesRow.Name;
            infosheet2nd.Cells[2, 2] = banksRow.Name;
            infosheet2nd.Cells[3, 2] = dateRow.MesurementDate.ToString("d");

            // Rows 4-9 hold the bank's reference and limit values, in sheet2Titles order.
            if (!banksRow.IsStandardImpedNull())
            {
                infosheet2nd.Cells[4, 2] = banksRow.StandardImped;
            }

            if (!banksRow.IsWarnningImpedPerNull())
            {
                infosheet2nd.Cells[5, 2] = banksRow.WarnningImpedPer;
            }

            if (!banksRow.IsOverImpedPerNull())
            {
                infosheet2nd.Cells[6, 2] = banksRow.OverImpedPer;
            }

            if (!banksRow.IsOverVoltageNull())
            {
                infosheet2nd.Cells[7, 2] = banksRow.OverVoltage;
            }

            if (!banksRow.IsUnderVoltageNull())
            {
                infosheet2nd.Cells[8, 2] = banksRow.UnderVoltage;
            }

            if (!banksRow.IsOverTempNull())
            {
                infosheet2nd.Cells[9, 2] = banksRow.OverTemp;
            }

            if (!banksRow.IsPlaceNull())
            {
                infosheet2nd.Cells[10, 2] = banksRow.Place;
            }

            if (!banksRow.IsMakerNull())
            {
                infosheet2nd.Cells[11, 2] = banksRow.Maker;
            }

            if (!banksRow.IsModelNull())
            {
                infosheet2nd.Cells[12, 2] = banksRow.Model;
            }


            if (!banksRow.IsQuantityNull())
            {
                infosheet2nd.Cells[13, 2] = banksRow.Quantity;
            }

            // OriginalImed goes in row 14, under the output R label.
            if (!banksRow.IsOriginalImedNull())
            {
                infosheet2nd.Cells[14, 2] = banksRow.OriginalImed;
            }

            if (!banksRow.IsMemosNull())
            {
                infosheet2nd.Cells[15,2] = banksRow.Memos;
            }

            workbook.SaveAs(FilePath, Excel.XlFileFormat.xlExcel8, null, null, null, null, Excel.XlSaveAsAccessMode.xlNoChange, null, null, null, null, null);

            // Closed without saving again, since SaveAs has already written the file.
            workbook.Close(false, null, null);
            }
            finally
            {
                // Alerts are turned off before Quit so no prompt holds up shutdown; then the COM
                // reference to the application is released.
                ExcelApp.DisplayAlerts = false;
                ExcelApp.Quit();
                if (System.Runtime.InteropServices.Marshal.IsComObject(ExcelApp)) System.Runtime.InteropServices.Marshal.ReleaseComObject(ExcelApp);
            }

        }

#endregion
    }
}
