using System;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using Mono.Data.Sqlite;
using NorbeMex._2008.core.constants;
using NorbeMex._2008.core.dataBase;
using Xunit;

namespace PelvaFen.Tests
{
    public class DatabaseTests
    {
        const DataCategory R = DataCategory.RESISTANCE;
        const DataCategory C = DataCategory.CONNECTION;

        /// <summary> group > child group > site > bank > date > cells, in one category. </summary>
        static DataInfo[] Tree(MDBManager mdb, DataCategory category, params double[][] cells)
        {
            DataInfo root = Add.Project(mdb, category, "Root", 0);
            DataInfo child = Add.Project(mdb, category, "Child", root.KeyID);
            DataInfo site = Add.Site(mdb, category, "Site", child.KeyID);
            DataInfo bank = Add.Bank(mdb, category, "Bank", site.KeyID);
            DataInfo date = Add.Date(mdb, category, new DateTime(2026, 12, 1), bank.KeyID);
            Add.Cells(mdb, category, site.KeyID, date.KeyID, cells.Length > 0 ? cells : new[] { new[] { 2.2, 1.0 }, new[] { 2.2, 1.1 } });
            return new[] { root, child, site, bank, date };
        }

        [Fact]
        public void OpensEmptyAndFilledRepositoriesAndRefusesOthers()
        {
            using (var folder = new RepositoryFile()) {
                // the empty repository that ships with the program
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "Repository2008.mdb"), folder.PathOf("Empty.mdb"));
                MDBManager empty = RepositoryFile.Open(folder.PathOf("Empty.mdb"));
                Assert.Equal(1.1, empty.RepositoryDataSet.ExmonsInfomation[0].Version);
                Assert.Equal(0, empty.RepositoryDataSet.Projects.Count);

                MDBManager mdb = folder.Create("Filled.mdb");
                Tree(mdb, R);
                Tree(mdb, C);
                MDBManager filled = RepositoryFile.Open(folder.PathOf("Filled.mdb"));
                foreach (DataCategory category in new[] { R, C }) {
                    var root = new DataInfo { IMdbManager = filled, DataCategory = category, DataType = DataType.PROJECT, KeyID = 1 };
                    DataInfo child = root.getChildDataInfos().Single();
                    DataInfo site = child.getChildDataInfos().Single();
                    DataInfo bank = site.getChildDataInfos().Single();
                    DataInfo date = bank.getChildDataInfos().Single();
                    Assert.Equal(new[] { "Child", "Site", "Bank" }, new[] { child.Name, site.Name, bank.Name });
                    Assert.Equal(new DateTime(2026, 12, 1), (DateTime)date.DataRow["MeasureDate"]);
                    Assert.Equal(2, filled.getCellTable(category, site.KeyID).Select("DateID=" + date.KeyID).Length);
                }

                Assert.Throws<CannotOpenDBException>(() => RepositoryFile.Open(folder.PathOf("Missing.mdb")));
                Assert.False(File.Exists(folder.PathOf("Missing.mdb")));

                File.WriteAllText(folder.PathOf("Text.mdb"), "this is no database at all, just some text to fill the header page");
                Assert.Throws<CannotOpenDBException>(() => RepositoryFile.Open(folder.PathOf("Text.mdb")));

