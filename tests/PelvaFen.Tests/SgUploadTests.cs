using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using GalveRel.OBEX;
using Mjj.Wizard;
using Mono.Data.Sqlite;
using NorbeMex._2008.core.constants;
using NorbeMex._2008.core.dataBase;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Pelbenix.Sgultra;
using PelvaFen.view;
using Xunit;

namespace PelvaFen.Tests
{
    /// <summary>
    /// SG upload: the resistance view's SG tool button opens the density upload wizard on
    /// an SGUltraBinder; the readings chosen are written into the shown date's cells.
    /// </summary>
    public class SgUploadTests
    {
        const DataCategory R = DataCategory.RESISTANCE;
        /// <summary>
        /// Set by Start and read by StoredCells, so Start must run first. xUnit makes a new
        /// instance for each test, so these values never carry over from one test to another.
        /// </summary>
        int _siteID, _dateID;
        string _transferLog;

        /// <summary> The program on a repository with one measured 3-cell bank, the bank shown. </summary>
        UiDriver Start(RepositoryFile folder)
        {
            MDBManager mdb = folder.Create("sg.mdb");
            DataInfo site = Add.Site(mdb, R, "Site A", Add.Project(mdb, R, "Group A", 0).KeyID);
            DataInfo bank = Add.Bank(mdb, R, "Bank A", site.KeyID);
            _siteID = site.KeyID;
            _dateID = Add.Date(mdb, R, DateTime.Today, bank.KeyID).KeyID;
            // Three cells named "1" to "3", all at 2.2 V, with resistances 1.0, 1.1 and 1.2.
            Add.Cells(mdb, R, _siteID, _dateID, new[] { 2.2, 1.0 }, new[] { 2.2, 1.1 }, new[] { 2.2, 1.2 });
            var ui = new UiDriver(folder.PathOf("sg.mdb"));
            ui.ShowBank(0, "Bank A");
            return ui;
        }

        static ToolStripItem SgButton(UiDriver ui)
        {
            return ui.Field<ToolStrip>("toolStrip").Items["sgUploadButton"];
        }

        /// <summary> The shown date's cells in the .mdb: name → (SgValue, SgUnit, SgtValue, SgtUnit). </summary>
        Dictionary<string, object[]> StoredCells()
        {
            var cells = new Dictionary<string, object[]>();
            // Opens a separate SQLite connection and reads the cell table for this site, limited
            // to this date, so it sees what was saved to disk rather than what is held in memory.
            // Cells are keyed by CellName, and a duplicate name would throw in Add.
            string mdb = Path.Combine(Application.StartupPath, "data", "Repository2008.mdb");
            using (var db = new SqliteConnection("Data Source=" + mdb))
            using (var cmd = new SqliteCommand("SELECT CellName, SgValue, SgUnit, SgtValue, SgtUnit FROM Cells_S" + _siteID + " WHERE DateID = " + _dateID, db)) {
                db.Open();
                using (var r = cmd.ExecuteReader())
                    while (r.Read()) cells.Add(r.GetString(0), new[] { r[1], r[2], r[3], r[4] });
            }
            return cells;
        }

        static void AssertCell(Dictionary<string, object[]> cells, string name, double sg, string unit, double temp, string tempUnit)
        {
            // The expected values are boxed as double and string, so a DBNull in the stored row
            // fails the comparison.
            Assert.Equal(new object[] { sg, unit, temp, tempUnit }, cells[name]);
        }

        static T Find<T>(Form f, string name) where T : Control
        {
            return UiDriver.Controls(f).OfType<T>().First(c => c.Name == name);
        }

        /// <summary> An answer for the wizard while it shows that page (it gives up, closing the dialog, after 90 s). </summary>
        static Func<Form, bool> On(string page, Func<Form, bool> act)
        {
            // The 90 s limit counts from when the answer is queued, not from when its page
            // appears. After that, any form it is given is cancelled.
            DateTime end = DateTime.Now.AddSeconds(90);
            return f => {
                if (DateTime.Now > end) { f.DialogResult = DialogResult.Cancel; return true; }
                MjjWizard wizard = UiDriver.Controls(f).OfType<MjjWizard>().FirstOrDefault();
                // The answer does nothing and returns false while the wizard shows another page,
                // or when act declines.
                return wizard != null && wizard.CurrentPage != null && wizard.CurrentPage.Name == page && act(f);
            };
        }

