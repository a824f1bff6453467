/*
 * Contract for helpers that export one measurement date's data to an Excel file at a given path.
 */
using System;
using NorbeMex._2008.core.data;

namespace NorbeMex._2008.core.Excel
{
    public interface IExcelExportHelper
    {
        String TempSign { get; set; }
        void exportExcel(String FilePath,
                            UnitDataSet.DatesRow dateRow);
    }
}
