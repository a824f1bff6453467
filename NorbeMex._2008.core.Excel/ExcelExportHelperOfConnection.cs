/*
 * Writes one measurement date's connection resistance readings into a new two-sheet Excel workbook
 * and saves it in the Excel 97-2003 format. The constructor builds the header labels from
 * resources. exportExcel reads the site and bank through the date row's parent rows. It fills one
 * data row per cell row on the first sheet and a label/value list on the second, then saves. Excel
 * is started on each call and quit in a finally block, so an exception from any step reaches the
 * caller only after Excel has been told to quit.
 */
using System;
using System.Text;
using Microsoft.Office.Interop.Excel;
using NorbeMex._2008.core.data;

namespace NorbeMex._2008.core.Excel
{
    public class ExcelExportHelperOfConnection:IExcelExportHelper
    {
        private string _tempSign;

        public string TempSign
        {
            get { return _tempSign; }
            set { _tempSign = value; }
        }
        /// <summary>
        /// Six header labels for row 1 of the data sheet; as a one-dimensional array it fills the
        /// one-row range A1:F1 left to right, in the same column order the loop writes.
        /// </summary>
        string[] sheet1Titles;

        /// <summary>
        /// Nine labels held as a 9×1 two-dimensional array, because assigning to the one-column
        /// range A1:A9 needs one array row per sheet row; the order must match rows 1-9 that
        /// exportExcel fills in column B.
        /// </summary>
        string[,] sheet2Titles;

        public ExcelExportHelperOfConnection()
        {
            sheet1Titles = new string[] {
                Properties.Resources.StringTitleDate,
                Properties.Resources.StringTitleSite,
                Properties.Resources.StringTitleBank,
                Properties.Resources.StringTitleConnection, 
                Properties.Resources.StringTitleConnectionResistance+Properties.Resources.StringSignConnection,
                Properties.Resources.StringTitleConnectionResistance + Properties.Resources.StringSignOhms
                };
            sheet2Titles = new string[,] { 
                {Properties.Resources.StringTitleSiteName},
                {Properties.Resources.StringTitleBankName},
                {Properties.Resources.StringTitleMeasurementDate},
                {Properties.Resources.StringTitleAvgConnection + Properties.Resources.StringSignConnection},
                {Properties.Resources.StringTitlePlace}, 
                {Properties.Resources.StringTitleMaker}, 
                {Properties.Resources.StringTitleModel}, 
                {Properties.Resources.StringTitleCapacity}, 
                {Properties.Resources.StringTitleMemo}
                };
        }