        static bool Press(Form f, string button)
        {
            Button b = Find<Button>(f, button);
            // A disabled button is not pressed, and the answer reports that it did nothing.
            if (!b.Enabled) return false;
            b.PerformClick();
            return true;
        }

        static bool Next(Form f) { return Press(f, "btnNext"); }

        /// <summary> Picks the port, then from the transfer page goes on to the ID page once the transfer is done. </summary>
        UiDriver Transfer(UiDriver ui, string radio, string port)
        {
            // On the transfer page, the log is saved every time the answer is asked. It moves on
            // only once the log contains "Serial transfer complete" and Next can be pressed.
            return ui.Then(On("wizpgInfo1", f => { Find<RadioButton>(f, radio).Checked = true; return Next(f); }))
                     .Then(On("wizpgSerialport", f => { Find<ListBox>(f, "lboxComPorts").SelectedItem = port; return Next(f); }))
                     .Then(On("wizpgSrRecvSgUltra", f => {
                         _transferLog = Find<RichTextBox>(f, "rcTxBoxRecvSerial").Text;
                         return _transferLog.Contains("Serial transfer complete") && Next(f);
                     }));
        }

        /// <summary> ID page: the first ID, jars from 1 (or the given changes), then save and finish. </summary>
        static void SaveAndFinish(UiDriver ui, Action<Form> choose = null)
        {
            // Only this call clicks the SG button, so any answers for the earlier pages (Transfer,
            // or a custom chain) must be queued before it.
            ui.Then(On("wizpgSelectSGID", f => { if (choose != null) choose(f); return Next(f); }))
              .Then(On("wizpgSaveSGDatas", Next))
              .Click(SgButton(ui));
        }

