// Stand-in for Microsoft Excel automation (COM, Microsoft.Office.Interop.Excel), which cannot run
// here; workbooks are read and written through NPOI (HSSF, Excel 97-2003 .xls). This file: the
// Application and its Workbooks collection. No Excel process exists and an opened workbook is read
// into memory, so Quit has nothing to end.
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace Microsoft.Office.Interop.Excel
{
    public interface Application
    {
        Workbooks Workbooks { get; }
        bool DisplayAlerts { get; set; }
        void Quit();
    }

    public class ApplicationClass : Application
    {
        private readonly ExcelWorkbooks _workbooks = new ExcelWorkbooks();

        public Workbooks Workbooks
        {
            get { return _workbooks; }
        }

        // No dialog is ever shown here, so the flag is only kept.
        public bool DisplayAlerts { get; set; }

        public void Quit()
        {
        }
    }

    public interface Workbooks
    {
        Workbook Add(object Template);
        Workbook Open(string Filename);
    }

    internal sealed class ExcelWorkbooks : Workbooks
    {
        // xlWBATWorksheet (the only template used): a new book with the single sheet "Sheet1".
        public Workbook Add(object Template)
        {
            HSSFWorkbook book = new HSSFWorkbook();
            book.CreateSheet("Sheet1");
            return new ExcelWorkbook(book, null);
        }

        public Workbook Open(string Filename)
        {
            IWorkbook book;
            using (FileStream stream = new FileStream(Filename, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                try
                {
                    book = new HSSFWorkbook(stream);
                }
                catch (NPOI.POIFS.FileSystem.OfficeXmlFileException)
                {
                    // An Excel 2007+ workbook (.xlsx), which Excel opens as well.
                    stream.Position = 0;
                    book = new NPOI.XSSF.UserModel.XSSFWorkbook(stream);
                }
            }
            return new ExcelWorkbook(book, Filename);
        }
    }
}