        /// <summary>
        /// dateRow must have a parent bank row that itself has a parent site row, since both are
        /// dereferenced without a null check.
        /// </summary>
        public void exportExcel(string FilePath, UnitDataSet.DatesRow dateRow)
        {
            Microsoft.Office.Interop.Excel.Application ExcelApp = new ApplicationClass();
            if (ExcelApp == null) return;
            try
            {
            Workbooks workbooks = ExcelApp.Workbooks;
            // The single-worksheet template gives a workbook with exactly one sheet, so sheets[1]
            // below is that sheet.
            _Workbook workbook = workbooks.Add(XlWBATemplate.xlWBATWorksheet);
            Sheets sheets = workbook.Worksheets;

            _Worksheet datasheet1st = (_Worksheet)sheets[1];

            // Adds the info sheet after the data sheet, so the data sheet stays first in tab
            // order.
            _Worksheet infosheet2nd = (_Worksheet)sheets.Add(Type.Missing, datasheet1st, Type.Missing, Type.Missing);

            // Returning here still ends the Excel process, because Quit runs in the finally block.
            if ((datasheet1st == null) || (infosheet2nd == null)) return;

            UnitDataSet.BanksRow banksRow = dateRow.BanksRow;
            UnitDataSet.SitesRow sitesRow = banksRow.SitesRow;

            datasheet1st.Activate();
            datasheet1st.Name = NorbeMex._2008.core.Excel.Properties.Resources.StringSheetConnections;
            Range range = datasheet1st.get_Range("A1", "F1");

            range.Value2 = sheet1Titles;
            // Row 1 holds the headers, so data starts at row 2 and moves down one row per cell
            // row; e.g. the third cell row lands in row 4.
            int cellsRow = 2;
            foreach (UnitDataSet.CellsRow cellRow in dateRow.GetCellsRows())
            {
                // The date is written as text in the current culture's short date pattern, not as
                // an Excel date value.
                datasheet1st.Cells[cellsRow, (int)Excelcol.A] = dateRow.MesurementDate.ToString("d");
                datasheet1st.Cells[cellsRow, (int)Excelcol.B] = sitesRow.Name;
                datasheet1st.Cells[cellsRow, (int)Excelcol.C] = banksRow.Name;
                // Labels the connection between a cell and the next one, e.g. CellNo 3 gives
                // "3-4".
                StringBuilder sb = new StringBuilder();
                sb.Append(cellRow.CellNo);
                sb.Append("-");
                sb.Append(cellRow.CellNo + 1);
                Range _connection = (Range)datasheet1st.Cells[cellsRow, (int)Excelcol.D];
                // Text format is set before the value is written, so Excel stores the label as
                // typed instead of parsing it as a date or number.
                _connection.NumberFormatLocal = "@";
                _connection.Value2 = sb.ToString();
                // A null reading leaves its cell empty rather than writing zero.
                if (!cellRow.IsResistanceNull())
                {
                    datasheet1st.Cells[cellsRow, (int)Excelcol.E] = cellRow.Resistance;
                }
                if (!cellRow.IsResistPerNull())
                {
                    datasheet1st.Cells[cellsRow, (int)Excelcol.F] = cellRow.ResistPer;
                }

                cellsRow++;

            }

            infosheet2nd.Activate();
            infosheet2nd.Name = NorbeMex._2008.core.Excel.Properties.Resources.StringSheetInfo;
            // Label column only; each value goes in column B of the same row.
            Range sheet2Range = infosheet2nd.get_Range("A1", "A9");

            sheet2Range.Value2 = sheet2Titles;


            infosheet2nd.Cells[1, (int)Excelcol.B] = sitesRow.Name;
            infosheet2nd.Cells[2, (int)Excelcol.B] = banksRow.Name;
            infosheet2nd.Cells[3, (int)Excelcol.B] = dateRow.MesurementDate.ToString("d");
            if (!dateRow.IsAvgResistanceNull())
            {
                infosheet2nd.Cells[4, (int)Excelcol.B] = dateRow.AvgResistance;
            }

            if (!banksRow.IsPlaceNull())
            {
                infosheet2nd.Cells[5, (int)Excelcol.B] = banksRow.Place;
            }

            if (!banksRow.IsMakerNull())
            {
                infosheet2nd.Cells[6, (int)Excelcol.B] = banksRow.Maker;
            }

            if (!banksRow.IsModelNull())
            {
                infosheet2nd.Cells[7, (int)Excelcol.B] = banksRow.Model;
            }


            if (!banksRow.IsQuantityNull())
            {
                infosheet2nd.Cells[8, (int)Excelcol.B] = banksRow.Quantity;
            }

            if (!banksRow.IsMemosNull())
            {
                infosheet2nd.Cells[9, (int)Excelcol.B] = banksRow.Memos;
            }

            workbook.SaveAs(FilePath, XlFileFormat.xlExcel8, null, null, null, null, XlSaveAsAccessMode.xlNoChange, null, null, null, null, null);

            // Closed without saving again, since SaveAs has already written the file.
            workbook.Close(false, null, null);
            }
            finally
            {
                // Alerts are turned off first so Quit is not held up by a prompt; the COM
                // reference to the application is then released.
                ExcelApp.DisplayAlerts = false;
                ExcelApp.Quit();
                if (System.Runtime.InteropServices.Marshal.IsComObject(ExcelApp)) System.Runtime.InteropServices.Marshal.ReleaseComObject(ExcelApp);
            }


            
        }

    }
}