                // a database of another kind: the tables are there, their columns are not
                using (var connection = new SqliteConnection("Data Source=" + folder.PathOf("Other.mdb"))) {
                    connection.Open();
                    foreach (string table in new[] { "ExmonsInfomation", "Projects", "Sites", "Banks", "Dates" }) {
                        using (var cmd = new SqliteCommand("CREATE TABLE " + table + " (Other TEXT)", connection)) cmd.ExecuteNonQuery();
                    }
                }
                Exception other = Assert.ThrowsAny<Exception>(() => RepositoryFile.Open(folder.PathOf("Other.mdb")));
                Assert.Equal("OleDbException", other.GetType().Name);
            }
        }

        [Fact]
        public void CreatedMeasurementFileHasTheLayoutAndTakesData()
        {
            using (var folder = new RepositoryFile()) {
                string path = folder.PathOf("Measurement001.mdb");
                new MDBManager().createDataBase(path, false);
                MDBManager mdb = RepositoryFile.Open(path);
                foreach (string table in new[] { "ExmonsInfomation", "Projects", "Sites", "Banks", "Dates", "ConProjects", "ConSites", "ConBanks", "ConDates" }) {
                    Assert.True(mdb.existTable(table), table);
                }
                DataInfo site = Add.Site(mdb, R, "S", Add.Project(mdb, R, "P", 0).KeyID);
                Assert.True(mdb.existTable("Cells_S" + site.KeyID));
                Assert.Equal("S", RepositoryFile.Open(path).RepositoryDataSet.Sites.FindBySiteID(site.KeyID).Name);
            }
        }

        [Fact]
        public void AddUpdateAndDeleteCascadeInFileAndDataSet()
        {
            using (var folder = new RepositoryFile()) {
                MDBManager mdb = folder.Create("Repository2008.mdb");
                foreach (DataCategory category in new[] { R, C }) {
                    DataInfo[] tree = Tree(mdb, category);
                    DataInfo root = tree[0], child = tree[1], site = tree[2], bank = tree[3], date = tree[4];
                    string cellTable = (category == R ? "Cells_S" : "ConCells_S") + site.KeyID;

                    // update: rename the group and the bank, move the date
                    mdb.getDataRow(child)["Name"] = "Renamed";
                    mdb.update(child);
                    mdb.getDataRow(bank)["Name"] = "Bank 2";
                    mdb.update(bank);
                    mdb.getDataRow(date)["MeasureDate"] = new DateTime(2026, 12, 2);
                    mdb.update(date);
                    MDBManager reopened = RepositoryFile.Open(folder.PathOf("Repository2008.mdb"));
                    Assert.Equal("Renamed", reopened.getDataRow(category, DataType.PROJECT, child.KeyID)["Name"]);
                    Assert.Equal("Bank 2", reopened.getDataRow(category, DataType.BANK, bank.KeyID)["Name"]);
                    Assert.Equal(new DateTime(2026, 12, 2), reopened.getDataRow(category, DataType.DATE, date.KeyID)["MeasureDate"]);

                    // a second bank with a date: deleting the date removes its cells, deleting the
                    // group removes everything below it and drops the site's cell table
                    DataInfo bank2 = Add.Bank(mdb, category, "Other", site.KeyID);
                    DataInfo date2 = Add.Date(mdb, category, new DateTime(2026, 11, 1), bank2.KeyID);
                    Add.Cells(mdb, category, site.KeyID, date2.KeyID, new[] { 2.1, 0.9 });
                    mdb.delete(date2);
                    Assert.Null(mdb.getDataRow(category, DataType.DATE, date2.KeyID));
                    Assert.Empty(RepositoryFile.Open(folder.PathOf("Repository2008.mdb")).getCellTable(category, site.KeyID).Select("DateID=" + date2.KeyID));

                    mdb.delete(root);
                    foreach (DataTable table in mdb.RepositoryDataSet.Tables) {
                        Assert.DoesNotContain(table.Rows.Cast<DataRow>(), r => r.RowState == DataRowState.Deleted);
                    }
                    Assert.False(mdb.existTable(cellTable));
                    reopened = RepositoryFile.Open(folder.PathOf("Repository2008.mdb"));
                    string prefix = category == R ? "" : "Con";
                    foreach (string table in new[] { "Projects", "Sites", "Banks", "Dates" }) {
                        Assert.Equal(0, reopened.RepositoryDataSet.Tables[prefix + table].Rows.Count);
                        Assert.Equal(0, mdb.RepositoryDataSet.Tables[prefix + table].Rows.Count);
                    }
                }
            }
        }

        [Fact]
        public void BankStateFollowsAlarmLimitsAndRollsUp()
        {
            using (var folder = new RepositoryFile()) {
                MDBManager mdb = folder.Create("Repository2008.mdb");
                // limits: warning at 1.2, fail at 1.5 ohm; volts 2.0..2.4; 40 degrees
                DataInfo[] normal = Tree(mdb, R, new[] { 2.2, 1.0 }, new[] { 2.2, 1.19 });
                DataInfo site = normal[2];
                DataInfo warning = Add.Bank(mdb, R, "Warning", site.KeyID);
                Add.Cells(mdb, R, site.KeyID, Add.Date(mdb, R, DateTime.Today, warning.KeyID).KeyID, new[] { 2.2, 1.0 }, new[] { 2.2, 1.25 });
                DataInfo fail = Add.Bank(mdb, R, "Fail", site.KeyID);
                DataInfo failDate = Add.Date(mdb, R, DateTime.Today, fail.KeyID);
                Add.Cells(mdb, R, site.KeyID, failDate.KeyID, new[] { 2.2, 1.0 }, new[] { 2.2, 1.1 }, new[] { 2.5, 1.0 });
                DataInfo empty = Add.Bank(mdb, R, "Empty", site.KeyID);

                Assert.Equal(NodeState.NOMARL, mdb.getBankState(site.KeyID, normal[3].KeyID));
                Assert.Equal(NodeState.WARNING, mdb.getBankState(site.KeyID, warning.KeyID));
                Assert.Equal(NodeState.FAIL, mdb.getBankState(site.KeyID, fail.KeyID));
                Assert.Equal(NodeState.HasNotChild, mdb.getBankState(site.KeyID, empty.KeyID));

                // only the latest date counts: an older failing date does not
                Add.Cells(mdb, R, site.KeyID, Add.Date(mdb, R, DateTime.Today.AddDays(-9), warning.KeyID).KeyID, new[] { 2.2, 1.9 });
                Assert.Equal(NodeState.WARNING, mdb.getBankState(site.KeyID, warning.KeyID));

                // the average leaves out cells at or above 1.2 times the plain average
                Assert.Equal(Math.Round((1.0 + 1.1 + 1.0) / 3, 3), mdb.getAvgAlarmValue(fail));
                Add.Cells(mdb, R, site.KeyID, failDate.KeyID, new[] { 2.2, 1.0 }, new[] { 2.2, 1.1 }, new[] { 2.2, 1.0 }, new[] { 2.2, 9.0 });
                Assert.Equal(Math.Round((1.0 + 1.1 + 1.0) / 3, 3), mdb.getAvgAlarmValue(fail));

                mdb.UpdateBankState(fail.KeyID, (int)NodeState.FAIL);
                mdb.UpdateSiteState(site.KeyID, (int)NodeState.FAIL);
                mdb.UpdateProjectState(normal[1].KeyID, (int)NodeState.WARNING);
                MDBManager reopened = RepositoryFile.Open(folder.PathOf("Repository2008.mdb"));
                Assert.Equal((int)NodeState.FAIL, reopened.RepositoryDataSet.Banks.FindByBankID(fail.KeyID).State);
                Assert.Equal((int)NodeState.UNKNOWN, reopened.RepositoryDataSet.Banks.FindByBankID(warning.KeyID).State);
                Assert.Equal((int)NodeState.FAIL, reopened.RepositoryDataSet.Sites.FindBySiteID(site.KeyID).State);
                Assert.Equal((int)NodeState.WARNING, reopened.RepositoryDataSet.Projects.FindByProjectID(normal[1].KeyID).State);
            }
        }

        [Fact]
        public void Upgrades2005LayoutIntoNewFile()
        {
            using (var folder = new RepositoryFile()) {
                string old = folder.PathOf("site.mdb");
                using (var connection = new SqliteConnection("Data Source=" + old)) {
                    connection.Open();
                    string[] sql = {
                        "CREATE TABLE IBEX_SiteInfomation (SiteName TEXT, Person TEXT, Mobile TEXT, Telephone TEXT, Fax TEXT, Address TEXT, Memo TEXT)",
                        "CREATE TABLE IBEX_Info (SiteName TEXT, Bank TEXT, Place TEXT, Maker TEXT, Model TEXT, Quantity TEXT, memo TEXT, Cell INTEGER, imped_unit FLOAT, imped_alarm1 FLOAT, imped_alarm2 FLOAT, bottom_volt_alarm FLOAT, top_volt_alarm FLOAT, temper_alarm FLOAT, Imped_Standard FLOAT)",
                        "CREATE TABLE IBEX_Data (SiteName TEXT, Bank TEXT, Date TEXT, Cell TEXT, Voltage TEXT, InternalResist TEXT, Temperature TEXT)",
                        "INSERT INTO IBEX_SiteInfomation VALUES ('Seoul', 'Kim', '010', '02', '03', 'Addr', 'memo')",
                        "INSERT INTO IBEX_Info VALUES ('Seoul', 'B1', 'Room', 'Maker', 'Model', '2', 'm', 2, 1.5, 130, 160, 1.9, 2.5, 45, 1.4)",
                        "INSERT INTO IBEX_Data VALUES ('Seoul', 'B1', '2005-03-01', '1', '2.1', '1.2', '25')",
                        "INSERT INTO IBEX_Data VALUES ('Seoul', 'B1', '2005-03-01', '2', '2.2', '1.3', '-')",
                        "INSERT INTO IBEX_Data VALUES ('Seoul', 'B1', '2005-04-01', '1', '2.0', '1.4', '26')",
                    };
                    foreach (string s in sql) {
                        using (var cmd = new SqliteCommand(s, connection)) cmd.ExecuteNonQuery();
                    }
                }

                var oldMdb = new MDBManager2005();
                oldMdb.loadDatabaseAsync(old, null, null);
                RepositoryFile.Wait(() => oldMdb.IsDataLoading);
                var mdb = new MDBManager();
                Exception error = null;
                mdb.UpgradeDataBaseAsync(oldMdb, null, (s, e) => error = e.Error);
                RepositoryFile.Wait(() => mdb.IsUpgrading);
                Assert.Null(error);

                Assert.Equal("site001.mdb", mdb.FileName);
                MDBManager upgraded = RepositoryFile.Open(Path.Combine(folder.Folder, "temp", "site001.mdb"));
                RepositoryDataSet.BanksRow bank = upgraded.RepositoryDataSet.Banks.Single();
                Assert.Equal("B1", bank.Name);
                Assert.Equal(1.5, bank.Imped_unit);
                Assert.Equal("Seoul", bank.SitesRow.Name);
                Assert.Equal("Seoul", bank.SitesRow.ProjectsRow.Name);
                Assert.Equal(2, bank.GetDatesRows().Length);
                DataTable cells = upgraded.getCellTable(R, bank.SiteID);
                Assert.Equal(3, cells.Rows.Count);
                Assert.Single(cells.Select("Temperature IS NULL"));
                Assert.Empty(upgraded.RepositoryDataSet.ConBanks);
            }
        }

        [Fact]
        public void CopiesGroupWithEverythingBelowIntoAnotherFile()
        {
            using (var folder = new RepositoryFile()) {
                DataInfo[] tree = Tree(folder.Create("Measurement001.mdb"), R);
                // the file is opened anew, as the program opens a measurement file in a tab
                MDBManager source = RepositoryFile.Open(folder.PathOf("Measurement001.mdb"));
                tree[1].IMdbManager = source;
                MDBManager target = folder.Create("Repository2008.mdb");
                DataInfo targetRoot = Add.Project(target, R, "Repository root", 0);

                var helper = new MdbCopyDataHelper {
                    SourceMdbManager = source,
                    TargetMdbManager = target,
                    SourceDataInfos = new[] { tree[1] }.ToList(),
                    ParentInfo = targetRoot,
                    ParentPath = "Repository root",
                };
                var messages = new System.Collections.Generic.List<string>();
                helper.PrograssMessage += (s, m) => messages.Add(m);
                helper.initWorker();
                helper.run();
                RepositoryFile.Wait(() => helper.IsBusy);

                MDBManager copied = RepositoryFile.Open(folder.PathOf("Repository2008.mdb"));
                DataInfo child = new DataInfo { IMdbManager = copied, DataCategory = R, DataType = DataType.PROJECT, KeyID = targetRoot.KeyID }.getChildDataInfos().Single();
                DataInfo site = child.getChildDataInfos().Single();
                DataInfo date = site.getChildDataInfos().Single().getChildDataInfos().Single();
                Assert.Equal("Child", child.Name);
                Assert.Equal(new[] { 1.0, 1.1 }, copied.getCellTable(R, site.KeyID).Select("DateID=" + date.KeyID, "CellName").Select(r => (double)r["InternalResist"]));
                Assert.Contains(@"Repository root\Child\Site\Bank\", messages.Last());
            }
        }
    }
}