        [Fact]
        public void SgUltraReadingsGoIntoTheShownDateThenTheReadingsReadAreReusedAndADeadPortIsReported()
        {
            using (var folder = new RepositoryFile())
            using (var device = new DeviceTests.StandIn(null, "sgultra.py", "--delay", "0.2"))
            using (var ui = Start(folder)) {
                Transfer(ui, "rbtnInfo1TransSgultra", device.Port);
                SaveAndFinish(ui);
                Assert.DoesNotContain("Error", _transferLog);
                var cells = StoredCells();
                // Six readings arrive for three stored cells, so jars 4 to 6 are added as new
                // cells.
                Assert.Equal(6, cells.Count);   // ID A: readings 1-6 into jars 1-6, three of them new
                AssertCell(cells, "1", 1.2153, "SG(25/25)", 24.8, "°C");
                AssertCell(cells, "6", 1.2150, "SG(25/25)", 25.1, "°C");
                var view = ui.Field<ResistanceView>("resistanceView1");
                // The view's data set gets the same value as the file.
                Assert.Equal(1.2148, view.SelectedDate.GetCellsRows().Single(c => c.CellNo == 2).SgValue);

                // second run: the device is gone when the transfer starts → reported on the page; Back
                // restores the readings read before, and ID B goes into jars 2-5
                string log = null;
                bool offered = false;
                // Records whether the wizard offers the earlier readings first, then picks a fresh
                // transfer anyway.
                ui.Then(On("wizpgInfo1", f => {
                      offered = Find<RadioButton>(f, "rbtnInfo1ExsistData").Checked;
                      Find<RadioButton>(f, "rbtnInfo1TransSgultra").Checked = true;
                      return Next(f);
                  }))
                  .Then(On("wizpgSerialport", f => { device.Dispose(); Find<ListBox>(f, "lboxComPorts").SelectedItem = device.Port; return Next(f); }))
                  .Then(On("wizpgSrRecvSgUltra", f => {
                      log = Find<RichTextBox>(f, "rcTxBoxRecvSerial").Text;
                      // The answer only goes Back once the error is logged and Next is disabled.
                      return log.Contains("Error: Cannot open") && !Find<Button>(f, "btnNext").Enabled && Press(f, "btnBack");
                  }))
                  .Then(On("wizpgSerialport", f => Press(f, "btnBack")))
                  .Then(On("wizpgInfo1", f => { Find<RadioButton>(f, "rbtnInfo1ExsistData").Checked = true; return Next(f); }));
                SaveAndFinish(ui, f => {
                    // The list items are compared by value, so the char 'B' selects ID B. Starting
                    // at jar 2, its four readings fill jars 2 to 5.
                    Find<ListBox>(f, "lbxSGIDs").SelectedItem = 'B';
                    Find<NumericUpDown>(f, "numericUpDown1").Value = 2;
                });
                Assert.True(offered);   // the readings read before are offered first
                Assert.Contains("Error: Cannot open " + device.Port, log);
                cells = StoredCells();
                // Jars 1 and 6 keep the first run's readings, while jars 2 to 5 now hold ID B's.
                AssertCell(cells, "1", 1.2153, "SG(25/25)", 24.8, "°C");
                AssertCell(cells, "2", 1.2210, "SG(25/25)", 25.6, "°C");
                AssertCell(cells, "5", 1.2215, "SG(25/25)", 25.8, "°C");
                AssertCell(cells, "6", 1.2150, "SG(25/25)", 25.1, "°C");
                // The upload changes only the SG columns; the voltage of 2.2 is kept.
                Assert.Equal(2.2, view.SelectedDate.GetCellsRows().Single(c => c.CellNo == 2).Voltage);
                Assert.Equal(1.2210, view.SelectedDate.GetCellsRows().Single(c => c.CellNo == 2).SgValue);
                // the S.G. chart's axis reaches above the highest reading
                UiDriver.Field<ToolStripComboBox>(view, "chartTypeComboBox").SelectedItem = ChartView.CHART_TYPE.SgValue;
                UiDriver.Pump(() => true);
                // The chart's axis types sit in the program's assembly, so they are looked up
                // there and the Y axis's Max is read by reflection.
                object chart = UiDriver.Controls(view).OfType<AxChartfxLib.AxChartFX>().Single();
                Assembly program = typeof(ChartView).Assembly;   // the chart's interop types are the program's own
                object axis = program.GetType("ChartfxLib.ICfxAxisEnum").GetProperty("Item").GetValue(
                    chart.GetType().GetProperty("Axis").GetValue(chart), new[] { Enum.Parse(program.GetType("ChartfxLib.CfxAxisIndex"), "AXIS_Y") });
                double top = (double)program.GetType("ChartfxLib.ICfxAxis").GetProperty("Max").GetValue(axis);
                // The Y axis must reach above the highest reading, 1.2215, without going past
                // 1.25.
                Assert.InRange(top, 1.2215, 1.25);
            }
        }

        [Fact]
        public void SgUltraMaxReadingsComeOverIrdaObex()
        {
            using (var folder = new RepositoryFile())
            using (var device = new DeviceTests.StandIn(null, "sgultramax.py"))
            using (var ui = Start(folder)) {
                Transfer(ui, "rbtnInfo1TransSgultraMax", device.Port);
                SaveAndFinish(ui);
                Assert.DoesNotContain("Error", _transferLog);
                var cells = StoredCells();
                // All five readings of ID K fill jars 1 to 5, with the unit "SG 20/4".
                Assert.Equal(5, cells.Count);   // ID K: readings 101-105
                AssertCell(cells, "1", 1.2402, "SG 20/4", 21.3, "°C");
                AssertCell(cells, "5", 1.2405, "SG 20/4", 21.5, "°C");
            }
        }

