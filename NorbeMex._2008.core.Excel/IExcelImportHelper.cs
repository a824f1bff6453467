using System;
using NorbeMex._2008.core.option;

namespace NorbeMex._2008.core.Excel
{
    /// <summary>
    /// Reads an exported workbook back: checks its sheets and titles, and gives the bank
    /// information and the data sheet's values.
    /// </summary>
    public interface IExcelImportHelper
    {
        /// <summary>
        /// Opens and checks the workbook; false with LastErrMsg set when it is not an export.
        /// </summary>
        bool OpenExcel(String filePath);
        String LastErrMsg { get; }
        ExcelType ExcelType { get; }
        String ExcelTypeString { get; }
        String SiteName { get; }
        String BankName { get; }
        String MeasuredDateString { get; }
        int MaxCellNo { get; }
        CommonOption.TEMPTYPE TempType { get; }
        /// <summary>
        /// The data sheet's used range, 1-based; row 1 holds the titles.
        /// </summary>
        object[,] DataObjects { get; }
    }
}
