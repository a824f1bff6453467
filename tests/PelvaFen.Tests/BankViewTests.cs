/*
 * Drives the PelvaFen main window through UiDriver against a repository built by Repository,
 * checking how a resistance bank and a connection bank are shown, edited, charted, reported and
 * printed. Each test makes its own RepositoryFile folder and UiDriver and disposes both through
 * using, so no test sees another's file. ShowBank selects a bank, after which the tests read the
 * view's selected date and its cells. A dialog opened by a click is worked inside the callback
 * passed to Then, which returns a bool and returns false for a form it does not want. The values
 * it captures are asserted only after Click returns.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using NorbeMex._2008.core.constants;
using NorbeMex._2008.core.data;
using NorbeMex._2008.core.dataBase;
using NorbeMex._2008.core.option;
using Norbelio.Report;
using PelvaFen.Reports;
using PelvaFen.view;
using Xunit;

namespace PelvaFen.Tests
{
    public class BankViewTests
    {
        /// <summary>
        /// These are short names for the two data categories. Every Add call and every cell query
        /// in this file takes one of them.
        /// </summary>
        const DataCategory R = DataCategory.RESISTANCE;
        const DataCategory C = DataCategory.CONNECTION;

        /// <summary>
        /// A resistance bank (limits: warning 1.2, fail 1.5 ohm, 2.0..2.4 V, 40 degrees) measured on
        /// two dates, the latest with a failing cell, and a measured connection bank.
        /// </summary>
        static string Repository(RepositoryFile folder)
        {
            // Both categories share this one file, so a test can switch from the resistance bank
            // to the connection bank without opening another repository.
            MDBManager mdb = folder.Create("views.mdb");
            DataInfo site = Add.Site(mdb, R, "Site", Add.Project(mdb, R, "Group", 0).KeyID);
            DataInfo bank = Add.Bank(mdb, R, "Bank", site.KeyID);
            // Each inner array is one cell, volts then ohms, in cell-number order. This date, a
            // week back, keeps every cell at or under 1.1 ohm, below the 1.2 warning limit.
            Add.Cells(mdb, R, site.KeyID, Add.Date(mdb, R, DateTime.Today.AddDays(-7), bank.KeyID).KeyID, new[] { 2.2, 1.0 }, new[] { 2.2, 1.1 }, new[] { 2.2, 1.0 });
            // Today's date is the latest. Its 1.0 ohm cell is normal, 1.3 lies between the 1.2
            // warning and 1.5 fail limits, and 1.6 is over the fail limit. These give the states
            // 0, 1 and 2 asserted in the first test.
            Add.Cells(mdb, R, site.KeyID, Add.Date(mdb, R, DateTime.Today, bank.KeyID).KeyID, new[] { 2.2, 1.0 }, new[] { 2.2, 1.3 }, new[] { 2.2, 1.6 });
            DataInfo conSite = Add.Site(mdb, C, "Con site", Add.Project(mdb, C, "Con group", 0).KeyID);
            DataInfo conBank = Add.Bank(mdb, C, "Con bank", conSite.KeyID);
            // The connection cells carry 0.0 volts. The 1.7 ohm cell is the one the connection
            // view later reports as failing (state 2).
            Add.Cells(mdb, C, conSite.KeyID, Add.Date(mdb, C, DateTime.Today, conBank.KeyID).KeyID, new[] { 0.0, 1.0 }, new[] { 0.0, 1.7 });
            return folder.PathOf("views.mdb");
        }

        [Fact]
        public void ResistanceViewShowsLatestDateWithStatesAndConnectionViewReplacesIt()
        {
            using (var folder = new RepositoryFile())
            using (var ui = new UiDriver(Repository(folder))) {
                var view = ui.Field<ResistanceView>("resistanceView1");
                // ShowBank takes an index and the bank's name. As the later calls show, index 0 is
                // the resistance bank and index 1 the connection bank.
                ui.ShowBank(0, "Bank");
                Assert.True(view.Visible);
                // The rows are sorted by CellNo so that the expected arrays below line up with the
                // cells in the order Repository built them.
                UnitDataSet.CellsRow[] cells = view.SelectedDate.GetCellsRows().OrderBy(c => c.CellNo).ToArray();
                Assert.Equal(DateTime.Today, view.SelectedDate.MesurementDate);
                Assert.Equal(new[] { 0, 1, 2 }, cells.Select(c => c.ResistanceState));
                Assert.Equal(160, cells[2].ResistPer);
                // the shown date fails an alarm: the warning report is offered
                Assert.True(ui.Field<ToolStripMenuItem>("wanningReportWToolStripMenuItem").Available);
                var chart = UiDriver.Controls(view).OfType<AxChartfxLib.AxChartFX>().Single();
                // Point 2 of the chart holds the third cell's value, 1.6 ohm, which shows the
                // chart plots today's date and not the older one.
                Assert.Equal(1.6, chart.get_ValueEx(0, 2));

                // The item is taken before switching banks, so the same object can be checked
                // again once the connection bank is shown.
                ToolStripItem sg = ui.Field<ToolStrip>("toolStrip").Items["sgUploadButton"];
                Assert.True(sg.Available);
                ui.ShowBank(1, "Con bank");
                // Showing a connection bank hides the resistance view instead of drawing over it.
                Assert.False(view.Visible);
                Assert.False(sg.Available);   // the S.G. upload saves into the resistance view only
                var conView = ui.Field<ConnectionView>("connectionView1");
                Assert.True(conView.Visible);
                // The connection cells are judged on their own: 1.0 ohm is normal and 1.7 ohm
                // fails.
                Assert.Equal(new[] { 0, 2 }, conView.SelectedDate.GetCellsRows().OrderBy(c => c.CellNo).Select(c => c.ResistanceState));
                Assert.True(ui.Field<ToolStripMenuItem>("connectionReportCToolStripMenuItem").Available);
            }
        }

        [Fact]
        public void EditedTemperatureIsStoredAndFailsItsCellOverTheLimit()
        {
            using (var folder = new RepositoryFile())
            using (var ui = new UiDriver(Repository(folder))) {
                ui.ShowBank(0, "Bank");
                var view = ui.Field<ResistanceView>("resistanceView1");
                int edited = 0;
                // edit picks a grid row by its bound CellsRow, keeps that row's CellID in edited
                // for the asserts, writes the temperature into column 5 and clicks OK. It is armed
                // on an editTempButton click, so each call opens the edit form afresh.
                Action<Func<UnitDataSet.CellsRow, bool>, double> edit = (pick, temperature) => ui.Then(f => {
                    var grid = UiDriver.Controls(f).OfType<DataGridView>().Single();
                    DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().First(r => pick((UnitDataSet.CellsRow)((DataRowView)r.DataBoundItem).Row));
                    edited = ((UnitDataSet.CellsRow)((DataRowView)row.DataBoundItem).Row).CellID;
                    grid.CurrentCell = row.Cells[5];
                    row.Cells[5].Value = temperature;
                    // Setting a cell's Value in code does not end an edit, so WinForms never
                    // raises CellEndEdit. The handler is therefore invoked by reflection to run
                    // what the form does for an edited cell.
                    typeof(EditListForm).GetMethod("dataGridView1_CellEndEdit", BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(f, new object[] { grid, new DataGridViewCellEventArgs(5, row.Index) });
                    return UiDriver.Click(f, "OK");
                }).Click(UiDriver.Field<ToolStripItem>(view, "editTempButton"));
                // c => true takes the first row, and 45.04 is over the bank's 40 degree limit.
                edit(c => true, 45.04);

                // over the bank's 40 degrees the cell fails; the view shows it reloaded from the file
                UnitDataSet.CellsRow cell = view.SelectedDate.GetCellsRows().Single(c => c.CellID == edited);
                // The test expects 45.04 to come back as 45.0, so the view shows the stored value
                // and not the typed one.
                Assert.Equal(45.0, cell.Temperature);
                Assert.Equal(2, cell.TemperatureState);
                // Stored reads the file back, so this checks that the write reached the repository
                // and not only the view's dataset.
                MDBManager file = ui.Stored();
                int site = file.RepositoryDataSet.Sites.Single(s => s.Name == "Site").SiteID;
                // Cell rows live in a table for each site, so the site's ID is needed before the
                // row can be found by CellID.
                Assert.Equal(45.0, (double)file.getCellTable(R, site).Select("CellID=" + edited).Single()["Temperature"]);

                // a cell failing on its resistance: a temperature lowered under the limit is stored too
                edit(c => c.ResistanceState == 2, 45.0);
                edit(c => c.ResistanceState == 2, 30.0);
                Assert.Equal(30.0, (double)ui.Stored().getCellTable(R, site).Select("CellID=" + edited).Single()["Temperature"]);
            }
        }

        [Fact]
        public void HistoryChartsEveryDateOfTheChosenPeriod()
        {
            using (var folder = new RepositoryFile())
            using (var ui = new UiDriver(Repository(folder))) {
                ui.ShowBank(0, "Bank");
                // These are set inside the callback, because the history form is worked and closed
                // there. They are asserted after Click returns.
                int dates = 0, resistanceSeries = 0, latestSeries = 0;
                ui.Then(f => {
                    var history = (BankHistoryChart)f;
                    dates = history.UnitDataSet.Dates.Count;
                    var chart = UiDriver.Controls(history).OfType<System.Windows.Forms.DataVisualization.Charting.Chart>().Single();
                    // Only the series in the first chart area, the resistance area, are counted.
                    // Series in any other area are left out.
                    Func<int> series = () => chart.Series.Count(s => s.ChartArea == chart.ChartAreas[0].Name);
                    resistanceSeries = series();
                    // "latest 1" narrows the period to the newest date
                    Control Named(string name) => UiDriver.Controls(f).Single(c => c.Name == name);
                    ((ComboBox)Named("autoPeriodComboBox")).SelectedIndex = 0;
                    ((Button)Named("searchButton")).PerformClick();
                    // After the search only the newest date lies in the period, so one series is
                    // left.
                    latestSeries = series();
                    f.Close();
                    return true;
                }).Click(ui.Field<ToolStripButton>("HistoryButton"));
                // Repository added two dates for Bank, a week apart.
                Assert.Equal(2, dates);
                // one column series per date in the resistance area
                Assert.Equal(2, resistanceSeries);
                Assert.Equal(1, latestSeries);
            }
        }

        [Fact]
        public void ConnectionBankHistoryListsItsDatesAndResistances()
        {
            using (var folder = new RepositoryFile())
            using (var ui = new UiDriver(Repository(folder))) {
                ui.ShowBank(1, "Con bank");
                int dates = 0;
                double[] resistances = null;
                ui.Then(f => {
                    var history = (BankHistoryChart)f;
                    dates = history.UnitDataSet.Dates.Count;
                    var chart = UiDriver.Controls(history).OfType<System.Windows.Forms.DataVisualization.Charting.Chart>().Single();
                    // The resistance area holds a single series with one point per cell, and the
                    // points are read in order.
                    resistances = chart.Series.Single(s => s.ChartArea == chart.ChartAreas[0].Name).Points.Select(p => UiDriver.Field<double>(p, "YValue")).ToArray();
                    f.Close();
                    return true;
                }).Click(ui.Field<ToolStripButton>("HistoryButton"));
                Assert.Equal(1, dates);
                // The connection bank has one date with two cells, so the points are its two
                // resistances in cell order.
                Assert.Equal(new[] { 1.0, 1.7 }, resistances);
            }
        }

        [Fact]
        public void ReportSetCShowsTheWarningReportOfFailingCellsFromTheMainWindowAndKeepsItsMemo()
        {
            using (var folder = new RepositoryFile())
            using (var ui = new UiDriver(Repository(folder), profile => profile.ReportType = CommonOption.REPORT_TYPE.USE_REPORT_SET_C)) {
                ui.ShowBank(0, "Bank");
                int pages = 0;
                ui.Then(f => {
                    // Any form other than the report viewer is refused with false.
                    if (!(f is ReportForm)) return false;
                    var shown = UiDriver.Field<Report>(f, "_report");
                    // Messages are pumped until the viewer has laid out at least one page, so
                    // PageCount is read only after pagination.
                    UiDriver.Pump(() => shown.PageCount > 0);
                    pages = shown.PageCount;
                    UiDriver.Controls(f).OfType<TextBox>().Single().Text = "replace cell 3";
                    UiDriver.Click(f, "Apply memo");
                    f.Close();
                    return true;
                }).Click(ui.Field<ToolStripMenuItem>("wanningReportWToolStripMenuItem"));
                // the main window builds the report and takes the memo back from the viewer
                var report = ui.Field<Report>("_report");
                Assert.IsType<ResistanceWarnReport>(report);
                Assert.True(pages >= 1);
                Assert.Equal("replace cell 3", report.Memo);
                // the warning report lists only the failing cells
                Assert.Equal(new[] { 2, 3 }, UiDriver.Field<UnitDataSet.CellsRow[]>(report, "_cells").Select(c => c.CellNo));
            }
        }

        [Fact]
        public void ReportsCountPagesKeepTheMemoAndPrint()
        {
            using (var folder = new RepositoryFile())
            using (var ui = new UiDriver(Repository(folder))) {
                ui.ShowBank(0, "Bank");
                // the default printer is the cups-pdf printer, writing into ~/PDF
                string pdfs = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "PDF");
                // The time is set one second back so that a PDF stamped in the same second as the
                // print still counts as newer.
                DateTime before = DateTime.Now.AddSeconds(-1);
                Report shown = null;
                ui.Then(f => {
                    var form = f as ReportForm;
                    if (form == null) return false;
                    shown = UiDriver.Field<Report>(form, "_report");
                    UiDriver.Pump(() => shown.PageCount > 0);
                    UiDriver.Controls(f).OfType<TextBox>().Single().Text = "checked by Kim";
                    UiDriver.Click(f, "Apply memo");
                    // Print is found by its text in the viewer's only ToolStrip and clicked there,
                    // which sends the pages to the default printer.
                    UiDriver.Controls(f).OfType<ToolStrip>().Single().Items.Cast<ToolStripItem>().Single(i => i.Text == "Print").PerformClick();
                    f.Close();
                    return true;
                }).Click(ui.Field<ToolStripButton>("ReportButton"));
                Assert.IsType<ResistanceWithSGReport>(shown);
                Assert.True(shown.PageCount >= 1);
                Assert.Equal("checked by Kim", shown.Memo);
                // This joins every PDF newer than before, read as ASCII so the PDF keywords can be
                // searched. It gives an empty string while the folder is missing.
                Func<string> printed = () => !Directory.Exists(pdfs) ? "" : string.Concat(Directory.GetFiles(pdfs, "*.pdf")
                    .Where(p => File.GetLastWriteTime(p) > before).Select(p => File.ReadAllText(p, System.Text.Encoding.ASCII)));
                // A PDF ends with %%EOF, so waiting for that marker waits until the printer has
                // finished writing the file.
                UiDriver.Pump(() => printed().Contains("%%EOF"));
                // /Count in the PDF page tree holds the total number of pages, which must match
                // the report's own count.
                Assert.Contains("/Count " + shown.PageCount, printed());

                ui.ShowBank(1, "Con bank");
                // The connection report is built straight from the view, with no viewer, and using
                // disposes it.
                using (Report connection = ui.Field<ConnectionView>("connectionView1").GetReport(REPORT_TYPE.NOMARL)) {
                    // PreviewPrintController renders the pages in memory instead of sending them
                    // to a printer, so Print only paginates and draws the report.
                    var document = new System.Drawing.Printing.PrintDocument { PrintController = new System.Drawing.Printing.PreviewPrintController() };
                    connection.BindDocument(document);
                    document.Print();
                    Assert.True(connection.PageCount >= 1);
                    Assert.True(connection.ChartImageInfo.Resistance2D.HasData);
                }
            }
        }
    }
}
