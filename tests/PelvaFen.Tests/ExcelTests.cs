/*
 * Exports a bank's shown date to an .xls file through the main form's Excel button, reads the file
 * back with NPOI, then imports it into another bank and reads the stored cells. Repository builds
 * the data both tests share: a resistance bank with three cells, an empty bank beside it, and a
 * connection bank. Export selects a bank in a tree, queues the save-file answer and the completion
 * message, and clicks the button. Read opens a saved workbook so its sheets can be checked, or
 * edited and written back.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NorbeMex._2008.core.constants;
using NorbeMex._2008.core.dataBase;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Xunit;

namespace PelvaFen.Tests
{
    public class ExcelTests
    {
        const DataCategory R = DataCategory.RESISTANCE;

        /// <summary> A bank measured on one date (normal, warning and failing cells) and an empty bank beside it. </summary>
        static string Repository(RepositoryFile folder)
        {
            MDBManager mdb = folder.Create("excel.mdb");
            DataInfo site = Add.Site(mdb, R, "Site", Add.Project(mdb, R, "Group", 0).KeyID);
            DataInfo bank = Add.Bank(mdb, R, "Bank", site.KeyID);
            Add.Bank(mdb, R, "Empty bank", site.KeyID);
            // Three cells on one date, each given as voltage then resistance: 2.2/1.0, 2.25/1.3
            // and 2.1/1.6.
            Add.Cells(mdb, R, site.KeyID, Add.Date(mdb, R, new DateTime(2026, 11, 2), bank.KeyID).KeyID, new[] { 2.2, 1.0 }, new[] { 2.25, 1.3 }, new[] { 2.1, 1.6 });
            const DataCategory C = DataCategory.CONNECTION;
            DataInfo conSite = Add.Site(mdb, C, "Con site", Add.Project(mdb, C, "Con group", 0).KeyID);
            DataInfo conBank = Add.Bank(mdb, C, "Con bank", conSite.KeyID);
            // Two connection readings on their own date, with resistances 1.0 and 1.7.
            Add.Cells(mdb, C, conSite.KeyID, Add.Date(mdb, C, new DateTime(2026, 11, 3), conBank.KeyID).KeyID, new[] { 0.0, 1.0 }, new[] { 0.0, 1.7 });
            return folder.PathOf("excel.mdb");
        }

        /// <summary> Shows the bank and exports its shown date through the Excel button. </summary>
        static string Export(UiDriver ui, RepositoryFile folder, List<string> messages, int tree = 0, string bank = "Bank")
        {
            ui.ShowBank(tree, bank);
            // The file is named after the bank, so each exported bank gets its own file.
            string path = Path.Combine(folder.Folder, bank + ".xls");
            // Queues the save dialog's answer, then the completion message (its text goes into
            // messages), before clicking the button.
            ui.ThenFile(path, "Save").Then(UiDriver.Message(messages, "OK")).Click(ui.Field<ToolStripButton>("ExcelExportButton"));
            return path;
        }

        static IWorkbook Read(string path)
        {
            // HSSFWorkbook reads the binary .xls format the export writes.
            using (var file = File.OpenRead(path)) return new HSSFWorkbook(file);
        }

        [Fact]
        public void ExportedFileHoldsTheShownDateCellByCell()
        {
            using (var folder = new RepositoryFile())
            using (var ui = new UiDriver(Repository(folder))) {
                var messages = new List<string>();
                IWorkbook book = Read(Export(ui, folder, messages));
                Assert.Equal(new[] { "Completed." }, messages);
                Assert.Equal(new[] { "Data", "Info" }, new[] { book.GetSheetAt(0).SheetName, book.GetSheetAt(1).SheetName });

                ISheet data = book.GetSheetAt(0);
                // SG is on in this profile: its three columns come before the status
                Assert.Equal(new[] { "Date", "Site", "Bank", "Cell", "Voltage(V)", "Resistance(mΩ)", "Ohms(%)", "Temp(°C)", "S.G.", "S.G.Temp.", "Unit", "Status" },
                    data.GetRow(0).Cells.Select(c => c.StringCellValue));
                // Header row 0 plus one row per cell, so the last zero-based row index is 3.
                Assert.Equal(3, data.LastRowNum);
                IRow failing = data.GetRow(3);
                Assert.Equal(new DateTime(2026, 11, 2), failing.GetCell(0).DateCellValue);
                Assert.Equal(new[] { "Site", "Bank" }, new[] { failing.GetCell(1).StringCellValue, failing.GetCell(2).StringCellValue });
                // Columns 3 to 7 of the third cell: cell number, voltage, resistance, percent of
                // the 1.0 standard (1.6 / 1.0 = 160) and temperature.
                Assert.Equal(new[] { 3, 2.1, 1.6, 160, 25 }, Enumerable.Range(3, 5).Select(i => failing.GetCell(i).NumericCellValue));
                // Against the 1.0 standard the cells stand at 100, 130 and 160 percent: below the
                // 120 warning, past it, and past the 150 fail.
                Assert.Equal(new[] { "Normal", "Warning", "Fail" }, Enumerable.Range(1, 3).Select(r => data.GetRow(r).GetCell(11).StringCellValue));

                ISheet info = book.GetSheetAt(1);
                Assert.Equal(new object[] { "Site", "Bank" }, new object[] { info.GetRow(0).GetCell(1).StringCellValue, info.GetRow(1).GetCell(1).StringCellValue });
                // standard resistance, warning and fail percentages
                Assert.Equal(new[] { 1.0, 120, 150 }, Enumerable.Range(3, 3).Select(r => info.GetRow(r).GetCell(1).NumericCellValue));

                // a connection bank: one row per connection, named by the cells it joins
                book = Read(Export(ui, folder, messages, 1, "Con bank"));
                Assert.Equal(new[] { "Connections", "Info" }, new[] { book.GetSheetAt(0).SheetName, book.GetSheetAt(1).SheetName });
                IRow second = book.GetSheetAt(0).GetRow(2);
                Assert.Equal(new DateTime(2026, 11, 3), second.GetCell(0).DateCellValue);
                // The second connection row is named by the cells 2 and 3 it joins and carries the
                // 1.7 reading.
                Assert.Equal("2-3", second.GetCell(3).StringCellValue);
                Assert.Equal(new[] { 1.7, 170 }, new[] { second.GetCell(4).NumericCellValue, second.GetCell(5).NumericCellValue });
            }
        }

        [Fact]
        public void ExportedFileIsImportedIntoAnotherBankAndASheetWithAWrongTitleIsRefused()
        {
            using (var folder = new RepositoryFile())
            using (var ui = new UiDriver(Repository(folder), profile => profile.IsSupportExcelImport = true)) {
                var messages = new List<string>();
                string exported = Export(ui, folder, messages);
                var import = ui.Field<ToolStripButton>("ExcelImportButton");

                // a data sheet whose cell title is not "Cell"
                IWorkbook book = Read(exported);
                // Any cell column title other than Cell makes the sheet fail the import check.
                book.GetSheetAt(0).GetRow(0).GetCell(3).SetCellValue("Jar");
                string wrong = Path.Combine(folder.Folder, "wrong.xls");
                using (var output = File.Create(wrong)) book.Write(output);
                // The refusal arrives as a message naming the Data worksheet.
                ui.ThenFile(wrong, "Open").Then(UiDriver.Message(messages, "OK")).Click(import);
                Assert.StartsWith("Worksheet 'Data'", messages.Last());

                // the view shows the bank imported into, which has no date yet
                ui.ShowBank(0, "Empty bank");
                var view = ui.Field<PelvaFen.view.ResistanceView>("resistanceView1");
                Assert.Null(view.SelectedDate);
                // The import asks for a target bank, and the visible tree's Empty bank node is
                // picked before OK.
                ui.ThenFile(exported, "Open").Then(f => {
                    var tree = UiDriver.Controls(f).OfType<TreeView>().First(t => t.Visible);
                    tree.SelectedNode = UiDriver.Nodes(tree.Nodes).Single(n => n.Text.StartsWith("Empty bank"));
                    return UiDriver.Click(f, "OK");
                }).Click(import);

                MDBManager file = ui.Stored();
                var bank = file.RepositoryDataSet.Banks.Single(b => b.Name == "Empty bank");
                // Cells from every date of the bank, in cell-number order, so the values line up
                // with the three exported cells.
                var cells = bank.GetDatesRows().SelectMany(d => file.getCellTable(R, bank.SiteID).Select("DateID=" + d.DateID))
                    .OrderBy(c => Convert.ToInt32(c["CellName"])).ToArray();
                Assert.Equal(new[] { 2.2, 2.25, 2.1 }, cells.Select(c => (double)c["Voltage"]));
                Assert.Equal(new[] { 1.0, 1.3, 1.6 }, cells.Select(c => (double)c["InternalResist"]));
                // The imported date keeps the measurement date from the file.
                Assert.All(bank.GetDatesRows(), d => Assert.Equal(new DateTime(2026, 11, 2), d.MeasureDate));
                // the view is loaded again
                Assert.Equal(new DateTime(2026, 11, 2), view.SelectedDate.MesurementDate);
            }
        }
    }
}