        [Fact]
        public void ExcelSheetReadingsAreUploaded()
        {
            using (var folder = new RepositoryFile())
            using (var ui = Start(folder)) {
                // The columns are ID, No, SG, unit, temperature, unit, two empty cells, the date
                // text in column 8 and the time in column 9. Column 9 holds a fraction of a day,
                // so 0.5 is 12:00.
                string xls = Workbook(folder, "SG-ULTRA",
                    new object[] { "ID", "No", "SG", "Unit", "Temp", "Unit" },
                    new object[] { "X", 1, 1.205, "SG(60/60)", 77.0, "°F", null, null, Day(2024, 3, 5), 0.5 },
                    new object[] { "X", 2, 1.207, "SG(60/60)", 78.5, "°F", null, null, Day(2024, 3, 5), 0.5 });
                ui.Then(On("wizpgInfo1", f => { Find<RadioButton>(f, "rbtnInfo1Excel").Checked = true; return Next(f); }))
                  .Then(On("wizpgParseExcelSgUltra", f => { f.BeginInvoke((Action)(() => Find<Button>(f, "btnOpenExcelFile").PerformClick())); return true; }))
                  .ThenFile(xls, "Open")
                  .Then(On("wizpgParseExcelSgUltra", Next));
                SaveAndFinish(ui);
                var cells = StoredCells();
                AssertCell(cells, "1", 1.205, "SG(60/60)", 77.0, "°F");
                AssertCell(cells, "2", 1.207, "SG(60/60)", 78.5, "°F");
                // Cell 3 has no row in the sheet, so its SG value stays DBNull.
                Assert.Equal(DBNull.Value, cells["3"][0]);   // a cell with no reading keeps none
            }
        }

        [Fact]
        public void ReadingsAreParsedFromDeviceRecordsMaxCsvAndExcelRows()
        {
            // SG-Ultra record: 76 bytes STX … EOT; the temperature letter gets the degree sign
            string text = "B;0012;  2024/03/05 09:30;1.21530;SG(60/60) ; 77.0;F" + new string(' ', 20) + "\r\n";
            // The record is STX (2), the text and then EOT (4). Index 75 is its last byte, which
            // is overwritten with 3 below.
            byte[] record = new[] { (byte)2 }.Concat(Encoding.ASCII.GetBytes(text)).Concat(new[] { (byte)4 }).ToArray();
            MethodInfo desirialize = typeof(SGData).GetMethod("Desirialize", BindingFlags.NonPublic | BindingFlags.Instance);
            var data = new SGData();
            desirialize.Invoke(data, new object[] { new MemoryStream(record) });
            // "0012" parses as 12 and "1.21530" as 1.2153. The unit keeps its trailing space, and
            // the letter "F" becomes "°F".
            Assert.Equal(Fields('B', 12, 1.2153, "SG(60/60) ", 77.0, "°F", new DateTime(2024, 3, 5, 9, 30, 0)), Fields(data));
            record[75] = 3;   // no EOT
            // A method invoked by reflection wraps what it throws in TargetInvocationException, so
            // the parser's own exception is found as the inner one.
            var bad = Assert.Throws<TargetInvocationException>(() => desirialize.Invoke(new SGData(), new object[] { new MemoryStream(record) }));
            Assert.IsType<InvaildSGDataException>(bad.InnerException);

            // SG-Ultra Max CSV over OBEX: No, dd.MM.yy, HH:mm, …, SG, unit, …, temperature, unit, ID
            var binder = new SGUltraBinder();
            var errors = new List<Exception>();
            binder.Error += (s, e) => errors.Add(e.Exception);
            // Row 7 has ID Q and its temperature is in F. Row 8 has an empty ID. Row x has a
            // number field that is not a number.
            byte[] csv = Encoding.ASCII.GetBytes(
                "7,05.03.24,09:30,\"SG\",1.2153,\"SG 20/4\",,,,,77.0,\"F\",\"Q\"\r\n" +
                "8,05.03.24,09:31,\"SG\",1.2160,\"SG 20/4\",,,,,25.0,\"C\",\"\"\r\n" +
                "x,05.03.24,09:32,\"SG\",1.2,\"SG 20/4\",,,,,25.0,\"C\",\"Q\"\r\n");
            var obj = new ObexObject("sg.csv", csv.Length);
            obj.append(csv);
            // The callback is called directly with a whole OBEX object, so no transfer takes
            // place.
            binder.objectReceivedCallback(obj);
            Assert.Equal(Fields('Q', 7, 1.2153, "SG 20/4", 77.0, "°F", new DateTime(2024, 3, 5, 9, 30, 0)), Fields(binder.SGDataMap['Q'].Single()));
            // The row with no ID is grouped under '_', and its "C" becomes "°C".
            Assert.Equal("°C", binder.SGDataMap['_'].Single().TempUnit);   // no ID: grouped under '_'
            // Only the row with a bad number raises Error, and it is left out of the map.
            Assert.Single(errors);   // the row with a bad number only

            // Excel: sheet "SG-ULTRA" only; a title row and rows without ID or No are skipped
            using (var folder = new RepositoryFile()) {
                binder = new SGUltraBinder();
                // The title row and the row with no ID are skipped. Row 5 has only an ID and a
                // number, but it is kept.
                binder.ReadExcel(Workbook(folder, "SG-ULTRA",
                    new object[] { "ID", "No", "SG", "Unit", "Temp", "Unit" },
                    new object[] { "Z", 3, 1.21, "SG(25/25)", 25.5, "°C", null, null, Day(2024, 3, 5), 0.4 },
                    new object[] { null, 4, 1.22 },
                    new object[] { "Z", 5 }));
                var z = binder.SGDataMap['Z'];
                Assert.Equal(new[] { 3, 5 }, z.Select(d => d.No));
                // The date column is combined with column 9: 0.4 of a day is 9.6 hours, which is
                // 9:36.
                Assert.Equal(Fields('Z', 3, 1.21, "SG(25/25)", 25.5, "°C", new DateTime(2024, 3, 5, 9, 36, 0)), Fields(z[0]));
                // A row with no date or time keeps DateTime.MinValue.
                Assert.Equal(DateTime.MinValue, z[1].DateTime);
                // A workbook whose only sheet has another name throws SGExcelTabNotFoundException.
                Assert.Throws<SGExcelTabNotFoundException>(() => binder.ReadExcel(Workbook(folder, "Sheet1", new object[] { "Z", 1 })));
            }
        }

