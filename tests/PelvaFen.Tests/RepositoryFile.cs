/*
 * Gives each test its own working folder and builds repository files through MDBManager, then adds
 * rows level by level the way the program's sections do. RepositoryFile creates a fresh folder
 * with a temp subfolder and makes it the process's current directory. Dispose restores the old
 * directory and deletes the folder. The current directory is shared by the whole process, which is
 * why the assembly attribute turns off parallel test runs. Create writes a database, loads it back
 * through Open and stores the Version row. Open waits on the asynchronous load by polling
 * IsDataLoading. Each Add method needs the KeyID returned by the level above it, so a group comes
 * before its site, a site before its bank, a bank before its date, and a date before its cells.
 */
using System;
using System.IO;
using System.Threading;
using NorbeMex._2008.core.constants;
using NorbeMex._2008.core.dataBase;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PelvaFen.Tests
{
    /// <summary>
    /// A working folder (the current directory while the test runs, as the program's temp/ paths
    /// are relative to it) and repository files made and opened through MDBManager.
    /// </summary>
    public sealed class RepositoryFile : IDisposable
    {
        /// <summary>
        /// Captured by the field initializer, before the constructor body changes the current
        /// directory, so Dispose can put the original back.
        /// </summary>
        readonly string _oldDirectory = Directory.GetCurrentDirectory();
        public readonly string Folder;

        public RepositoryFile()
        {
            // The "N" format gives 32 hex digits with no dashes, so every test gets a distinct
            // folder under the system temp path.
            Folder = Path.Combine(Path.GetTempPath(), "pelvafen-" + Guid.NewGuid().ToString("N"));
            // CreateDirectory also creates any missing parents, so this one call makes both Folder
            // and Folder/temp.
            Directory.CreateDirectory(Path.Combine(Folder, "temp"));
            // The directory is changed only after the folder exists; from here on, relative temp/
            // paths resolve inside it.
            Directory.SetCurrentDirectory(Folder);
        }

        public string PathOf(string name)
        {
            return Path.Combine(Folder, name);
        }

        /// <summary> A new, empty repository file with its Version row, opened. </summary>
        public MDBManager Create(string name)
        {
            string path = PathOf(name);
            // One manager writes the file and a second one loads it through Open, so the returned
            // manager holds data read back from disk.
            new MDBManager().createDataBase(path, false);
            MDBManager mdb = Open(path);
            RepositoryDataSet.ExmonsInfomationRow version = mdb.RepositoryDataSet.ExmonsInfomation.NewExmonsInfomationRow();
            version.Version = 1.1;
            mdb.RepositoryDataSet.ExmonsInfomation.AddExmonsInfomationRow(version);
            // The Version row is saved with updateInfoMation before the manager is handed back, so
            // anything that reopens the file finds it.
            mdb.updateInfoMation();
            return mdb;
        }

        public static MDBManager Open(string path)
        {
            MDBManager mdb = new MDBManager();
            Exception error = null;
            // The completion callback only records e.Error; the error is checked after the polling
            // loop, and a load still running after the 60 s limit returns with no error.
            mdb.loadDatabaseAsync(path, null, (s, e) => error = e.Error);
            Wait(() => mdb.IsDataLoading);
            if (error != null) throw error;
            return mdb;
        }

        public static void Wait(Func<bool> busy)
        {
            // Polls every 10 ms until busy returns false or 60 s pass. It never throws on a
            // timeout, so callers must check their own result afterwards.
            DateTime end = DateTime.Now.AddSeconds(60);
            while (busy() && DateTime.Now < end) Thread.Sleep(10);
            // The extra 50 ms pause always happens, even when busy was already false on the first
            // check.
            Thread.Sleep(50);
        }

        public void Dispose()
        {
            Directory.SetCurrentDirectory(_oldDirectory);
            // Only IOException is caught, so a file that is still open leaves the folder behind;
            // any other exception from Delete propagates.
            try { Directory.Delete(Folder, true); } catch (IOException) { }
        }
    }

    /// <summary> Adds groups, sites, banks, dates and cells through the sections, as the program does. </summary>
    public static class Add
    {
        /// <summary>
        /// A parentID of 0 makes a top-level group; the tests find roots by ParentID == 0.
        /// </summary>
        public static DataInfo Project(MDBManager mdb, DataCategory category, string name, int parentID)
        {
            var row = mdb.newDataRow(category, DataType.PROJECT);
            row["Name"] = name;
            row["ParentID"] = parentID;
            // The KeyID of the returned DataInfo is the id that the next level passes as its
            // parent.
            return mdb.getDataBsaseSectioin(category, DataType.PROJECT).AddDataRow(row);
        }

        public static DataInfo Site(MDBManager mdb, DataCategory category, string name, int projectID)
        {
            var row = mdb.newDataRow(category, DataType.SITE);
            row["Name"] = name;
            row["ProjectID"] = projectID;
            return mdb.getDataBsaseSectioin(category, DataType.SITE).AddDataRow(row);
        }

        public static DataInfo Bank(MDBManager mdb, DataCategory category, string name, int siteID)
        {
            var row = mdb.newDataRow(category, DataType.BANK);
            row["Name"] = name;
            row["SiteID"] = siteID;
            // Every bank gets 3 cells and the same fixed alarm limits. The fail limit is written
            // by column index, not by name.
            row["Cell"] = 3;
            row["Imped_unit"] = 1.0;      // reference resistance
            row["Imped_alarm1"] = 120.0;  // warning at 120 %
            row[10] = 150.0;              // fail at 150 %
            row["bottom_volt_alarm"] = 2.0;
            row["top_volt_alarm"] = 2.4;
            row["temper_alarm"] = 40.0;
            return mdb.getDataBsaseSectioin(category, DataType.BANK).AddDataRow(row);
        }

        public static DataInfo Date(MDBManager mdb, DataCategory category, DateTime date, int bankID)
        {
            var row = mdb.newDataRow(category, DataType.DATE);
            row["MeasureDate"] = date;
            row["BankID"] = bankID;
            row["Tester"] = "tester";
            return mdb.getDataBsaseSectioin(category, DataType.DATE).AddDataRow(row);
        }

        /// <summary> Cells (voltage, resistance) of one date, written at once as MdbCopyDataHelper does. </summary>
        public static void Cells(MDBManager mdb, DataCategory category, int siteID, int dateID, params double[][] cells)
        {
            // Cell rows go through a section that takes the site id on every call, as the cells
            // are stored per site (the delete test checks a table "Cells_S" + site). Each double[]
            // is {voltage, resistance} and cells are named "1", "2", … in order. Two arrays give
            // cells "1" and "2"; an array with fewer than two values throws.
            IDataBaseSection section = mdb.getDataBsaseSectioin(category, DataType.CELL);
            int i = 1;
            foreach (double[] cell in cells) {
                var row = section.newDataRow(siteID);
                row["CellName"] = (i++).ToString();
                row["Voltage"] = cell[0];
                row["InternalResist"] = cell[1];
                row["Temperature"] = 25.0;
                // setParentID ties each cell to its measuring date.
                section.setParentID(row, dateID);
                section.AddDataRow(row, siteID);
            }
            // The section is written once, after every row has been added.
            section.update(siteID);
        }
    }
}
