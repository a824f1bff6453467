/*
 * Tests the repository layer (MDBManager, DataInfo, RepositoryFile) on files in a fresh
 * RepositoryFile folder. It covers opening the shipped file, a filled file, a missing file and a
 * file of another kind, storing edits, cascading deletes, and working out bank states from alarm
 * limits. Tree builds one chain of group, child group, site, bank, date and cells in a category,
 * and the tests build both categories in one file. Writes go through the MDBManager returned by
 * Create. Each check that a change reached the file reads it through a second manager from
 * RepositoryFile.Open.
 */
using System;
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
        /// <summary>
        /// Each category keeps its own tables, with the prefix "" or "Con", and its own cell
        /// tables, Cells_S or ConCells_S followed by the site ID. Most checks therefore run once
        /// per category.
        /// </summary>
        const DataCategory R = DataCategory.RESISTANCE;
        const DataCategory C = DataCategory.CONNECTION;

        /// <summary> group > child group > site > bank > date > cells, in one category. </summary>
        static DataInfo[] Tree(MDBManager mdb, DataCategory category, params double[][] cells)
        {
            // The root gets parent key 0, as a top-level group, and the child group hangs under it
            // through root.KeyID.
            DataInfo root = Add.Project(mdb, category, "Root", 0);
            DataInfo child = Add.Project(mdb, category, "Child", root.KeyID);
            DataInfo site = Add.Site(mdb, category, "Site", child.KeyID);
            DataInfo bank = Add.Bank(mdb, category, "Bank", site.KeyID);
            DataInfo date = Add.Date(mdb, category, new DateTime(2026, 12, 1), bank.KeyID);
            // With no cells given, two cells are added at 2.2 V, with 1.0 and 1.1 ohm. Any cells a
            // caller passes take the place of both.
            Add.Cells(mdb, category, site.KeyID, date.KeyID, cells.Length > 0 ? cells : new[] { new[] { 2.2, 1.0 }, new[] { 2.2, 1.1 } });
            // The result is in tree order, so callers index it as root 0, child 1, site 2, bank 3
            // and date 4.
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
                    // Both categories find their root at KeyID 1, so in this file each category
                    // numbers its own projects.
                    var root = new DataInfo { IMdbManager = filled, DataCategory = category, DataType = DataType.PROJECT, KeyID = 1 };
                    // Each level holds exactly one child, so Single walks the chain down to the
                    // date.
                    DataInfo child = root.getChildDataInfos().Single();
                    DataInfo site = child.getChildDataInfos().Single();
                    DataInfo bank = site.getChildDataInfos().Single();
                    DataInfo date = bank.getChildDataInfos().Single();
                    Assert.Equal(new[] { "Child", "Site", "Bank" }, new[] { child.Name, site.Name, bank.Name });
                    Assert.Equal(new DateTime(2026, 12, 1), (DateTime)date.DataRow["MeasureDate"]);
                    // Cell rows sit in the site's own table and are filtered to this date, which
                    // finds the two default cells.
                    Assert.Equal(2, filled.getCellTable(category, site.KeyID).Select("DateID=" + date.KeyID).Length);
                }

                // Opening a missing path throws CannotOpenDBException and creates no file, whereas
                // a plain SQLite open would create an empty one.
                Assert.Throws<CannotOpenDBException>(() => RepositoryFile.Open(folder.PathOf("Missing.mdb")));
                Assert.False(File.Exists(folder.PathOf("Missing.mdb")));

                // a database of another kind: the tables are there, their columns are not
                using (var connection = new SqliteConnection("Data Source=" + folder.PathOf("Other.mdb"))) {
                    connection.Open();
                    foreach (string table in new[] { "ExmonsInfomation", "Projects", "Sites", "Banks", "Dates" }) {
                        using (var cmd = new SqliteCommand("CREATE TABLE " + table + " (Other TEXT)", connection)) cmd.ExecuteNonQuery();
                    }
                }
                Exception other = Assert.ThrowsAny<Exception>(() => RepositoryFile.Open(folder.PathOf("Other.mdb")));
                // The type is checked by its name, since this file has no reference to
                // System.Data.OleDb. The failure comes out as the provider's exception, not as
                // CannotOpenDBException.
                Assert.Equal("OleDbException", other.GetType().Name);
            }
        }

        [Fact]
        public void AddUpdateAndDeleteCascadeInFileAndDataSet()
        {
            using (var folder = new RepositoryFile()) {
                MDBManager mdb = folder.Create("Repository2008.mdb");
                // Both categories use the same file in turn: the first pass deletes its whole tree
                // before the second builds its own.
                foreach (DataCategory category in new[] { R, C }) {
                    DataInfo[] tree = Tree(mdb, category);
                    DataInfo root = tree[0], child = tree[1], site = tree[2], bank = tree[3], date = tree[4];
                    // This is the name of the site's cell table, checked after the root is
                    // deleted.
                    string cellTable = (category == R ? "Cells_S" : "ConCells_S") + site.KeyID;

                    // update: rename the group and the bank, move the date
                    mdb.getDataRow(child)["Name"] = "Renamed";
                    // Each change is made on the manager's own row and then stored with update.
                    // The reopened manager below shows that it reached the file.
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
                    // date2 sits under its own bank, so deleting it leaves the first date and its
                    // cells alone.
                    mdb.delete(date2);
                    Assert.Null(mdb.getDataRow(category, DataType.DATE, date2.KeyID));
                    Assert.Empty(RepositoryFile.Open(folder.PathOf("Repository2008.mdb")).getCellTable(category, site.KeyID).Select("DateID=" + date2.KeyID));

                    mdb.delete(root);
                    // No row is left in the Deleted state, so the deletes were accepted in the
                    // dataset and not only marked.
                    foreach (DataTable table in mdb.RepositoryDataSet.Tables) {
                        Assert.DoesNotContain(table.Rows.Cast<DataRow>(), r => r.RowState == DataRowState.Deleted);
                    }
                    // Deleting the group drops the whole cell table of its site, which existTable
                    // confirms on the manager that wrote the changes.
                    Assert.False(mdb.existTable(cellTable));
                    reopened = RepositoryFile.Open(folder.PathOf("Repository2008.mdb"));
                    string prefix = category == R ? "" : "Con";
                    foreach (string table in new[] { "Projects", "Sites", "Banks", "Dates" }) {
                        // The check runs on both the file and the live dataset, for this
                        // category's tables only.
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
                // 1.25 ohm lies between 1.2 and 1.5, so this bank gives a warning.
                Add.Cells(mdb, R, site.KeyID, Add.Date(mdb, R, DateTime.Today, warning.KeyID).KeyID, new[] { 2.2, 1.0 }, new[] { 2.2, 1.25 });
                DataInfo fail = Add.Bank(mdb, R, "Fail", site.KeyID);
                // Every resistance here passes. The third cell's 2.5 V is over the 2.4 V limit,
                // and that alone makes the bank fail.
                Add.Cells(mdb, R, site.KeyID, Add.Date(mdb, R, DateTime.Today, fail.KeyID).KeyID, new[] { 2.2, 1.0 }, new[] { 2.2, 1.1 }, new[] { 2.5, 1.0 });
                // This bank has no date, so it has no cells to judge and gives HasNotChild.
                DataInfo empty = Add.Bank(mdb, R, "Empty", site.KeyID);

                Assert.Equal(NodeState.NOMARL, mdb.getBankState(site.KeyID, normal[3].KeyID));
                Assert.Equal(NodeState.WARNING, mdb.getBankState(site.KeyID, warning.KeyID));
                Assert.Equal(NodeState.FAIL, mdb.getBankState(site.KeyID, fail.KeyID));
                Assert.Equal(NodeState.HasNotChild, mdb.getBankState(site.KeyID, empty.KeyID));

                // only the latest date counts: an older failing date does not
                Add.Cells(mdb, R, site.KeyID, Add.Date(mdb, R, DateTime.Today.AddDays(-9), warning.KeyID).KeyID, new[] { 2.2, 1.9 });
                Assert.Equal(NodeState.WARNING, mdb.getBankState(site.KeyID, warning.KeyID));

                mdb.UpdateBankState(fail.KeyID, (int)NodeState.FAIL);
                mdb.UpdateSiteState(site.KeyID, (int)NodeState.FAIL);
                // The group is stored as WARNING although a failing bank lies below it, so the
                // state is written as given and not derived from the banks.
                mdb.UpdateProjectState(normal[1].KeyID, (int)NodeState.WARNING);
                MDBManager reopened = RepositoryFile.Open(folder.PathOf("Repository2008.mdb"));
                Assert.Equal((int)NodeState.FAIL, reopened.RepositoryDataSet.Banks.FindByBankID(fail.KeyID).State);
                // getBankState only computes a state: this bank was never passed to
                // UpdateBankState, so it still reads UNKNOWN after reopening.
                Assert.Equal((int)NodeState.UNKNOWN, reopened.RepositoryDataSet.Banks.FindByBankID(warning.KeyID).State);
                Assert.Equal((int)NodeState.FAIL, reopened.RepositoryDataSet.Sites.FindBySiteID(site.KeyID).State);
                Assert.Equal((int)NodeState.WARNING, reopened.RepositoryDataSet.Projects.FindByProjectID(normal[1].KeyID).State);
            }
        }
    }
}
