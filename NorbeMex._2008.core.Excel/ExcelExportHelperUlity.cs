/*
 * Enumerations that name export types and map column letters A-J to Excel's 1-based column
 * indexes.
 */
namespace NorbeMex._2008.core.Excel
{
    public enum ExcelType
    {
        NONE = 0,
        RESISTANCE = 1,
        CONNECTION = 2,
    }

    public enum Excelcol
    {
        A = 1,
        B = 2,
        C = 3,
        D = 4,
        E = 5,
        F = 6,
        G = 7,
        H = 8,
        I = 9,
        J = 10,

    }

}