        static object[] Fields(char id, int no, double sg, string unit, double temp, string tempUnit, DateTime time)
        {
            return new object[] { id, no, sg, unit, temp, tempUnit, time };
        }

        static object[] Fields(SGData d)
        {
            return Fields(d.Id, d.No, d.Data, d.Unit, d.Temperature, d.TempUnit, d.DateTime);
        }

        /// <summary> The date column as the SG-Ultra software writes it: "d/ MMM yy", month in the user's locale. </summary>
        static string Day(int y, int m, int d)
        {
            // The month abbreviation depends on the current culture. For 2024-03-05 under en-US
            // this gives "5/ Mar 24".
            return new DateTime(y, m, d).ToString("d/ MMM yy", CultureInfo.CurrentCulture);
        }

        /// <summary> An .xls with one sheet; a double in column J is a time of day. </summary>
        static string Workbook(RepositoryFile folder, string sheetName, params object[][] rows)
        {
            var book = new HSSFWorkbook();
            ISheet sheet = book.CreateSheet(sheetName);
            ICellStyle time = book.CreateCellStyle();
            time.DataFormat = book.CreateDataFormat().GetFormat("hh:mm");
            for (int r = 0; r < rows.Length; r++) {
                IRow row = sheet.CreateRow(r);
                for (int c = 0; c < rows[r].Length; c++) {
                    object v = rows[r][c];
                    // A null leaves its cell out, so a row can have gaps, like the two empty
                    // columns before the date.
                    if (v == null) continue;
                    ICell cell = row.CreateCell(c);
                    if (v is string) cell.SetCellValue((string)v);
                    else cell.SetCellValue(Convert.ToDouble(v, CultureInfo.InvariantCulture));
                    // Only column 9 gets the hh:mm format, so the fraction stored there reads as a
                    // time of day.
                    if (c == 9) cell.CellStyle = time;
                }
            }
            // A GUID in the name lets several workbooks with the same sheet name sit in one test
            // folder; the folder is deleted with the RepositoryFile.
            string path = folder.PathOf(sheetName + Guid.NewGuid().ToString("N") + ".xls");
            using (var file = File.Create(path)) book.Write(file);
            return path;
        }
    }
}
