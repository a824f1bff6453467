// Stand-in for Microsoft Excel automation (COM, Microsoft.Office.Interop.Excel), which cannot run
// here; workbooks are read and written through NPOI (HSSF, Excel 97-2003 .xls). This file: the
// Application and its Workbooks collection. No Excel process exists: Quit only drops the open
// workbooks (unsaved changes are lost, as when Excel quits with alerts off).
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace Microsoft.Office.Interop.Excel
{
    public interface Application
    {
        Workbooks Workbooks { get; }
        void Quit();
    }

    public class ApplicationClass : Application
    {
        private readonly ExcelWorkbooks _workbooks;

        public ApplicationClass()
        {
            _workbooks = new ExcelWorkbooks();
        }

        public virtual Workbooks Workbooks
        {
            get { return _workbooks; }
        }

        public virtual void Quit()
        {
            _workbooks.CloseAll();
        }
    }

    public interface Workbooks
    {
        Workbook Add(object Template);
        Workbook Open(string Filename);
    }

    internal sealed class ExcelWorkbooks : Workbooks
    {
        private readonly List<ExcelWorkbook> _open = new List<ExcelWorkbook>();
        private int _newCount;

        // xlWBATWorksheet (the only template used): a new book with the single sheet "Sheet1",
        // named "Book1", "Book2"... until it is saved.
        public Workbook Add(object Template)
        {
            HSSFWorkbook book = new HSSFWorkbook();
            book.CreateSheet("Sheet1");
            book.SetActiveSheet(0);
            ExcelWorkbook workbook = new ExcelWorkbook(this, book, "Book" + (++_newCount));
            _open.Add(workbook);
            return workbook;
        }

        public Workbook Open(string Filename)
        {
            string fullName = Path.GetFullPath(Filename);
            if (!File.Exists(fullName))
                throw new COMException("'" + fullName + "' could not be found. Check the spelling of the file name, and verify that the file location is correct.", unchecked((int)0x800A03EC));
            IWorkbook book;
            using (FileStream stream = new FileStream(fullName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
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
                catch (Exception e)
                {
                    throw new COMException("Excel cannot open the file '" + Path.GetFileName(fullName)
                        + "' because the file format or file extension is not valid. (" + e.Message + ")", unchecked((int)0x800A03EC));
                }
            }
            ExcelWorkbook workbook = new ExcelWorkbook(this, book, fullName);
            _open.Add(workbook);
            return workbook;
        }

        internal void Remove(ExcelWorkbook workbook)
        {
            _open.Remove(workbook);
        }

        internal void CloseAll()
        {
            foreach (ExcelWorkbook workbook in _open.ToArray())
                workbook.Close(false, null, null);
        }
    }
}
