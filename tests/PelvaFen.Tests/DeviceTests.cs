/*
 * Drives the IBEX download and upload jobs through the main window's menu against Python device
 * scripts on pseudo-terminals, then checks what reached the repository or the device; it also
 * unit-tests the record decoders and the header checker those jobs rest on. Each job test builds a
 * throwaway repository folder, starts a StandIn process and opens the main form on an empty
 * repository. Run then clicks the menu item and answers each dialog from an ordered list of answer
 * functions, collecting what was shown. Downloads are read back by opening the file named by the
 * new temporary tab. Uploads are read back by polling the JSON record the device script writes
 * beside its data file.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Serialization.Json;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;
using IBEX3000;
using Ibex.core.data;
using Ibex.core.serial;
using NorbeMex._2008.core.constants;
using NorbeMex._2008.core.constants.ibex3000;
using NorbeMex._2008.core.dataBase;
using Xunit;

namespace PelvaFen.Tests
{
    /// <summary>
    /// Download and upload (jobs 12, 13) against the IBEX stand-ins of stubs/devices, the way a
    /// user runs them from the main window, and the record and header rules they rest on.
    /// </summary>
    public class DeviceTests
    {
        /// <summary>
        /// Resolves the program's own message strings from the assembly that holds DownLoadView, so
        /// expected messages follow its resources instead of copies of their wording.
        /// </summary>
        static readonly ResourceManager Texts = new ResourceManager("IBEX3000.Properties.Resources", typeof(DownLoadView).Assembly);

        [Fact]
        public void DownloadWritesTheDeviceMemoryIntoATemporaryTab()
        {
            using (var folder = new RepositoryFile())
            using (var device = new StandIn(folder.PathOf("ttyIBEX"), "ibex.py", "ibex3000", "--baud", "1000000"))
            using (var ui = new UiDriver(Empty(folder)))
            using (var temp = new ProgramTemp()) {
                // The download adds its result as a page of this tab control, and the first page
                // is the one read below.
                var tabs = ui.Field<TabControl>("tempTabControl");
                // Answers in order: the tester name typed into its form, the following message
                // confirmed, then the port typed into the port selector; an error box or a refused
                // dialog would show up in seen.
                List<string> seen = Run(ui, "downloadToolStripMenuItem", Fill<TesterNameForm>("Kim"), Ok, Fill<ComportSelector>(device.Port));
                Assert.DoesNotContain(seen, s => s.StartsWith("Error") || s.StartsWith("unexpected"));

                // the connection bank came: the tree shows its tab first
                var tree = (NorbeMex._2008.core.form.RepositoryTreeForm)tabs.TabPages[0].Controls[0];
                Assert.Equal(1, tree.SelectedTabIndex);
                // The tab text is the downloaded file's name. It is looked up first in the
                // program's temp folder and then in the test folder's temp, taking the first that
                // exists, because which one is written depends on the working directory.
                MDBManager mdb = RepositoryFile.Open(new[] { temp.Folder, folder.PathOf("temp") }.Select(d => Path.Combine(d, tabs.TabPages[0].Text)).First(File.Exists));
                RepositoryDataSet data = mdb.RepositoryDataSet;
                // Downloaded measurement banks land under one project named Measurement and one
                // site named NewSite.
                Assert.Equal("Measurement", data.Projects.Single().Name);
                int site = data.Sites.Single(s => s.Name == "NewSite").SiteID;
                // SPARE holds no readings, STRAP-1A only connection readings
                Assert.Equal(new[] { "UPS-1A", "UPS-1B", "DC-48V" }, data.Banks.Select(b => b.Name));
                var dc = data.Banks.Single(b => b.Name == "DC-48V");
                // Bank fields and alarm settings are taken from the device memory. The two
                // impedance alarms, 125 and 160, are the values the upload test expects to travel
                // back unchanged.
                Assert.Equal(new object[] { "Busan R1", "Daon", "SMF-12", "100Ah", "12V blocks", 3.8, 125.0, 160.0, 14.1, 12.0, 45.0 },
                             new object[] { dc.Place, dc.Maker, dc.Model, dc.Quantity, dc.Memos, dc.Imped_unit, dc.Imped_alarm1, dc.imped_alarm2, dc.top_volt_alarm, dc.bottom_volt_alarm, dc.temper_alarm });
                // Every measurement date takes the name typed into the tester form and today's
                // date.
                Assert.All(data.Dates, d => Assert.Equal(new object[] { "Kim", DateTime.Today }, new object[] { d.Tester, d.MeasureDate }));
                // Cells of the DC-48V bank's only date, sorted by CellName.
                var cells = mdb.getCellTable(DataCategory.RESISTANCE, site).Select("DateID=" + data.Dates.Single(d => d.BankID == dc.BankID).DateID, "CellName");
                Assert.Equal(new[] { 1, 2, 3, 4 }, cells.Select(c => Convert.ToInt32(c["CellName"])));
                // First cell's impedance in mOhm, voltage in V and temperature in C, rounded as
                // the record test below shows.
                Assert.Equal(new[] { 3.659, 13.55, 24.0 }, new[] { "InternalResist", "Voltage", "Temperature" }.Select(c => Convert.ToDouble(cells[0][c])));
                // The first date in the dates table holds 24 cells.
                Assert.Equal(24, mdb.getCellTable(DataCategory.RESISTANCE, site).Select("DateID=" + data.Dates.First().DateID).Length);

                // Connection readings go to their own project, bank, site and date tables, with
                // the same tester name.
                Assert.Equal("Connection", data.ConProjects.Single().Name);
                var strap = data.ConBanks.Single();
                Assert.Equal(new object[] { "STRAP-1A", 25.0, 130.0, 180.0 }, new object[] { strap.Name, strap.Imped_unit, strap.Imped_alarm1, strap.Imped_alarm2 });
                Assert.Equal("Kim", data.ConDates.Single().Tester);
                var straps = mdb.getCellTable(DataCategory.CONNECTION, data.ConSites.Single().SiteID).Select("", "CellName");
                Assert.Equal(23, straps.Length);
                Assert.Equal(new[] { 23.6, 25.0 }, new[] { "InternalResist", "Temperature" }.Select(c => Convert.ToDouble(straps[0][c])));
                // Connection records carry no voltage, so the stored row leaves Voltage null
                // rather than zero.
                Assert.True(straps[0].IsNull("Voltage"));
            }
        }

        [Fact]
        public void UploadSendsTheEditedBankSettingsToTheDevice()
        {
            using (var folder = new RepositoryFile())
            using (var device = new StandIn(folder.PathOf("ttyIBEX"), "ibex.py", "ibex3000", "--baud", "1000000"))
            using (var ui = new UiDriver(Empty(folder))) {
                // Answers: confirm the upload information form, confirm a message, give the port,
                // then edit the bank grid (name of the first row, standard of the third) before
                // OK, and confirm two more messages.
                List<string> seen = Run(ui, "upLoadToolStripMenuItem", f => f is frmUploadInfomation && UiDriver.Click(f, "OK"), Ok, Fill<ComportSelector>(device.Port),
                    f => {
                        if (!(f is IBEX3000InfoView)) return false;
                        DataGridView grid = UiDriver.Controls(f).OfType<DataGridView>().Single();
                        grid.Rows[0].Cells["ColumnName"].Value = "UPS-9Z";
                        grid.Rows[2].Cells["ColumnStandard"].Value = "4.2";
                        return UiDriver.Click(f, "OK");
                    }, Ok, Ok);
                // The first four entries are the dialogs answered before the device talks. The
                // last two are message boxes, compared by the text after the "caption: " prefix
                // MessageOf adds.
                Assert.Equal(new[] { Texts.GetString("StringIbex3000Wait"), Texts.GetString("StringUploadComplete") }, seen.Skip(4).Select(s => s.Substring(s.IndexOf(": ") + 2)));

                // Waits for a record holding two blocks, the count this upload sends.
                XElement upload = device.Uploaded(2);
                Assert.Equal(new[] { "C4 C6", "C8 CA" }, upload.Element("blocks").Elements().Select(b => b.Element("end").Value));
                XElement[] banks = upload.Element("banks").Elements().ToArray();
                // Only the edited name changes; the other banks keep their downloaded names and
                // order.
                Assert.Equal(new[] { "UPS-9Z", "UPS-1B", "DC-48V" }, banks.Take(3).Select(b => b.Element("name").Value));
                // The third bank's standard takes the edited 4.2, while warning and fail keep 125
                // and 160 (the DC-48V alarms seen by the download test), written without a
                // fraction.
                Assert.Equal(new[] { "4.2", "125", "160" }, new[] { "standard", "warning", "fail" }.Select(a => banks[2].Element("alarm").Element(a).Value));
                // An unedited field such as place is sent back as it came from the device.
                Assert.Equal("Seoul B2", banks[0].Element("place").Value);
            }
        }

        [Fact]
        public void SilentPortAndForeignDeviceEndTheDownloadWithTheirMessage()
        {
            // The same script runs twice. With the long delay it stays silent past the job's wait;
            // with none it replies with a header the IBEX job does not accept.
            using (var folder = new RepositoryFile())
            using (var silent = new StandIn(folder.PathOf("ttySilent"), "sgultra.py", "--delay", "60"))
            using (var foreign = new StandIn(folder.PathOf("ttySG"), "sgultra.py", "--delay", "0"))
            using (var ui = new UiDriver(Empty(folder))) {
                var tabs = ui.Field<TabControl>("tempTabControl");
                int before = tabs.TabPages.Count;
                foreach (var port in new[] { silent.Port, foreign.Port }) {
                    List<string> seen = Run(ui, "downloadToolStripMenuItem", Fill<TesterNameForm>("Kim"), Ok, Fill<ComportSelector>(port), Ok);
                    // A silent port ends in the receive-failed message and the other device's
                    // reply ends in the invalid-header message. Either one shows as an Error box,
                    // the last dialog answered.
                    string expected = port == silent.Port ? "StringReceiveFailed" : "exceptionStringInvaildHeader";
                    Assert.Equal("Error: " + Texts.GetString(expected), seen.Last());
                }
                Assert.False(ui.Form.IsDisposed);
                // A failed download leaves the main form open and adds no temporary tab.
                Assert.Equal(before, tabs.TabPages.Count);
            }
        }

        [Fact]
        public void RecordsDecodeScaledAndErasedFieldsAndTheHeaderNamesTheModel()
        {
            // cell: impedance 3 bytes in 0.1 micro-ohm steps, voltage 2 bytes mV, temperature 1 byte half degrees from -20;
            // rounded to RoundPlace (mOhm 3, V 2, C 1)
            var cell = Read(new CellData(), 0x40, 0xE2, 0x01, 0xC3, 0x08, 90);
            // Impedance bytes 40 E2 01, read low byte first, are 123456 steps of 0.1 micro-ohm,
            // i.e. 12345.6 micro-ohm. ConnectionImedanceValue keeps that, and ImpedanceValue gives
            // 12.346 mOhm. Voltage C3 08 is 2243 mV, so 2.24 V. Temperature 90 is 90 / 2 - 20 =
            // 25.0 C.
            Assert.Equal(new[] { 12.346, 12345.6, 2.24, 25.0 }, new[] { cell.ImpedanceValue, cell.ConnectionImedanceValue, cell.VoltageValue, cell.TemperatureValue });
            var strap = Read(new CellData(), 0x3B, 0x09, 0x00, 0xFF, 0xFF, 0xFF);
            // A connection record has impedance but erased voltage and temperature, and hasDatas
            // is still true with only impedance present.
            Assert.Equal(new[] { true, false, false, true }, new[] { strap.hasImped(), strap.hasVolt(), strap.hastemp(), strap.hasDatas() });
            var erased = Read(new CellData(), 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF);
            Assert.False(erased.hasDatas());
            // Erased fields read as the EmptyValue markers instead of values scaled from FF bytes.
            Assert.Equal(new[] { EmptyValue.IMPEDANCE, EmptyValue.VOLT, EmptyValue.TEMP }, new[] { erased.ImpedanceValue, erased.VoltageValue, erased.TemperatureValue });

            var alarm = Read(new AlramData(), 0xC4, 0x09, 0x00, 20, 50, 0x2E, 0x09, 0x02, 0x08, 120);
            // Alarm bytes C4 09 00, read low byte first, give 2500 steps, i.e. 0.25 mOhm. The
            // single bytes 20 and 50 are kept whole. 2E 09 is 2350 mV and 02 08 is 2050 mV. 120 is
            // 120 / 2 - 20 = 40.0 C.
            Assert.Equal(new[] { 0.25, 20, 50, 2.35, 2.05, 40.0 }, new[] { alarm.ImpedanceStandard, alarm.ImpedanceWarning, alarm.ImpedanceFail, alarm.OverVoltage, alarm.UnderVoltage, alarm.Temperature });
            // A record of SIZE bytes, all FF, counts as empty.
            Assert.True(Read(new AlramData(), Enumerable.Repeat((byte)0xFF, AlramData.SIZE).ToArray()).IsEmpty);

            // The text ends at the first 00 byte, and the space before it is dropped.
            Assert.Equal("UPS-1A", Read(new ByteString(10), 0x55, 0x50, 0x53, 0x2D, 0x31, 0x41, 0x20, 0x00, 0xFF, 0x20).Text);
            // What follows the 00 byte is ignored even when it is printable.
            Assert.Equal("AB", Read(new ByteString(6), 0x41, 0x42, 0x00, 0x43, 0x20, 0x20).Text);
            // An all-FF field reads as no text.
            Assert.Equal("", Read(new ByteString(4), 0xFF, 0xFF, 0xFF, 0xFF).Text);

            var checker = new IbexHeaderChecker();
            // Each model is registered under its key with its header bytes and data size, and
            // check matches received header bytes against these.
            checker.add(Ibex3000.KEY, Ibex3000.HEADER, Ibex3000.DATASIZE);
            checker.add(Ibex2000.KEY, Ibex2000.HEADER, Ibex2000.DATASIZE);
            Assert.True(checker.check(new byte[] { 0x50, 0x51, 0x4E, 0x4A }));
            // A match sets FindKey to the model's key and reports that model's total data size.
            Assert.Equal(new object[] { "Ibex3000", 36868 }, new object[] { checker.FindKey, checker.getTotalDataSizeOfFind() });
            Assert.True(checker.check(new byte[] { 0x50, 0x51, 0x4D, 0x41 }));
            Assert.Equal(new object[] { "Ibex2000", 4100 }, new object[] { checker.FindKey, checker.getTotalDataSizeOfFind() });
            // A header that starts like the registered ones but matches neither throws
            // CannotSupportDeviceException. Bytes unlike any header just return false.
            Assert.Throws<CannotSupportDeviceException>(() => checker.check(new byte[] { 0x50, 0x51, 0x4F, 0x41 }));
            Assert.False(checker.check(new byte[] { 0x02, 0x41, 0x3B, 0x30 }));
        }

        /// <summary>
        /// Fills the record from the raw bytes and hands the same instance back, so a test can read
        /// its fields in one expression.
        /// </summary>
        static T Read<T>(T record, params byte[] bytes) where T : IIBEXData
        {
            record.buildBySelf(new ByteArray(bytes));
            return record;
        }

        /// <summary>
        /// Creates an empty repository.mdb in the test folder and returns its path for UiDriver to
        /// open.
        /// </summary>
        static string Empty(RepositoryFile folder)
        {
            folder.Create("repository.mdb");
            return folder.PathOf("repository.mdb");
        }

        /// <summary>
        /// Answers only message boxes (forms where MessageOf finds text) by pressing OK. Any other
        /// form returns false and so is counted as unexpected by Run.
        /// </summary>
        static readonly Func<Form, bool> Ok = f => MessageOf(f) != null && UiDriver.Click(f, "OK");

        /// <summary> Types text into the dialog's box and presses OK. </summary>
        static Func<Form, bool> Fill<T>(string text) where T : Form
        {
            return f => {
                // Another form type is refused, so Run records it as unexpected.
                if (!(f is T)) return false;
                // The first text box or combo box found takes the text, so a dialog answered this
                // way needs its input box first.
                UiDriver.Controls(f).First(c => c is TextBox || c is ComboBox).Text = text;
                return UiDriver.Click(f, "OK");
            };
        }

        static string MessageOf(Form f)
        {
            // Prefixes the caption so callers can tell error boxes ("Error: ...") from others and
            // strip the prefix again at the first ": ".
            string text = UiDriver.MessageText(f);
            return text == null ? null : f.Text + ": " + text;
        }

        /// <summary>
        /// Clicks the menu item and answers the job's dialogs in order (an answer returns false for a
        /// dialog not its own); returns the dialogs seen, message boxes as "caption: text". A dialog no
        /// answer takes (an error out of turn, one after the last answer) is noted as "unexpected" and
        /// closed, so a broken job fails the test instead of leaving it waiting.
        /// </summary>
        static List<string> Run(UiDriver ui, string item, params Func<Form, bool>[] answers)
        {
            // Holds the strings in the order dialogs were answered or refused.
            var seen = new List<string>();
            bool ended = false;
            // Queues one handler per answer, plus a last one that refuses every form, so a dialog
            // after the final answer is closed and noted as unexpected.
            foreach (Func<Form, bool> answer in answers.Concat(new Func<Form, bool>[] { f => false })) {
                // Each handler closes over its own answer, since the foreach variable is fresh on
                // each pass.
                ui.Then(f => {
                    if (ended) return true;   // the last one leaves the next job's dialogs to its answers
                    if (f is DownLoadView || f is UpLoadView) return false;   // the job's own window between its dialogs
                    // Taken before answering, because the answer closes the form.
                    string shown = MessageOf(f) ?? f.Text;
                    if (answer(f)) {
                        seen.Add(shown);
                        return true;
                    }
                    seen.Add("unexpected " + shown);
                    // A dialog with no Cancel button is closed with OK instead, so the job does
                    // not block on it.
                    if (!UiDriver.Click(f, "Cancel")) UiDriver.Click(f, "OK");
                    return false;
                });
            }
            ui.Field<ToolStripMenuItem>(item).PerformClick();   // returns when the job has ended
            ended = true;
            return seen;
        }

        /// <summary>
        /// temp/ in the program's folder, where the download writes its file: MainForm makes temp/ in
        /// the current directory (the program's folder when it runs from there) but the download path is
        /// under Application.StartupPath, in a test the test host's folder. Removed again with what the
        /// test wrote there.
        /// </summary>
        sealed class ProgramTemp : IDisposable
        {
            public readonly string Folder = Path.Combine(Application.StartupPath, "temp");
            /// <summary>
            /// Whether the folder had to be made; this decides whether Dispose deletes all of it or
            /// only new files.
            /// </summary>
            readonly bool _made;
            readonly string[] _before;

            public ProgramTemp()
            {
                _made = !Directory.Exists(Folder);
                Directory.CreateDirectory(Folder);
                // Snapshot of the files already there; Dispose keeps these.
                _before = Directory.GetFiles(Folder);
            }

            public void Dispose()
            {
                if (_made) Directory.Delete(Folder, true);
                else foreach (string file in Directory.GetFiles(Folder).Except(_before)) File.Delete(file);
            }
        }

        /// <summary>
        /// A device stand-in of stubs/devices on a pseudo-terminal linked at port (null: the
        /// stand-in's own /dev/ttyUSBn, which SerialPort.GetPortNames lists); stopped on Dispose.
        /// </summary>
        internal sealed class StandIn : IDisposable
        {
            readonly Process _process;
            readonly List<string> _output = new List<string>();
            readonly string _data;
            /// <summary>
            /// The path the script reported, whether asked for with --port or chosen by the script.
            /// </summary>
            public readonly string Port;

            static string Devices([CallerFilePath] string here = "")
            {
                // CallerFilePath fills in this source file's path at compile time, so the devices
                // folder is found two levels above the test project's source folder, not from the
                // build output.
                return Path.GetFullPath(Path.Combine(Path.GetDirectoryName(here), "..", "..", "stubs", "devices"));
            }

            public StandIn(string port, string script, params string[] args)
            {
                // Mono's SerialPort opens a pseudo-terminal only with the shim loaded into this process
                Assert.True(File.ReadAllText("/proc/self/maps").Contains("ptyshim"),
                    "the pty shim is not loaded (LD_PRELOAD='" + Environment.GetEnvironmentVariable("LD_PRELOAD") + "'): run the tests with " +
                    "LD_PRELOAD=<repository>/stubs/devices/build/ptyshim.so (gcc -shared -fPIC -O2 -o stubs/devices/build/ptyshim.so stubs/devices/ptyshim.c -ldl)");
                if (port != null) args = args.Concat(new[] { "--port", port }).ToArray();
                if (script == "ibex.py") {
                    // the stand-in keeps its upload record beside its data file: a copy beside the port
                    _data = Path.Combine(Path.GetDirectoryName(port), args[0] + ".json");
                    // The data file is named by the first argument, e.g. ibex3000.json. It is
                    // copied from the devices folder, so the upload record the script writes
                    // beside it lands in the test folder.
                    File.Copy(Path.Combine(Devices(), args[0] + ".json"), _data);
                    args = args.Concat(new[] { "--data", _data }).ToArray();
                }
                // -u keeps Python's output unbuffered, so the PORT line reaches the reader as soon
                // as it is printed.
                var info = new ProcessStartInfo("python3", "-u " + Path.Combine(Devices(), script) + " " + string.Join(" ", args)) {
                    UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true
                };
                _process = Process.Start(info);
                var ready = new ManualResetEventSlim();
                // Both output streams feed one list under a lock, since the handlers run on other
                // threads. The first line starting "PORT " signals readiness.
                DataReceivedEventHandler note = (s, e) => {
                    if (e.Data == null) return;
                    lock (_output) _output.Add(e.Data);
                    if (e.Data.StartsWith("PORT ")) ready.Set();
                };
                _process.OutputDataReceived += note;
                _process.ErrorDataReceived += note;
                _process.BeginOutputReadLine();
                _process.BeginErrorReadLine();
                // After 10 s without that line, the process is stopped and its output so far goes
                // into the exception.
                if (!ready.Wait(10000)) {
                    Dispose();
                    throw new InvalidOperationException(script + " did not start: " + Output);
                }
                // The port path is whatever follows "PORT " on the first such line.
                lock (_output) Port = _output.First(l => l.StartsWith("PORT ")).Substring(5);
            }

            public string Output
            {
                get { lock (_output) return string.Join("\n", _output); }
            }

            /// <summary> The last upload as the stand-in recorded it, once it holds the given number of blocks. </summary>
            public XElement Uploaded(int blocks)
            {
                // For a data file .../ibex3000.json this reads .../ibex3000-uploaded.json.
                string path = Path.ChangeExtension(_data, null) + "-uploaded.json";
                for (DateTime end = DateTime.Now.AddSeconds(10); DateTime.Now < end; Thread.Sleep(100)) {
                    try {
                        // The JSON reader maps each object key to an element of that name. A
                        // missing or half-written file throws IOException or XmlException, which
                        // is swallowed so polling goes on every 100 ms.
                        XElement upload = XElement.Load(JsonReaderWriterFactory.CreateJsonReader(File.ReadAllBytes(path), XmlDictionaryReaderQuotas.Max));
                        // Any other block count keeps polling.
                        if (upload.Element("blocks").Elements().Count() == blocks) return upload;
                    } catch (IOException) {
                    } catch (XmlException) {
                    }
                }
                // After 10 s without a match, the script's output is attached to the timeout.
                throw new TimeoutException("no upload of " + blocks + " blocks recorded: " + Output);
            }

            [DllImport("libc")]
            static extern int kill(int pid, int signal);

            public void Dispose()
            {
                // A script that already exited has nothing to stop.
                if (_process.HasExited) return;
                kill(_process.Id, 15);   // SIGTERM: the stand-in removes its port link
                // A process still running 5 s after SIGTERM is killed outright.
                if (!_process.WaitForExit(5000)) _process.Kill();
            }
        }
    }
}
