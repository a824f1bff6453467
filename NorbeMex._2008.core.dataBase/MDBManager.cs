/*
 * Manages a password-protected Jet database file of measurement data. The data is kept in two
 * parallel hierarchies, resistance and connection, and each runs projects, sites, banks, dates and
 * per-site cell tables. The constructor registers a section object for each category and data type
 * in a DataBaseClinic, and most public calls resolve a category and type through it to the section
 * that does the work. Loading checks the required tables, adds missing columns, deletes orphaned
 * rows, then fills a shared RepositoryDataSet through typed table adapters and reports progress
 * steps for a background worker. Upgrading copies rows from an older manager into a freshly
 * created file. Connection use is serialized on dbAccessLock, and most helpers open the connection
 * only when it is closed and close it again afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data.OleDb;
using System.Data;
using System.ComponentModel;

using NorbeMex._2008.core.constants;

namespace NorbeMex._2008.core.dataBase
{
    /// <summary>
    /// Works through _dbConnection and the in-memory RepositoryDataSet. The section objects
    /// registered in the constructor receive this instance and work against both.
    /// </summary>
    public class MDBManager : AbsMDBManager
    {
        static TraceHelper trace = new TraceHelper("MDBManager");

        /// <summary>
        /// Connection string prefix for the Jet OLE DB provider, with a database password.
        /// openDatabase and createDataBase append the file path after "Data source=", so a path of
        /// C:\data\a.mdb ends the string with Data source=C:\data\a.mdb.
        /// </summary>
        static readonly string EXMONS2008_MDB_DATASOURCE = 
            @"Provider=Microsoft.Jet.OLEDB.4.0;Jet OLEDB:Database Password=DB_PASSWORD_PLACEHOLDER;Data source=";


        /// <summary>
        /// Removes child projects whose parent no longer exists; rows with parentID 0 are roots and
        /// are kept. One run removes only one level of orphans, so CleanProjects repeats it until
        /// no row is affected.
        /// </summary>
        const string CleanProjectQuery = "delete from projects where parentID <> 0 AND parentID not in (select projectID from Projects)";
        /// <summary>
        /// Lists the sites that CleanSiteQuery will remove, so their per-site Cells_S tables can be
        /// dropped afterwards; once the delete has run, these IDs can no longer be found.
        /// </summary>
        const string SelectCleanSiteQuery = "SELECT SiteID FROM Sites where projectid not in (select projectID from Projects)";
        const string CleanSiteQuery = "DELETE FROM Sites where projectid not in (select projectID from Projects)";
        /// <summary>
        /// Deletes banks whose site is gone. It must run after the site delete so that banks of
        /// sites removed in the same pass are caught.
        /// </summary>
        const string CleanBankQuery = "DELETE FROM Banks where siteid not in (select siteid from sites)";
        /// <summary>
        /// Deletes dates whose bank is gone; it runs after CleanBankQuery for the same reason.
        /// </summary>
        const string CleanDateQuery = "DELETE FROM dates where bankid not in (select bankid from banks)";

        /// <summary>
        /// Connection-side counterparts of the queries above, against the Con* tables. The
        /// CleanCon* methods use them; loadDatabase does not call those methods.
        /// </summary>
        const string CleanConProjectQuery = "delete from conprojects where parentID <> 0 AND parentID not in (select projectID from conProjects)";
        const string SelectCleanConSiteQuery = "SELECT SiteID FROM ConSites where projectid not in (select projectID from ConProjects)";
        const string CleanConSiteQuery = "DELETE FROM ConSites where projectid not in (select projectID from ConProjects)";
        const string CleanConBankQuery = "DELETE FROM ConBanks where siteid not in (select siteid from Consites)";
        const string CleanConDateQuery = "DELETE FROM Condates where bankid not in (select bankid from Conbanks)";

        /// <summary>
        /// In-memory copy of the repository tables. initDataSet creates it once, and getCellAdapter
        /// and getConCellAdapter hand it to each cell adapter they create.
        /// </summary>
        private RepositoryDataSet m_dbDataSet;
        /// <summary>
        /// Typed table adapters for the fixed tables, each bound to _dbConnection when initDataSet
        /// first runs.
        /// </summary>
        private RepositoryDataSetTableAdapters.TableAdapterManager m_adapterManager;

        /// <summary>
        /// Maps a DataCategory to a DataBaseTeam, which maps a DataType to the section object that
        /// handles that table; the constructor fills it.
        /// </summary>
        private DataBaseClinic _mesuredDataClinic = new DataBaseClinic();

        /// <summary>
        /// Per-site adapters for the Cells_S tables, keyed by site ID and created lazily. Read it
        /// through CellDataAdapters, so that the dictionary exists before use.
        /// </summary>
        private Dictionary<int, CellDataAdapter> _cellDataAdapters;
        /// <summary>
        /// Per-site adapters for the ConCells_S tables, kept apart from the resistance adapters and
        /// also read through its lazily creating property.
        /// </summary>
        private Dictionary<int, ConCellDataAdapter> _conCellDataAdapters;

        //db 접근 상호배제
        public object dbAccessLock = new object();


        /// <summary>
        ///  1. 명령 수행 시 행우너 섹션 객체를 제공하는 테이블 사용 클래스
        ///  2. Section 객체들의 팀(DataBaseTeam)을 가짐.
        /// </summary>
        internal DataBaseClinic MeasuredDataClinic
        {
            get { return _mesuredDataClinic; }
        }

        /// <summary>
        /// Builds the routing table used by most public members: for each of the two categories, a
        /// team holding project, site, bank, date and cell sections. Each section receives this
        /// manager instance.
        /// </summary>
        public MDBManager()
            : base()
        {
            DataBaseTeam resistanceDataBaseTeam = new DataBaseTeam();
            resistanceDataBaseTeam.resist(DataType.PROJECT, new DataBaseSectionOfProjects(this));
            resistanceDataBaseTeam.resist(DataType.SITE, new DataBaseSectionOfSites(this));
            resistanceDataBaseTeam.resist(DataType.BANK, new DataBaseSectionOfBanks(this));
            resistanceDataBaseTeam.resist(DataType.DATE, new DataBaseSectionOfDates(this));
            resistanceDataBaseTeam.resist(DataType.CELL, new DataBaseSectionOfCell(this));
            this.MeasuredDataClinic.resist(DataCategory.RESISTANCE, resistanceDataBaseTeam);

            DataBaseTeam conDataBaseTeam = new DataBaseTeam();
            conDataBaseTeam.resist(DataType.PROJECT, new DataBaseSectionOfConProjects(this));
            conDataBaseTeam.resist(DataType.SITE, new DataBaseSectionOfConSites(this));
            conDataBaseTeam.resist(DataType.BANK, new DataBaseSectionOfConBanks(this));
            conDataBaseTeam.resist(DataType.DATE, new DataBaseSectionOfConDates(this));
            conDataBaseTeam.resist(DataType.CELL, new DataBaseSectionOfConCell(this));
            this.MeasuredDataClinic.resist(DataCategory.CONNECTION, conDataBaseTeam);
        }

        /// <summary>
        /// Brings an opened file into memory. The order matters: table check, column additions,
        /// data set setup, orphan cleanup, then parents filled before children. It reports six
        /// progress steps in all, the count that LoadBackgroundWorker_DoWork passes to
        /// initLoadProgress, and ends by calling closeDatabase.
        /// </summary>
        public void loadDatabase()
        {
            // Throws CannotOpenDBException when any of the five required resistance tables is
            // missing. As a side effect, CheckDataTables may create the connection tables.
            if (!this.CheckDataTables()) {
                throw new CannotOpenDBException();
            }

            bool isNeedToClose;
            lock (this.dbAccessLock) {
                isNeedToClose = false;
                try {
                    // The column checks issue ALTER and UPDATE commands, which need an open
                    // connection. isNeedToClose records whether this method opened it, so the
                    // finally block leaves a connection the caller had open as it was.
                    if (this._dbConnection.State != ConnectionState.Open) {
                        this._dbConnection.Open();
                        isNeedToClose = true;
                    }


                    // Adds columns that the file lacks, so the typed adapters filled below find
                    // the columns they select.
                    this.CheckProjectColumn();
                    this.CheckSiteColumn();
                    this.CheckBankColumn();
                    this.CheckDatesColumn();
                } finally {
                    if (isNeedToClose) {
                        if (this._dbConnection.State == ConnectionState.Open) {
                            this._dbConnection.Close();
                        }
                    }
                }
            }

            // Creates the data set and adapters on first use; they must exist before the Fill
            // calls below.
            this.initDataSet();

            // Deletes orphaned resistance projects, sites, banks and dates before filling, so the
            // data set receives no rows whose parent is gone. Connection tables and cell tables
            // are not cleaned here.
            this.CleanDataBases();

            nextLoadStep();
            lock (this.dbAccessLock) {

                // ExmonsInfomation is filled first because its Version decides how Projects is
                // filled.
                this.m_adapterManager.ExmonsInfomationTableAdapter.Fill(this.m_dbDataSet.ExmonsInfomation);
                nextLoadStep();

                // If ExmonsInfomation is empty, Projects is not filled and stays empty in memory.
                // Version 1.0 selects FillByWithoutParent; any other value, such as the 1.1
                // written by UpgradeBackgroundWorker_DoWork, selects FillBySafety.
                if (0 < this.m_dbDataSet.ExmonsInfomation.Count) {
                    if (1.0 == this.m_dbDataSet.ExmonsInfomation[0].Version) {
                        this.m_adapterManager.ProjectsTableAdapter.FillByWithoutParent(this.m_dbDataSet.Projects);
                    } else {
                        this.m_adapterManager.ProjectsTableAdapter.FillBySafety(this.m_dbDataSet.Projects);
                    }
                }
                // At each level the resistance and connection tables are filled side by side,
                // parents before children, with one progress step per level.
                this.m_adapterManager.ConProjectsTableAdapter.Fill(this.m_dbDataSet.ConProjects);
                nextLoadStep();

                this.m_adapterManager.SitesTableAdapter.FillBySafety(this.m_dbDataSet.Sites);
                this.m_adapterManager.ConSitesTableAdapter.Fill(this.m_dbDataSet.ConSites);
                nextLoadStep();

                this.m_adapterManager.BanksTableAdapter.FillBySafety(this.m_dbDataSet.Banks);
                this.m_adapterManager.ConBanksTableAdapter.Fill(this.m_dbDataSet.ConBanks);
                nextLoadStep();

                this.m_adapterManager.DatesTableAdapter.Fill(this.m_dbDataSet.Dates);
                this.m_adapterManager.ConDatesTableAdapter.Fill(this.m_dbDataSet.ConDates);
            }
            nextLoadStep();

            this.closeDatabase();
        }


        /// <summary>
        /// Refills resistance tables from the database, from a given level down. Depth 3 or more
        /// refills projects, sites, banks and dates; 2 refills sites, banks and dates; 1 refills
        /// banks and dates; 0 refills only dates; a negative depth refills nothing. These fills do
        /// not take dbAccessLock.
        /// </summary>
        public void ReloadResistDb(int depth)
        {
            if (3 <= depth) {
                this.m_adapterManager.ProjectsTableAdapter.FillBySafety(this.m_dbDataSet.Projects);
            }

            if (2 <= depth) {
                this.m_adapterManager.SitesTableAdapter.FillBySafety(this.m_dbDataSet.Sites);
            }

            if (1 <= depth) {
                this.m_adapterManager.BanksTableAdapter.FillBySafety(this.m_dbDataSet.Banks);
            }

            if (0 <= depth) {
                this.m_adapterManager.DatesTableAdapter.Fill(this.m_dbDataSet.Dates);
            }
        }
        
        /// <summary>
        /// Uses the same depth rule as ReloadResistDb for the connection tables, with the plain
        /// Fill queries instead of FillBySafety.
        /// </summary>
        public void ReloadConnectDb(int depth)
        {
            if (3 <= depth) {
                this.m_adapterManager.ConProjectsTableAdapter.Fill(this.m_dbDataSet.ConProjects);
            }

            if (2 <= depth) {
                this.m_adapterManager.ConSitesTableAdapter.Fill(this.m_dbDataSet.ConSites);
            }

            if (1 <= depth) {
                this.m_adapterManager.ConBanksTableAdapter.Fill(this.m_dbDataSet.ConBanks);
            }

            if (0 <= depth) {
                this.m_adapterManager.ConDatesTableAdapter.Fill(this.m_dbDataSet.ConDates);
            }
        }

        /// <summary>
        /// Opens the file and loads it with progress hidden. An OleDbException from opening, for
        /// example a wrong path, becomes CannotOpenDBException. Exceptions from the load itself
        /// pass through unchanged.
        /// </summary>
        protected void loadDatabase(string filePath)
        {
            try {
                this.openDatabase(filePath);
            }
            catch (OleDbException) {
                throw new CannotOpenDBException();
            }

            this.ShowPrograss = false;
            this.loadDatabase();
        }

        void CheckProjectColumn()
        {
            // The restriction array is catalog, schema, table name. Only the table name is fixed,
            // so the result has one row per column of Projects, each with a COLUMN_NAME.
            DataTable schema = this._dbConnection.GetOleDbSchemaTable(
              OleDbSchemaGuid.Columns, new object[] { null, null, "Projects" });

            string command = @"Alter table [Projects] add ";
            // Adds State only when no schema row names it, so running this again on an upgraded
            // file changes nothing.
            if (0 == schema.Select("COLUMN_NAME='State'").Length) {
                using (OleDbCommand cmd = new OleDbCommand(command + "State INTEGER default -1", this._dbConnection)) {
                    cmd.ExecuteNonQuery();
                }
                // Makes rows that existed before the column was added hold -1 as well, the same
                // value the DEFAULT gives to new rows.
                using (OleDbCommand cmd = new OleDbCommand(@"Update Projects set State=-1", this._dbConnection)) {
                    cmd.ExecuteNonQuery();
                }
            }
        }

        void CheckSiteColumn()
        {
            DataTable schema = this._dbConnection.GetOleDbSchemaTable(
                  OleDbSchemaGuid.Columns, new object[] { null, null, "Sites" });

            string command = @"Alter table [Sites] add ";
            if (0 == schema.Select("COLUMN_NAME='State'").Length) {
                using (OleDbCommand cmd = new OleDbCommand(command + "State INTEGER default -1", this._dbConnection)) {
                    cmd.ExecuteNonQuery();
                }
                using (OleDbCommand cmd = new OleDbCommand(@"Update Sites set State=-1", this._dbConnection)) {
                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Adds up to three Banks columns independently. Each test uses the schema read once at the
        /// start, which works because the three names differ and none is added twice.
        /// </summary>
        void CheckBankColumn()
        {
            DataTable schema = this._dbConnection.GetOleDbSchemaTable(
                 OleDbSchemaGuid.Columns, new object[] { null, null, "Banks" });

            string command = @"Alter table [Banks] add ";
            if (0 == schema.Select("COLUMN_NAME='SGOverAlarm'").Length) {
                using (OleDbCommand cmd = new OleDbCommand(command + "SGOverAlarm DOUBLE", this._dbConnection)) {
                    cmd.ExecuteNonQuery();
                }
            }

            if (0 == schema.Select("COLUMN_NAME='SGUnderAlarm'").Length) {
                using (OleDbCommand cmd = new OleDbCommand(command + "SGUnderAlarm DOUBLE", this._dbConnection)) {
                    cmd.ExecuteNonQuery();
                }
            }

            // Only State gets a default and a back-fill; the two alarm columns are added with no
            // value.
            if (0 == schema.Select("COLUMN_NAME='State'").Length) {
                using (OleDbCommand cmd = new OleDbCommand(command + "State INTEGER default -1", this._dbConnection)) {
                    cmd.ExecuteNonQuery();
                }

                using (OleDbCommand cmd = new OleDbCommand(@"Update Banks set State=-1", this._dbConnection)) {
                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Adds a Tester text column to Dates and to ConDates. CheckDataTables runs earlier in
        /// loadDatabase and creates the connection tables when ConProjects is absent.
        /// </summary>
        void CheckDatesColumn()
        {
            DataTable schema = this._dbConnection.GetOleDbSchemaTable(
                  OleDbSchemaGuid.Columns, new object[] { null, null, "Dates" });

            string command = @"Alter table Dates add ";
            if (0 == schema.Select("COLUMN_NAME='Tester'").Length) {
                using (OleDbCommand cmd = new OleDbCommand(command + "Tester TEXT", this._dbConnection)) {
                    cmd.ExecuteNonQuery();
                }
            }

            // ConDates is checked with its own schema read, because the Dates schema says nothing
            // about it.
            DataTable conschema = this._dbConnection.GetOleDbSchemaTable(
                 OleDbSchemaGuid.Columns, new object[] { null, null, "ConDates" });

            command = @"Alter table ConDates add ";
            if (0 == conschema.Select("COLUMN_NAME='Tester'").Length) {
                using (OleDbCommand cmd = new OleDbCommand(command + "Tester TEXT", this._dbConnection)) {
                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Resolves a category and data type to the registered section, going from clinic to team
        /// to section. The routing members below follow the same two steps.
        /// </summary>
        public override IDataBaseSection getDataBsaseSectioin(DataCategory dataCategory, DataType dataType)
        {
            DataBaseTeam team = this.MeasuredDataClinic.requestTeam(dataCategory);
            return team.requestSection(dataType);
        }

        /// <summary>
        /// Reports whether the file holds ExmonsInfomation, Projects, Sites, Banks and Dates,
        /// matched by exact name. When all five exist but ConProjects does not, the four connection
        /// tables are created here. createConnectionDataBase takes dbAccessLock again on the same
        /// thread, which a C# lock allows.
        /// </summary>
        protected override bool CheckDataTables()
        {
            bool isNeedClose = false;
            bool foundExmonsInfomation = false;
            bool foundProject = false;
            bool foundSite = false;
            bool foundBank = false;
            bool foundDate = false;
            bool foundConProject = false;
            bool result;

            lock (this.dbAccessLock) {
                if (this._dbConnection.State != ConnectionState.Open) {
                    this._dbConnection.Open();
                    isNeedClose = true;
                }


                // GetSchema("Tables") returns one row per table, with its name in TABLE_NAME. An
                // empty or null result fails the check.
                DataTable tableSchema = this._dbConnection.GetSchema("Tables");
                if (tableSchema == null)
                    return false;
                if (tableSchema.Rows.Count == 0)
                    return false;

                foreach (DataRow tableRow in tableSchema.Rows) {
                    string tableName = tableRow["TABLE_NAME"].ToString();
                    if ("ExmonsInfomation" == tableName) {
                        foundExmonsInfomation = true;
                        continue;
                    } else if ("Projects" == tableName) {
                        foundProject = true;
                        continue;
                    } else if ("Sites" == tableName) {
                        foundSite = true;
                        continue;
                    } else if ("Banks" == tableName) {
                        foundBank = true;
                    } else if ("Dates" == tableName) {
                        foundDate = true;
                    } else if ("ConProjects" == tableName) {
                        foundConProject = true;
                        continue;
                    }
                }
                // ConProjects plays no part in the result, so a file without connection tables is
                // still accepted.
                result = (foundExmonsInfomation && foundProject && foundSite && foundBank && foundDate);

                if (result && !foundConProject) {
                    createConnectionDataBase(this._dbConnection);
                }
            }

            // Closes the connection, outside the lock, only if this method opened it.
            if (isNeedClose) {
                this._dbConnection.Close();
            }
            return result;
        }

        /// <summary>
        /// Background entry point for a normal load. Progress is shown only while loadDatabase
        /// runs.
        /// </summary>
        protected override void LoadBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker oBgWorker = sender as BackgroundWorker;

            this.initLoadProgress(oBgWorker, 6);
            this.ShowPrograss = true;
            this.loadDatabase();
            this.ShowPrograss = false;
        }

        /// <summary>
        /// Replaces _dbConnection with a new connection to filePath and opens it. Adapters already
        /// created by initDataSet, and cached cell adapters, keep the connection object they were
        /// given before.
        /// </summary>
        protected override void openDatabase(string filePath)
        {
            this._dbConnection = new System.Data.OleDb.OleDbConnection(MDBManager.EXMONS2008_MDB_DATASOURCE + filePath);
            this._dbConnection.Open();
            this.FilePath = filePath;
        }

        /// <summary>
        /// Picks an unused file name under .\temp for the upgraded database and creates that file,
        /// returning its path.
        /// </summary>
        string createNewMDBFileNameWithOldMdb(IMDBManager oldManager)
        {
            // The stem is everything before the first dot, so "site.v2.mdb" gives "site". A name
            // with no dot makes IndexOf return -1, and Substring then throws
            // ArgumentOutOfRangeException.
            int subpoint = oldManager.FileName.IndexOf(".");
            string filestem = oldManager.FileName.Substring(0, subpoint);

            int revi=1;
            string newFileName;
            do {
                // Tries site001.mdb, then site002.mdb and so on, and stops at the first name not
                // on disk. With site001 and site002 present, the result is .\temp\site003.mdb.
                // After 999 the number grows to four digits.
                newFileName = System.IO.Path.Combine(".", "temp", string.Format("{0}{1:D3}.mdb", filestem, revi++));
            } while (System.IO.File.Exists(newFileName));

            // Creates the file with empty fixed and connection tables; isMakeCell is false, so no
            // Cells_S1 table is made here.
            this.createDataBase(newFileName, false);
            return newFileName;
        }

        /// <summary>
        /// Copies resistance data from an older file into the new one. availableDataTables holds
        /// one grouped table per site and bank, whose rows carry a SiteName, Bank and Date;
        /// sourceSet supplies site details, bank settings and cell readings. New site, bank and
        /// date rows go through their sections, and the generated keys come back in DataInfo.KeyID.
        /// </summary>
        void UpgradeResistanceCategory(List<DataTable> availableDataTables, DataSet sourceSet)
        {
            DataBaseTeam team = this.MeasuredDataClinic.requestTeam(DataCategory.RESISTANCE);
            string siteperson = null;
            string sitemobileNumber = null;
            string sitetelphone = null;
            string sitefax = null;
            string siteaddress = null;
            string siteMemos = null;

            IDataBaseSection projectsection = team.requestSection(DataType.PROJECT);
            // Each row of IBEX_SiteInfomation becomes a top-level project named after the site.
            // The contact variables are overwritten on each row, so every site created below
            // receives the contact details of the last row.
            DataTable sitesTable = sourceSet.Tables["IBEX_SiteInfomation"];
            if (0 < sitesTable.Rows.Count) {
                foreach (DataRow siteinfo in sitesTable.Rows) {
                    RepositoryDataSet.ProjectsRow row = this.RepositoryDataSet.Projects.NewProjectsRow();
                    row.Name = siteinfo["SiteName"].ToString();
                    row.ParentID = 0;
                    projectsection.AddDataRow(row);

                    siteperson = siteinfo["Person"].ToString();
                    sitemobileNumber = siteinfo["Mobile"].ToString();
                    sitetelphone = siteinfo["Telephone"].ToString();
                    sitefax = siteinfo["Fax"].ToString();
                    siteaddress = siteinfo["Address"].ToString();
                    siteMemos = siteinfo["Memo"].ToString();
                }
            } else {
                // With no site information, a single project named NewProject is created for the
                // sites below to belong to.
                RepositoryDataSet.ProjectsRow projectRow = this.RepositoryDataSet.Projects.NewProjectsRow();
                projectRow.Name = "NewProject";
                projectRow.ParentID = 0;
                projectsection.AddDataRow(projectRow);
            }

            // State of the walk: the current site and bank names mark where a new site or bank
            // starts in the ordered source rows, and the IDs hold the keys that the sections
            // returned for them.
            string curSiteName = "";
            string curBankName = "";
            string curDate = "";

            int curSiteID = 0;
            int curBankID = 0;
            int curDateID = 0;


            // Numbers cells from 1 across all sites, banks and dates of the resistance copy,
            // without restarting per site.
            int curCellID = 0;

            IDataBaseSection sitesection = team.requestSection(DataType.SITE);
            // The bank section is requested but not kept; createBankByOldversion looks it up
            // itself.
            team.requestSection(DataType.BANK);
            IDataBaseSection datessection = team.requestSection(DataType.DATE);

            foreach (DataTable table in availableDataTables) {
                foreach (DataRow rowFromsource in table.Rows) {
                    // Add SiteTable
                    if (curSiteName != rowFromsource["SiteName"].ToString()) {
                        // A new site starts whenever SiteName differs from the previous row's.
                        // Source rows therefore need to be grouped by site, because a name that
                        // reappears after another site produces a second site row.
                        curSiteName = rowFromsource["SiteName"].ToString();
                        RepositoryDataSet.SitesRow row = this.RepositoryDataSet.Sites.NewSitesRow();
                        row.Name = curSiteName;
                        row.Person = siteperson;
                        row.Mobile = sitemobileNumber;
                        row.Telephone = sitetelphone;
                        row.Fax = sitefax;
                        row.Address = siteaddress;
                        row.Memos = siteMemos;
                        // Attaches sites to project ID 1. In the freshly created file, the
                        // Projects identity starts at 1, and that key goes to the first project
                        // added above.
                        row.ProjectID = 1;

                        DataInfo newsiteinfo = sitesection.AddDataRow(row);
                        curSiteID = newsiteinfo.KeyID;
                        // Clearing the bank name forces a new bank under the new site, even when
                        // the site's first bank has the same name as the previous site's last
                        // bank.
                        curBankName = "";
                    }


                    // Add BankTable
                    if (curBankName != rowFromsource["Bank"].ToString()) {
                        curBankID++;
                        curBankName = rowFromsource["Bank"].ToString();
                        // curBankID takes the key returned for the new bank row.
                        DataInfo newbankinfo = this.createBankByOldversion(sourceSet, curSiteName, curBankName, curSiteID);
                        curBankID = newbankinfo.KeyID;
                    }

                    // add DateTAble
                    curDate = rowFromsource["Date"].ToString();
                    // Each source row adds one date row, so a repeated site, bank and date
                    // combination yields two date rows.
                    RepositoryDataSet.DatesRow daterow = this.RepositoryDataSet.Dates.NewDatesRow();
                    // DateTime.Parse reads the text with the current culture. It throws
                    // FormatException on text it cannot parse, and nothing here catches that.
                    daterow.MeasureDate = DateTime.Parse(curDate);
                    daterow.BankID = curBankID;
                    DataInfo newdateinfo = datessection.AddDataRow(daterow);
                    curDateID = newdateinfo.KeyID;

                    // Builds a filter on the same site, bank and date text used for the new date
                    // row; the matching readings come back sorted by Cell.
                    string expression = String.Format("SiteName = '{0}' And Bank = '{1}' And Date = '{2}'",
                    curSiteName, curBankName, curDate);
                    DataRow[] cellrows = sourceSet.Tables["IBEX_Data"].Select(expression, "Cell");
                    foreach (DataRow _row in cellrows) {
                        curCellID++;
                        // Targets the in-memory table for the site just created, for example
                        // Cells_S4 for site key 4. That table must be present in the data set when
                        // the site's first cell is added.
                        DataTable currRepoCellTable = this.RepositoryDataSet.Tables["Cells_S" + curSiteID];
                        DataRow newCellRow = currRepoCellTable.NewRow();

                        newCellRow["CellID"] = curCellID;
                        newCellRow["CellName"] = _row["Cell"].ToString().Trim();
                        newCellRow["Voltage"] = _row["Voltage"].ToString();
                        newCellRow["InternalResist"] = _row["InternalResist"].ToString();
                        // A temperature of "-" means no reading, so that column is left unset.
                        // Other values are stored as text and converted by the column's type.
                        if ("-" != _row["Temperature"].ToString()) {
                            newCellRow["Temperature"] = _row["Temperature"].ToString();
                        }
                        newCellRow["DateID"] = curDateID;
                        currRepoCellTable.Rows.Add(newCellRow);
                        this.nextLoadStep();
                    }

                    // Writes the cells added for this date through the site's cell adapter before
                    // the next source row. getCellAdapter creates the adapter on first use.
                    this.getCellAdapter(curSiteID).Update(this.m_dbDataSet);
                }
            }
        }

        /// <summary>
        /// Connection counterpart of UpgradeResistanceCategory. It creates one fixed project named
        /// "connection resistance" and gives sites no contact details. Readings come from
        /// IBEX_Data_Clone, bank settings from IBEX_Info_Clone, and cells go to ConCells_S tables.
        /// </summary>
        void UpgradeConnectiongCategory(List<DataTable> availableDataTables, DataSet sourceSet)
        {
            DataBaseTeam team = this.MeasuredDataClinic.requestTeam(DataCategory.CONNECTION);
            IDataBaseSection conprojectsection = team.requestSection(DataType.PROJECT);
            RepositoryDataSet.ConProjectsRow projectrow = this.RepositoryDataSet.ConProjects.NewConProjectsRow();
            projectrow.Name = "connection resistance";
            projectrow.ParentID = 0;
            conprojectsection.AddDataRow(projectrow);

            string curSiteName = "";
            string curBankName = "";
            string curDate = "";

            int curSiteID = 0;
            int curBankID = 0;
            int curDateID = 0;


            int curCellID = 0;

            IDataBaseSection consitesection = team.requestSection(DataType.SITE);
            IDataBaseSection condatesection = team.requestSection(DataType.DATE);

            foreach (DataTable table in availableDataTables) {
                foreach (DataRow rowFromsource in table.Rows) {
                    // Add SiteTable
                    if (curSiteName != rowFromsource["SiteName"].ToString()) {
                        curSiteName = rowFromsource["SiteName"].ToString();
                        RepositoryDataSet.ConSitesRow siterow = this.RepositoryDataSet.ConSites.NewConSitesRow();
                        siterow.Name = curSiteName;
                        // Points at ConProjects key 1, the project just created in the new file's
                        // empty ConProjects table.
                        siterow.ProjectID = 1;
                        DataInfo newsiteinfo = consitesection.AddDataRow(siterow);
                        curSiteID = newsiteinfo.KeyID;
                        curBankName = "";
                    }

                    // Add BankTable
                    if (curBankName != rowFromsource["Bank"].ToString()) {
                        curBankID++;
                        curBankName = rowFromsource["Bank"].ToString();
                        DataInfo newbankinfo = createConBankByOldversion(sourceSet, curSiteName, curBankName, curSiteID);
                        curBankID = newbankinfo.KeyID;
                    }

                    // add DateTAble
                    curDate = rowFromsource["Date"].ToString();
                    RepositoryDataSet.ConDatesRow daterow = this.RepositoryDataSet.ConDates.NewConDatesRow();
                    daterow.MeasureDate = DateTime.Parse(curDate);
                    daterow.BankID = curBankID;
                    DataInfo newdateinfo = condatesection.AddDataRow(daterow);
                    curDateID = newdateinfo.KeyID;

                    string expression = String.Format("SiteName = '{0}' And Bank = '{1}' And Date = '{2}'",
                    curSiteName, curBankName, curDate);
                    // Readings come from the clone table, with the same site, bank and date filter
                    // and the same Cell ordering as the resistance copy.
                    DataRow[] cellrows = sourceSet.Tables["IBEX_Data_Clone"].Select(expression, "Cell");
                    foreach (DataRow _row in cellrows) {
                        curCellID++;
                        // curCellID is local to this method, so connection cells are numbered from
                        // 1 again, separately from the resistance copy.
                        DataTable currRepoCellTable = this.RepositoryDataSet.Tables["ConCells_S" + curSiteID];
                        DataRow newCellRow = currRepoCellTable.NewRow();

                        newCellRow["CellID"] = curCellID;
                        newCellRow["CellName"] = _row["Cell"].ToString().Trim();
                        newCellRow["Voltage"] = _row["Voltage"].ToString();
                        newCellRow["InternalResist"] = _row["InternalResist"].ToString();
                        if ("-" != _row["Temperature"].ToString()) {
                            newCellRow["Temperature"] = _row["Temperature"].ToString();
                        }
                        newCellRow["DateID"] = curDateID;
                        currRepoCellTable.Rows.Add(newCellRow);
                        this.nextLoadStep();
                    }

                    // Writes this date's connection cells through the site's ConCells adapter
                    // before moving on.
                    this.getConCellAdapter(curSiteID).Update(this.m_dbDataSet);
                }
            }
        }

        /// <summary>
        /// Runs the whole upgrade on the worker thread. e.Argument must be an MDBManager2005;
        /// anything else makes oldmdb null, and the first use of it throws NullReferenceException.
        /// </summary>
        protected override void UpgradeBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker oBgWorker = sender as BackgroundWorker;

            MDBManager2005 oldmdb = e.Argument as MDBManager2005;
            // Creates the target file under .\temp. The file is opened and loaded only after the
            // source tables have been gathered.
            string newFileName = this.createNewMDBFileNameWithOldMdb(oldmdb);
            // 업그레이드에 필요한  데이터 테이블을 수집합니다.
            // 수집된 테이블들은 내부에서 정보를 보내지 않기 때문에,
            // 데이터 베이스 업그레이드가 종료되어도, 가비지 컬렉터에 의해 관리되어
            // 별도로 클로징 하지 않아도 당패가 발생하지 않을 것 입니다.
            List<DataTable> sourceresistset = new List<DataTable>();
            List<DataTable> sourceconnectionset = new List<DataTable>();
            int nTotalData = 0;
            // Fetches one grouped table per site and bank pair from the older file. The sum of
            // their CellCount values sizes the progress bar, because each copied cell takes one
            // step.
            DataTable resistable = oldmdb.getAvailableTableGroupBySiteBankNames();
            foreach (DataRow item in resistable.Rows) {
                DataTable resisTable = oldmdb.getTableGroupBySiteBank(item["SiteName"].ToString(), item["Bank"].ToString());
                sourceresistset.Add(resisTable);
                foreach (DataRow row in resisTable.Rows) {
                    // CellCount is unboxed straight to int, so the column must hold Int32 values;
                    // any other type throws InvalidCastException.
                    nTotalData += (int)row["CellCount"];
                }
            }

            DataTable contable = oldmdb.getAvailableConTableGroupBySiteBankNames();
            foreach (DataRow item in contable.Rows) {
                DataTable conTable = oldmdb.getConTableGroupBySiteBank(item["SiteName"].ToString(), item["Bank"].ToString());
                sourceconnectionset.Add(conTable);
                foreach (DataRow row in conTable.Rows) {
                    nTotalData += (int)row["CellCount"];
                }
            }
            

            // Opening and loading the new file runs with progress hidden; progress is then reset
            // to cover the copy.
            this.loadDatabase(newFileName);
            this.ShowPrograss = true;

            // The step total is the cell count plus 13. For example, two groups holding 40 and 25
            // cells give 78 steps.
            this.initLoadProgress(oBgWorker, nTotalData + 13);
            this.nextLoadStep();


            RepositoryDataSet.ExmonsInfomationDataTable infotable = this.RepositoryDataSet.ExmonsInfomation;
            RepositoryDataSet.ExmonsInfomationRow newinforow = infotable.NewExmonsInfomationRow();
            // Records version 1.1 in the new file, so a later loadDatabase fills its projects with
            // FillBySafety rather than FillByWithoutParent.
            newinforow.Version = 1.1;
            this.RepositoryDataSet.ExmonsInfomation.Rows.Add(newinforow);
            lock (this.dbAccessLock) {
                this.m_adapterManager.ExmonsInfomationTableAdapter.Update(this.RepositoryDataSet.ExmonsInfomation);
            }

            // Resistance data is copied before connection data; both take details and readings
            // from the older manager's DataSet.
            this.UpgradeResistanceCategory(sourceresistset, oldmdb.DataSet);
            this.UpgradeConnectiongCategory(sourceconnectionset, oldmdb.DataSet);



            this.ShowPrograss = false;
        }

        /// <summary>
        /// Builds a resistance bank row for one site and bank of the older file. Settings come from
        /// the first matching IBEX_Info row, if there is one. The row is added through the bank
        /// section, and the new row's DataInfo is returned.
        /// </summary>
        DataInfo createBankByOldversion(DataSet sourceSet, string curSiteName, string curBankName, int curSiteID)
        {
            string expression = String.Format("SiteName = '{0}' AND Bank = '{1}'", curSiteName, curBankName);
            DataRow[] inforows = sourceSet.Tables["IBEX_Info"].Select(expression);
            DataRow info = null;
            // With no matching info row, only the name and site ID are set.
            if (0 < inforows.Length) {
                info = inforows[0];
            }

            RepositoryDataSet.BanksRow row = this.RepositoryDataSet.Banks.NewBanksRow();
            row.Name = curBankName;
            if (null != info) {
                object cont = info["Place"];
                // For an empty field, DataRow's indexer returns DBNull rather than null. Such a
                // value passes this test and is stored as DBNull's ToString result, an empty
                // string.
                if (null != cont) {
                    row.Place = cont.ToString();
                }

                cont = info["Maker"];
                if (null != cont) {
                    row.Maker = cont.ToString();
                }

                cont = info["Model"];
                if (null != cont) {
                    row.Model = cont.ToString();
                }

                cont = info["Quantity"];
                if (null != cont) {
                    row.Quantity = cont.ToString();
                }

                cont = info["memo"];
                if (null != cont) {
                    row.Memos = cont.ToString();
                }

                cont = info["Cell"];
                if (null != cont) {
                    // Cell is copied only when the source value is a boxed Int32; other numeric
                    // types and DBNull leave it unset.
                    if (cont is int) {
                        row.Cell = (int)cont;
                    }
                }

                try {
                    row.Imped_unit = Math.Round(Convert.ToDouble(info["imped_unit"]), RoundPlace.IMPEDANCE);
                } catch (InvalidCastException) { }
                try {
                    row.Imped_alarm1 = Math.Round(Convert.ToDouble(info["imped_alarm2"]), RoundPlace.IMPEDANCE);
                } catch (InvalidCastException) { }
                try {
                    row.imped_alarm2 = Math.Round(Convert.ToDouble(info["imped_alarm1"]), RoundPlace.IMPEDANCE);
                } catch (InvalidCastException) { }
                try {
                    row.bottom_volt_alarm = Math.Round(Convert.ToDouble(info["bottom_volt_alarm"]), RoundPlace.VOLT);
                } catch (InvalidCastException) { }
                try {
                    row.top_volt_alarm = Math.Round(Convert.ToDouble(info["top_volt_alarm"]), RoundPlace.VOLT);
                } catch (InvalidCastException) { }
                try {
                    row.temper_alarm = Math.Round(Convert.ToDouble(info["temper_alarm"]), RoundPlace.TEMP);
                } catch (InvalidCastException) { }
                try {
                    row.Imped_Standard = Math.Round(Convert.ToDouble(info["Imped_Standard"]), RoundPlace.IMPEDANCE);
                } catch (InvalidCastException) { }
            }
            row.SiteID = curSiteID;
            IDataBaseSection banksection = this.getDataBsaseSectioin(DataCategory.RESISTANCE, DataType.BANK);
            return banksection.AddDataRow(row);
        }

        /// <summary>
        /// Same copy as createBankByOldversion for a connection bank. It reads IBEX_Info_Clone and
        /// adds the row through the connection bank section.
        /// </summary>
        DataInfo createConBankByOldversion(DataSet sourceSet, string curSiteName, string curBankName, int curSiteID)
        {
            string expression = String.Format("SiteName = '{0}' AND Bank = '{1}'", curSiteName, curBankName);
            DataRow[] inforows = sourceSet.Tables["IBEX_Info_Clone"].Select(expression);
            DataRow info = null;
            if (0 < inforows.Length) {
                info = inforows[0];
            }

            RepositoryDataSet.ConBanksRow row = this.RepositoryDataSet.ConBanks.NewConBanksRow();
            row.Name = curBankName;
            if (null != info) {
                object cont = info["Place"];
                if (null != cont) {
                    row.Place = cont.ToString();
                }

                cont = info["Maker"];
                if (null != cont) {
                    row.Maker = cont.ToString();
                }

                cont = info["Model"];
                if (null != cont) {
                    row.Model = cont.ToString();
                }

                cont = info["Quantity"];
                if (null != cont) {
                    row.Quantity = cont.ToString();
                }

                cont = info["memo"];
                if (null != cont) {
                    row.Memos = cont.ToString();
                }

                cont = info["Cell"];
                if (null != cont) {
                    if (cont is int) {
                        row.Cell = (int)cont;
                    }
                }

                try {
                    row.Imped_unit = Math.Round(Convert.ToDouble(info["imped_unit"]), RoundPlace.IMPEDANCE);
                } catch (InvalidCastException) { }
                try {
                    row.Imped_alarm1 = Math.Round(Convert.ToDouble(info["imped_alarm2"]), RoundPlace.IMPEDANCE);
                } catch (InvalidCastException) { }
                try {
                    row.Imped_alarm2 = Math.Round(Convert.ToDouble(info["imped_alarm1"]), RoundPlace.IMPEDANCE);
                } catch (InvalidCastException) { }
                try {
                    row.bottom_volt_alarm = Math.Round(Convert.ToDouble(info["bottom_volt_alarm"]), RoundPlace.VOLT);
                } catch (InvalidCastException) { }
                try {
                    row.top_volt_alarm = Math.Round(Convert.ToDouble(info["top_volt_alarm"]), RoundPlace.VOLT);
                } catch (InvalidCastException) { }
                try {
                    row.temper_alarm = Math.Round(Convert.ToDouble(info["temper_alarm"]), RoundPlace.TEMP);
                } catch (InvalidCastException) { }
                try {
                    row.Imped_Standard = Math.Round(Convert.ToDouble(info["Imped_Standard"]), RoundPlace.IMPEDANCE);
                } catch (InvalidCastException) { }
            }
            row.SiteID = curSiteID;
            IDataBaseSection banksection = this.getDataBsaseSectioin(DataCategory.CONNECTION, DataType.BANK);
            return banksection.AddDataRow(row);
        }

        /// <summary>
        /// Returns the average alarm value of a bank's cells, rounded to RoundPlace.IMPEDANCE
        /// digits, as computed by the cell adapter of the bank's site.
        /// </summary>
        public override double getAvgAlarmValue(DataInfo bankInfo)
        {
            // Rejects any DataInfo that is not a bank with NotImplementedException.
            if (DataType.BANK != bankInfo.DataType) { throw new NotImplementedException("This method cannot support " + bankInfo.DataType + "\n\n this is only support bank"); }

            // RESISTANCE reads a Banks row; any other category is treated as connection and cast
            // to ConBanksRow. A row of the other kind makes the as-cast null, and bankrow.SiteID
            // then throws.
            if (bankInfo.DataCategory == DataCategory.RESISTANCE) {
                RepositoryDataSet.BanksRow bankrow = bankInfo.DataRow as RepositoryDataSet.BanksRow;
                CellDataAdapter cellsection = this.getCellAdapter(bankrow.SiteID);
                return Math.Round(cellsection.getAvgAlramValue(bankrow.BankID), RoundPlace.IMPEDANCE);
            } else {
                RepositoryDataSet.ConBanksRow bankrow = bankInfo.DataRow as RepositoryDataSet.ConBanksRow;
                ConCellDataAdapter cellsection = this.getConCellAdapter(bankrow.SiteID);
                return Math.Round(cellsection.getAvgAlramValue(bankrow.BankID), RoundPlace.IMPEDANCE);
            }

        }

        /// <summary>
        /// Asks the resistance cell adapter of the site for the bank's state and reports UNKNOWN as
        /// HasNotChild. Connection banks are not handled here.
        /// </summary>
        public override NorbeMex._2008.core.constants.NodeState getBankState(int siteID, int bankID)
        {
            CellDataAdapter cda = this.getCellAdapter(siteID);
            var result = NodeState.UNKNOWN;
            result = cda.GetCellState(bankID);

            if (result == NodeState.UNKNOWN) {
                result = NodeState.HasNotChild;
            }

            return result;
        }


        /// <summary>
        /// Delegates to the section for the info's own category and type, passing only the info's
        /// key.
        /// </summary>
        public override List<DataInfo> getChildDataInfos(DataInfo selectedInfo)
        {
            DataBaseTeam team = this.MeasuredDataClinic.requestTeam(selectedInfo.DataCategory);
            IDataBaseSection section = team.requestSection(selectedInfo.DataType);
            return section.getChildDataInfos(selectedInfo.KeyID);
        }
        /// <summary>
        /// Looks up the name by key through the section for the info's category and type.
        /// </summary>
        public override string getDataName(DataInfo dataInfo)
        {
            DataBaseTeam team = this.MeasuredDataClinic.requestTeam(dataInfo.DataCategory);
            IDataBaseSection section = team.requestSection(dataInfo.DataType);
            return section.getName(dataInfo.KeyID);
        }

        /// <summary>
        /// Resolves through the team of the info's category.
        /// </summary>
        public override DataStateType getDataStateType(DataInfo dataInfo)
        {
            DataBaseTeam team = this.MeasuredDataClinic.requestTeam(dataInfo.DataCategory);
            IDataBaseSection section = team.requestSection(dataInfo.DataType);

            return section.getDataStateType(dataInfo.KeyID);
        }

        // MDB Manager를 위한 명령들
        public void createConnectionDataBase(OleDbConnection connection)
        {
            // Creates the four connection tables in Jet DDL, where IDENTITY (1, 1) is an
            // autonumber starting at 1. They have no State columns, and ConBanks lacks the SG
            // alarm columns of Banks.
            string query1 = "CREATE TABLE ConProjects ("
              + "[ProjectID] IDENTITY (1, 1) PRIMARY KEY UNIQUE ,"
              + "[Name] TEXT,"
              + "[ParentID] INTEGER"
              + ");";
            string query2 = "CREATE TABLE ConSites"
              + "("
              + "	[SiteID] IDENTITY (1, 1) PRIMARY KEY UNIQUE,"
              + "	[Name] TEXT,"
              + "	[Person] TEXT,"
              + "	[Mobile] TEXT,"
              + "	[Telephone] TEXT,"
              + "	[Fax] TEXT,"
              + "	[Address] TEXT,"
              + "	[Memos] TEXT,"
              + "	[ProjectID] INTEGER"
              + ");";
            string query3 = "CREATE TABLE ConBanks"
              + "("
              + "	[BankID] IDENTITY (1, 1) PRIMARY KEY UNIQUE,"
              + "	[Name] TEXT,"
              + "	[Place] TEXT,"
              + "	[Maker] TEXT,"
              + "	[Model] TEXT,"
              + "	[Quantity] TEXT,"
              + "	[Memos] Text,"
              + "	[Cell] INTEGER,"
              + "	[Imped_unit] FLOAT,"
              + "	[Imped_alarm1] FLOAT,"
              + "	[imped_alarm2] FLOAT,"
              + "	[bottom_volt_alarm] FLOAT,"
              + "	[top_volt_alarm] FLOAT,"
              + "	[temper_alarm] FLOAT,"
              + "	[Imped_Standard] FLOAT,"
              + "	[SiteID] INTEGER"
              + ");";
            string query4 = "CREATE TABLE ConDates("
              + "	DateID IDENTITY (1, 1) PRIMARY KEY UNIQUE,"
              + "	[MeasureDate] DATE,"
              + "	[BankID] INTEGER,"
              + "	[Tester] TEXT"
              + ");";

            OleDbCommand cmd1 = new OleDbCommand(query1, this._dbConnection);
            OleDbCommand cmd2 = new OleDbCommand(query2, this._dbConnection);
            OleDbCommand cmd3 = new OleDbCommand(query3, this._dbConnection);
            OleDbCommand cmd4 = new OleDbCommand(query4, this._dbConnection);

            // All four commands run under the lock, in order. If one fails, for example because
            // the table already exists, the later ones are not attempted and the tables already
            // made stay.
            lock (this.dbAccessLock) {
                cmd1.ExecuteNonQuery();
                cmd2.ExecuteNonQuery();
                cmd3.ExecuteNonQuery();
                cmd4.ExecuteNonQuery();
            }
        }
        /// <summary>
        /// Creates a new database file at filePath with the fixed resistance tables, the connection
        /// tables and, when isMakeCell is true, Cells_S1. It leaves _dbConnection pointing at the
        /// new file, closed.
        /// </summary>
        public void createDataBase(string filePath, bool isMakeCell)
        {
            string sourceFullPath = MDBManager.EXMONS2008_MDB_DATASOURCE + filePath;

            // AdoxRap.Create receives the full connection string, provider and password included,
            // the same string the connection below then opens.
            AdoxRap.Create(sourceFullPath);

            this._dbConnection = new System.Data.OleDb.OleDbConnection(sourceFullPath);
            this._dbConnection.Open();

            string query1 = "CREATE TABLE ExmonsInfomation (" 
                            + "[Version] FLOAT UNIQUE NOT NULL" 
                            + ");";
            string query2 = "CREATE TABLE Projects ("
                            + "[ProjectID] IDENTITY (1, 1) PRIMARY KEY UNIQUE ,"
                            + "[Name] TEXT,"
                            + "[ParentID] INTEGER,"
                            + "[State] INTEGER default -1"
                            + ");";
            string query3 = "CREATE TABLE Sites"
                            + "("
                            + "	[SiteID] IDENTITY (1, 1) PRIMARY KEY UNIQUE,"
                            + "	[Name] TEXT,"
                            + "	[Person] TEXT,"
                            + "	[Mobile] TEXT,"
                            + "	[Telephone] TEXT,"
                            + "	[Fax] TEXT,"
                            + "	[Address] TEXT,"
                            + "	[Memos] TEXT,"
                            + "	[ProjectID] INTEGER,"
                            + "	[State] INTEGER default -1"
                            + ");";
            string query4 = "CREATE TABLE Banks"
                            + "("
                            + "	[BankID] IDENTITY (1, 1) PRIMARY KEY UNIQUE,"
                            + "	[Name] TEXT,"
                            + "	[Place] TEXT,"
                            + "	[Maker] TEXT,"
                            + "	[Model] TEXT,"
                            + "	[Quantity] TEXT,"
                            + "	[Memos] Text,"
                            + "	[Cell] INTEGER,"
                            + "	[Imped_unit] FLOAT,"
                            + "	[Imped_alarm1] FLOAT,"
                            + "	[imped_alarm2] FLOAT,"
                            + "	[bottom_volt_alarm] FLOAT,"
                            + "	[top_volt_alarm] FLOAT,"
                            + "	[temper_alarm] FLOAT,"
                            + "	[Imped_Standard] FLOAT,"
                            + "	[SiteID] INTEGER,"
                            + "	[SGOverAlarm] DOUBLE,"
                            + "	[SGUnderAlarm] DOUBLE,"
                            + "	[State] INTEGER default -1"
                            + ");";
            string query5 = "CREATE TABLE Dates("
                            + "	DateID IDENTITY (1, 1) PRIMARY KEY UNIQUE,"
                            + "	[MeasureDate] DATE,"
                            + "	[BankID] INTEGER,"
                            + "	[Tester] TEXT"
                            + ");";

            OleDbCommand cmd1 = new OleDbCommand(query1, this._dbConnection);
            OleDbCommand cmd2 = new OleDbCommand(query2, this._dbConnection);
            OleDbCommand cmd3 = new OleDbCommand(query3, this._dbConnection);
            OleDbCommand cmd4 = new OleDbCommand(query4, this._dbConnection);
            OleDbCommand cmd5 = new OleDbCommand(query5, this._dbConnection);

            lock (this.dbAccessLock) {
                cmd1.ExecuteNonQuery();
                cmd2.ExecuteNonQuery();
                cmd3.ExecuteNonQuery();
                cmd4.ExecuteNonQuery();
                cmd5.ExecuteNonQuery();
            }
            // Called while the connection is still open, so the connection tables are created in
            // the same session as the fixed ones.
            this.createConnectionDataBase(this._dbConnection);

            // Cells_S1 matches the first SiteID the new Sites identity column hands out.
            if (isMakeCell) {
                this.createCellTable(1);
            }

            this._dbConnection.Close();
        }
        /// <summary>
        /// Creates the per-site cell table Cells_S{siteID}, for example Cells_S12 for site 12, with
        /// reading columns plus Sg value and unit columns. CellID is an autonumber marked unique
        /// but is not a primary key. The connection is closed afterwards only if it was closed
        /// before.
        /// </summary>
        public void createCellTable(int siteID)
        {
            StringBuilder query = new StringBuilder();
            query.Append(@"CREATE TABLE Cells_S").Append(siteID);
            query.Append(@"([CellID] IDENTITY (1, 1)  UNIQUE");
            query.Append(@", [CellName] TEXT, [Voltage] FLOAT");
            query.Append(@", [InternalResist] FLOAT, [Temperature] FLOAT");
            query.Append(@", [DateID] INTEGER");
            query.Append(@", [SgValue] DOUBLE");
            query.Append(@", [SgUnit] VARCHAR");
            query.Append(@", [SgtValue] DOUBLE");
            query.Append(@", [SgtUnit] VARCHAR");
            query.Append(@");");
            OleDbCommand cmd = new OleDbCommand(query.ToString(), this._dbConnection);

            var isNeedToClose = false;
            lock (this.dbAccessLock) {
                isNeedToClose = false;
                if (_dbConnection.State != ConnectionState.Open) {
                    isNeedToClose = true;
                    _dbConnection.Open();
                }

                cmd.ExecuteNonQuery();

                if (isNeedToClose) { _dbConnection.Close(); }
            }
        }
        /// <summary>
        /// Creates ConCells_S{siteID}, with the same reading columns as Cells_S but no Sg columns.
        /// </summary>
        public void createConCellTable(int siteID)
        {
            string query = @"CREATE TABLE ConCells_S" + siteID
                          + @"([CellID] IDENTITY (1, 1)  UNIQUE, [CellName] TEXT, [Voltage] FLOAT, [InternalResist] FLOAT, [Temperature] FLOAT, [DateID] INTEGER);";

            OleDbCommand cmd = new OleDbCommand(query, this._dbConnection);

            var isNeedToClose = false;
            lock (this.dbAccessLock) {
                isNeedToClose = false;
                if (_dbConnection.State != ConnectionState.Open) {
                    isNeedToClose = true;
                    _dbConnection.Open();
                }

                cmd.ExecuteNonQuery();

                if (isNeedToClose) { _dbConnection.Close(); }
            }
        }
        /// <summary>
        /// Drops Cells_S{siteID}. An OleDbException, such as from a missing table, is swallowed, so
        /// removing a site that has no cell table does not fail.
        /// </summary>
        public void dropCellTable(int siteID)
        {
            string query = @"DROP TABLE Cells_S" + siteID;
            OleDbCommand cmd = new OleDbCommand(query, this._dbConnection);

            var isNeedToClose = false;
            lock (this.dbAccessLock) {
                isNeedToClose = false;
                if (_dbConnection.State != ConnectionState.Open) {
                    isNeedToClose = true;
                    _dbConnection.Open();
                }
                try {
                    cmd.ExecuteNonQuery();
                }catch(OleDbException){}

                if (isNeedToClose) { this._dbConnection.Close(); }
            }
        }
        /// <summary>
        /// Drops ConCells_S{siteID}. Unlike dropCellTable, errors from the DROP reach the caller.
        /// </summary>
        public void dropConCellTable(int siteID)
        {
            string query = @"DROP TABLE ConCells_S" + siteID;

            OleDbCommand cmd = new OleDbCommand(query, this._dbConnection);

            var isNeedToClose = false;
            lock (this.dbAccessLock) {
                isNeedToClose = false;
                if (_dbConnection.State != ConnectionState.Open) {
                    isNeedToClose = true;
                    _dbConnection.Open();
                }

                cmd.ExecuteNonQuery();

                if (isNeedToClose) { _dbConnection.Close(); }
            }
        }

        /// <summary>
        /// Returns a new row created by the section registered for the category and type.
        /// </summary>
        public override DataRow newDataRow(DataCategory dataCategory, DataType dataType)
        {
            DataBaseTeam team = this.MeasuredDataClinic.requestTeam(dataCategory);
            IDataBaseSection section = team.requestSection(dataType);
            return section.newDataRow();


        }

        /// <summary>
        /// Fills the given data set, not the manager's own, with one bank, its site and the bank's
        /// dates. The bank is read first because its SiteID selects the site; if no bank has that
        /// ID, Banks[0] throws IndexOutOfRangeException. The connection is closed at the end even
        /// if it was open before, and the method returns true whenever it returns.
        /// </summary>
        public bool fillInformationByBankID(RepositoryDataSet dataset, int bankID)
        {
            lock (this.dbAccessLock) {
                if (this._dbConnection.State == ConnectionState.Closed) {
                    this._dbConnection.Open();
                }

                this.m_adapterManager.BanksTableAdapter.FillByBankID(dataset.Banks, bankID);
                this.m_adapterManager.SitesTableAdapter.FillBySiteID(dataset.Sites, dataset.Banks[0].SiteID);
                this.m_adapterManager.DatesTableAdapter.FillByBankID(dataset.Dates, bankID);
                this._dbConnection.Close();
            }
            return true;
        }
        /// <summary>
        /// Fills dbCellTable with one date's cells from the site's Cells_S table and returns the
        /// count the adapter reports.
        /// </summary>
        public int fillCellsByDateID(DataTable dbCellTable, int dateId, int siteId)
        {
            CellDataAdapter cda = this.getCellAdapter(siteId);

            int result = 0;
            result = cda.FillByDateId(dbCellTable, dateId);

            return result;
        }
        /// <summary>
        /// True when the in-memory data set already holds the site's cell table under the adapter's
        /// _tablename; no database query is made.
        /// </summary>
        public bool checkCells(DataCategory dataCategory, int siteID)
        {
            if (dataCategory == DataCategory.RESISTANCE) {
                CellDataAdapter cda = this.getCellAdapter(siteID);
                return this.RepositoryDataSet.Tables.Contains(cda._tablename);
            } else {
                ConCellDataAdapter cda = this.getConCellAdapter(siteID);
                return this.RepositoryDataSet.Tables.Contains(cda._tablename);
            }

        }
        /// <summary>
        /// Loads a site's whole cell table into the manager's data set, picking the Cells_S or
        /// ConCells_S adapter by category, and returns the adapter's count.
        /// </summary>
        public int fillCells(DataCategory dataCategory, int siteId)
        {
            if (dataCategory == DataCategory.RESISTANCE) {
                CellDataAdapter cda = this.getCellAdapter(siteId);
                return cda.Fill(this.RepositoryDataSet);
            } else {
                ConCellDataAdapter cda = this.getConCellAdapter(siteId);
                return cda.Fill(this.RepositoryDataSet);
            }

        }
        /// <summary>
        /// Connection-only form of fillCells for a site.
        /// </summary>
        public int fillConCells(int siteId)
        {
            ConCellDataAdapter cda = this.getConCellAdapter(siteId);

            int result = 0;
            result = cda.Fill(this.RepositoryDataSet);

            return result;
        }

        /// <summary>
        /// Overload without a date filter: fills dbCellTable through the site adapter's
        /// Fill(DataTable) and returns its count.
        /// </summary>
        public int fillCellsByDateID(DataTable dbCellTable, int siteId)
        {
            CellDataAdapter cda = this.getCellAdapter(siteId);
            int result = 0;
            result = cda.Fill(dbCellTable);
            return result;
        }

        /// <summary>
        /// Both update overloads end in the section's update for one key; this form only unpacks
        /// category, type and key.
        /// </summary>
        public override void update(DataInfo info)
        {
            this.update(info.DataCategory, info.DataType, info.KeyID);
        }
        public override void update(DataCategory dataCategory, DataType dataType, int key)
        {
            DataBaseTeam team = this.MeasuredDataClinic.requestTeam(dataCategory);
            IDataBaseSection section = team.requestSection(dataType);
            section.update(key);
        }
        public override void load(DataInfo info)
        {
            this.load(info.DataCategory, info.DataType);
        }
        /// <summary>
        /// Reloads the whole table the section handles; a DataInfo's key is not used.
        /// </summary>
        public override void load(DataCategory dataCategory, DataType dataType)
        {
            DataBaseTeam team = this.MeasuredDataClinic.requestTeam(dataCategory);
            IDataBaseSection section = team.requestSection(dataType);
            section.refreshTable();
        }

        /// <summary>
        /// Writes pending ExmonsInfomation changes and reads the table back, so the in-memory rows
        /// reflect what the database stored.
        /// </summary>
        public void updateInfoMation()
        {
            lock (this.dbAccessLock) {
                this.m_adapterManager.ExmonsInfomationTableAdapter.Update(this.m_dbDataSet.ExmonsInfomation);
                this.m_adapterManager.ExmonsInfomationTableAdapter.Fill(this.m_dbDataSet.ExmonsInfomation);
            }
        }

        /// <summary>
        /// Deletion is left entirely to the section for the info's category and type.
        /// </summary>
        public override void delete(DataInfo info)
        {
            DataBaseTeam team = this.MeasuredDataClinic.requestTeam(info.DataCategory);
            IDataBaseSection section = team.requestSection(info.DataType);
            section.delete(info);
        }

        /// <summary>
        /// Reports whether a table with exactly this name exists, using an ordinal, case-sensitive
        /// comparison. Only the schema read is locked. CleanSites calls this while already holding
        /// dbAccessLock; the lock is re-entrant on the same thread, and an already open connection
        /// stays open.
        /// </summary>
        public bool existTable(string tableName)
        {
            bool isNeedclose = false;
            DataTable schema = null;
            lock (this.dbAccessLock) {
                if (_dbConnection.State != ConnectionState.Open) {
                    isNeedclose = true;
                    _dbConnection.Open();
                }
                schema = _dbConnection.GetSchema("Tables");

                if (isNeedclose) { _dbConnection.Close(); }
            }
            if (schema == null) return false;
            if (schema.Rows.Count == 0) return false;

            foreach (DataRow row in schema.Rows) {
                if (tableName == row["TABLE_NAME"].ToString()) {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Runs the given SQL text as is and returns the rows affected, opening the connection for
        /// the call only when needed.
        /// </summary>
        public int excuteQuery(string commandStr)
        {
            OleDbCommand cmd = new OleDbCommand(commandStr, this._dbConnection);

            int result = 0;
            var isNeedToClose = false;
            lock (this.dbAccessLock) {
                isNeedToClose = false;
                if (_dbConnection.State != ConnectionState.Open) {
                    isNeedToClose = true;
                    _dbConnection.Open();
                }

                result = cmd.ExecuteNonQuery();

                if (isNeedToClose) { _dbConnection.Close(); }
            }

            return result;
        }

        /// <summary>
        /// Removes all cells of one date through the cell section of the date's category. Any other
        /// DataType throws a plain Exception before anything is deleted.
        /// </summary>
        public void deleteCells(DataInfo dateInfo)
        {
            if (dateInfo.DataType != DataType.DATE) {
                throw new Exception("invalid type");
            }

            IDataBaseSection cellsection = this.getDataBsaseSectioin(dateInfo.DataCategory, DataType.CELL);
            cellsection.deleteByParent(dateInfo);

        }

        /// <summary>
        /// Deletes orphans from the top down, projects then sites, banks and dates, because each
        /// step removes children of rows deleted by the step before. Cell rows are left to
        /// CleanCells and CleanCell. The elapsed time goes to the console.
        /// </summary>
        public void CleanDataBases()
        {
            var sw = System.Diagnostics.Stopwatch.StartNew();

            this.CleanProjects();
            this.CleanSites();
            this.CleanBanks();
            this.CleanDates();

            sw.Stop();
            Console.WriteLine("Clean databases {0}ms", sw.ElapsedMilliseconds);
        }

        public void CleanProjects()
        {
            using (var cmd = new OleDbCommand(CleanProjectQuery, this._dbConnection)) {


                var isNeedToClose = false;
                lock (this.dbAccessLock) {
                    isNeedToClose = false;
                    if (_dbConnection.State != ConnectionState.Open) {
                        isNeedToClose = true;
                        _dbConnection.Open();
                    }

                    int count = 0;
                    // Repeats the delete while it still removes rows. With project 2 under a
                    // missing 1 and project 3 under 2, the first pass deletes 2, the second
                    // deletes 3, and the third affects none and ends the loop.
                    while ((count = cmd.ExecuteNonQuery()) > 0) {
                        Console.WriteLine("프로젝트 {0}개 정리..", count);
                    }

                    if (isNeedToClose) { _dbConnection.Close(); }
                }
            }
        }

        /// <summary>
        /// Deletes sites whose project is gone, then drops the Cells_S tables of those sites.
        /// </summary>
        public void CleanSites()
        {
            bool isNeedToClose = false;
            int totalcount = 0;
            // IDs are collected before the delete, because afterwards the select would no longer
            // find them.
            List<int> removeSiteId = new List<int>();

            lock (this.dbAccessLock) {
                if (_dbConnection.State != ConnectionState.Open) {
                    isNeedToClose = true;
                    _dbConnection.Open();
                }

                using (var cmd = new OleDbCommand(SelectCleanSiteQuery, this._dbConnection))
                using (var dr = cmd.ExecuteReader()) {
                    // SiteID is unboxed to int straight from the reader.
                    while (dr != null && dr.Read()) { totalcount++; removeSiteId.Add((int)dr[0]); }
                }
                Console.WriteLine("정리대상 사이트 {0}개 감지..", totalcount);

                // With no orphaned sites there is nothing to delete or drop, and the method
                // returns here.
                if (totalcount == 0) {
                    return;
                }

                using (var cmd = new OleDbCommand(CleanSiteQuery, this._dbConnection)) {
                    int count = cmd.ExecuteNonQuery();
                    Console.WriteLine("사이트 {0}개 정리..", count);
                }

                foreach (var siteId in removeSiteId) {
                    // Sites without a cell table are skipped so that the DROP has a table to act
                    // on.
                    if (!this.existTable("Cells_S" + siteId)) continue;
                    var query = "DROP TABLE Cells_S" + siteId;
                    using (var cmd = new OleDbCommand(query, this._dbConnection)) {
                        cmd.ExecuteNonQuery();
                        Console.WriteLine(query);
                    }
                }


                if (isNeedToClose) { _dbConnection.Close(); }
            }
        }

        /// <summary>
        /// Banks do not nest, so a single delete removes every orphan at this level.
        /// </summary>
        public void CleanBanks()
        {
            using (var cmd = new OleDbCommand(CleanBankQuery, this._dbConnection)) {
                bool isNeedToClose = false;
                lock (this.dbAccessLock) {
                    isNeedToClose = false;
                    if (_dbConnection.State != ConnectionState.Open) {
                        isNeedToClose = true;
                        _dbConnection.Open();
                    }
                    int count = cmd.ExecuteNonQuery();
                    Console.WriteLine("뱅크 {0}개 정리..", count);
                    if (isNeedToClose) { _dbConnection.Close(); }
                }
            }
        }

        /// <summary>
        /// Single-pass delete of dates whose bank is gone.
        /// </summary>
        public void CleanDates()
        {
            using (var cmd = new OleDbCommand(CleanDateQuery, this._dbConnection)) {
                bool isNeedToClose = false;
                lock (this.dbAccessLock) {
                    isNeedToClose = false;
                    if (_dbConnection.State != ConnectionState.Open) {
                        isNeedToClose = true;
                        _dbConnection.Open();
                    }

                    int count = cmd.ExecuteNonQuery();
                    Console.WriteLine("Date {0}개 정리..", count);

                    if (isNeedToClose) { _dbConnection.Close(); }
                }
            }
        }

        /// <summary>
        /// Deletes rows of Cells_S{siteId} whose date no longer exists in Dates. Errors such as a
        /// missing table are written to the console and swallowed. The finally block closes the
        /// connection if it was opened here.
        /// </summary>
        public void CleanCell(int siteId)
        {
            string CleanCellQuery = String.Format("DELETE from Cells_S{0} where dateid not in (select dateid from dates)", siteId);

            using (var cmd = new OleDbCommand(CleanCellQuery, this._dbConnection)) {
                bool isNeedToClose = false;
                lock (this.dbAccessLock) {
                    isNeedToClose = false;
                    if (_dbConnection.State != ConnectionState.Open) {
                        isNeedToClose = true;
                        _dbConnection.Open();
                    }
                    try {
                        Console.WriteLine(CleanCellQuery);
                        int count = cmd.ExecuteNonQuery();
                        Console.WriteLine("Cell {0}개 정리..", count);
                    } catch (OleDbException e) {
                        Console.WriteLine(e.ToString());
                    } finally {
                        if (isNeedToClose) { _dbConnection.Close(); }
                    }
                }
            }
        }

        /// <summary>
        /// Walks every table in the file and deletes orphaned cell rows from each cell table it
        /// finds.
        /// </summary>
        public void CleanCells()
        {
            var isNeedToClose = false;
            lock (this.dbAccessLock) {
                isNeedToClose = false;
                if (_dbConnection.State != ConnectionState.Open) {
                    isNeedToClose = true;
                    _dbConnection.Open();
                }

                // The try also covers the early returns, so the finally block still closes a
                // connection opened here when the file lists no tables.
                try {
                    DataTable tableSchema = _dbConnection.GetSchema("Tables");
                    if (tableSchema == null)
                        return;
                    if (tableSchema.Rows.Count == 0)
                        return;

                    foreach (DataRow tableRow in tableSchema.Rows) {
                        string tableName = tableRow["TABLE_NAME"].ToString();
                        // Matches any table whose name contains Cells_S, so ConCells_S tables are
                        // also checked, against condates rather than dates.
                        if (tableName.IndexOf("Cells_S") >= 0) {
                            string query = String.Format("delete from {0} where dateid not in (select dateid from {1})", tableName,
                                tableName.StartsWith("ConCells_S", StringComparison.OrdinalIgnoreCase) ? "condates" : "dates");
                            using (var cmd = new OleDbCommand(query, this._dbConnection)) {
                                Console.WriteLine(query);
                                var count = cmd.ExecuteNonQuery();
                                Console.WriteLine("Cell {0}개 정리..", count);
                            }
                        }
                    }
                } finally {
                    if (isNeedToClose) { _dbConnection.Close(); }
                }
            }
        }

        /// <summary>
        /// Connection form of CleanProjects: repeats until no ConProjects row is deleted, removing
        /// one nesting level per pass.
        /// </summary>
        public void CleanConProjects()
        {

            using (var cmd = new OleDbCommand(CleanConProjectQuery, this._dbConnection)) {

                bool isNeedToClose = false;
                lock (this.dbAccessLock) {
                    isNeedToClose = false;
                    if (_dbConnection.State != ConnectionState.Open) {
                        isNeedToClose = true;
                        _dbConnection.Open();
                    }

                    int count = 0;
                    while ((count = cmd.ExecuteNonQuery()) > 0) {
                        Console.WriteLine("결선프로젝트 {0}개 정리..", count);
                    }

                    if (isNeedToClose) { _dbConnection.Close(); }
                }
            }
        }

        /// <summary>
        /// Connection form of CleanSites: collects orphaned ConSites IDs, deletes those rows, then
        /// drops ConCells_S{id} for each collected ID.
        /// </summary>
        public void CleanConSites()
        {
            bool isNeedToClose = false;
            int totalcount = 0;
            List<int> removeSiteId = new List<int>();

            lock (this.dbAccessLock) {
                if (_dbConnection.State != ConnectionState.Open) {
                    isNeedToClose = true;
                    _dbConnection.Open();
                }

                using (var cmd = new OleDbCommand(SelectCleanConSiteQuery, this._dbConnection))
                using (var dr = cmd.ExecuteReader()) {
                    while (dr != null && dr.Read()) { totalcount++; removeSiteId.Add((int)dr[0]); }
                }
                Console.WriteLine("정리대상 결선 사이트 {0}개 감지..", totalcount);

                if (totalcount == 0) {
                    return;
                }

                using (var cmd = new OleDbCommand(CleanConSiteQuery, this._dbConnection)) {
                    int count = cmd.ExecuteNonQuery();
                    Console.WriteLine("결선 사이트 {0}개 정리..", count);
                }

                foreach (var siteId in removeSiteId) {
                    var query = "DROP TABLE ConCells_S" + siteId;
                    using (var cmd = new OleDbCommand(query, this._dbConnection)) {
                        cmd.ExecuteNonQuery();
                        Console.WriteLine(query);
                    }
                }


                if (isNeedToClose) { _dbConnection.Close(); }
            }
        }

        /// <summary>
        /// Single-pass delete of ConBanks rows whose ConSites row is gone.
        /// </summary>
        public void CleanConBanks()
        {
            using (var cmd = new OleDbCommand(CleanConBankQuery, this._dbConnection)) {
                bool isNeedToClose = false;
                lock (this.dbAccessLock) {
                    isNeedToClose = false;
                    if (_dbConnection.State != ConnectionState.Open) {
                        isNeedToClose = true;
                        _dbConnection.Open();
                    }

                    int count = cmd.ExecuteNonQuery();
                    Console.WriteLine("결선뱅크 {0}개 정리..", count);
                    if (isNeedToClose) { _dbConnection.Close(); }
                }
            }
        }

        /// <summary>
        /// Single-pass delete of ConDates rows whose ConBanks row is gone.
        /// </summary>
        public void CleanConDates()
        {
            using (var cmd = new OleDbCommand(CleanConDateQuery, this._dbConnection)) {
                bool isNeedToClose = false;
                lock (this.dbAccessLock) {
                    isNeedToClose = false;
                    if (_dbConnection.State != ConnectionState.Open) {
                        isNeedToClose = true;
                        _dbConnection.Open();
                    }

                    int count = cmd.ExecuteNonQuery();
                    Console.WriteLine("결선 Date {0}개 정리..", count);

                    if (isNeedToClose) { _dbConnection.Close(); }
                }
            }
        }

        /// <summary>
        /// Connection form of CleanCell, against ConCells_S{siteId} and Condates; it also logs and
        /// swallows OleDbException.
        /// </summary>
        public void CleanConCell(int siteId)
        {
            string CleanCellQuery = String.Format("DELETE from ConCells_S{0} where dateid not in (select dateid from Condates)", siteId);

            using (var cmd = new OleDbCommand(CleanCellQuery, this._dbConnection)) {
                bool isNeedToClose = false;
                lock (this.dbAccessLock) {
                    isNeedToClose = false;
                    if (_dbConnection.State != ConnectionState.Open) {
                        isNeedToClose = true;
                        _dbConnection.Open();
                    }
                    try {
                        Console.WriteLine(CleanCellQuery);
                        int count = cmd.ExecuteNonQuery();
                        Console.WriteLine("결선 {0}개 정리..", count);
                    } catch (OleDbException e) {
                        Console.WriteLine(e.ToString());
                    } finally {
                        if (isNeedToClose) { _dbConnection.Close(); }
                    }
                }
            }
        }

        /// <summary>
        /// Creates the data set and the typed adapters only while they are still null. Later calls
        /// keep both, including the connection the adapters were bound to at that time.
        /// </summary>
        private void initDataSet()
        {
            if (this.m_dbDataSet == null) {
                this.m_dbDataSet = new RepositoryDataSet();
            }

            if (this.m_adapterManager == null) {
                this.m_adapterManager = new RepositoryDataSetTableAdapters.TableAdapterManager();

                this.m_adapterManager.ExmonsInfomationTableAdapter = new RepositoryDataSetTableAdapters.ExmonsInfomationTableAdapter();
                // Each adapter gets _dbConnection, so adapter fills and the manager's own commands
                // share one connection and can be serialized on dbAccessLock.
                this.m_adapterManager.ExmonsInfomationTableAdapter.Connection = this._dbConnection;

                //Assign your Project table adapter class
                this.m_adapterManager.ProjectsTableAdapter = new RepositoryDataSetTableAdapters.ProjectsTableAdapter();
                this.m_adapterManager.ProjectsTableAdapter.Connection = this._dbConnection;

                //Assign your Site table adapter class
                this.m_adapterManager.SitesTableAdapter = new RepositoryDataSetTableAdapters.SitesTableAdapter();
                this.m_adapterManager.SitesTableAdapter.Connection = this._dbConnection;

                //Assign your Bank table adapter class
                this.m_adapterManager.BanksTableAdapter = new RepositoryDataSetTableAdapters.BanksTableAdapter();
                this.m_adapterManager.BanksTableAdapter.Connection = this._dbConnection;

                //Assign your Date table adapter class
                this.m_adapterManager.DatesTableAdapter = new RepositoryDataSetTableAdapters.DatesTableAdapter();
                this.m_adapterManager.DatesTableAdapter.Connection = this._dbConnection;

                //Assign your ConProject table adapter class
                this.m_adapterManager.ConProjectsTableAdapter = new RepositoryDataSetTableAdapters.ConProjectsTableAdapter();
                this.m_adapterManager.ConProjectsTableAdapter.Connection = this._dbConnection;

                //Assign your ConSite table adapter class
                this.m_adapterManager.ConSitesTableAdapter = new RepositoryDataSetTableAdapters.ConSitesTableAdapter();
                this.m_adapterManager.ConSitesTableAdapter.Connection = this._dbConnection;

                //Assign your ConBank table adapter class
                this.m_adapterManager.ConBanksTableAdapter = new RepositoryDataSetTableAdapters.ConBanksTableAdapter();
                this.m_adapterManager.ConBanksTableAdapter.Connection = this._dbConnection;

                //Assign your ConDate table adapter class
                this.m_adapterManager.ConDatesTableAdapter = new RepositoryDataSetTableAdapters.ConDatesTableAdapter();
                this.m_adapterManager.ConDatesTableAdapter.Connection = this._dbConnection;
            }

        }
        /// <summary>
        /// Called from the CellDataAdapters getter the first time the field is null.
        /// </summary>
        private void InitCellDataAdapters()
        {
            this._cellDataAdapters = new Dictionary<int, CellDataAdapter>();
        }
        private void InitConCellDataAdapters()
        {
            this._conCellDataAdapters = new Dictionary<int, ConCellDataAdapter>();
        }

        /// <summary>
        /// Returns the cached adapter for a site, creating it on first request with the current
        /// _dbConnection and this manager's data set. Later calls return the same object.
        /// </summary>
        public CellDataAdapter getCellAdapter(int siteId)
        {
            if (!this.CellDataAdapters.ContainsKey(siteId)) {
                var newCDA = new CellDataAdapter(siteId, this._dbConnection, this);
                newCDA.RepositoryDataSet = this.RepositoryDataSet;
                this.CellDataAdapters.Add(siteId, newCDA);
            }
            CellDataAdapter result = this.CellDataAdapters[siteId];

            return result;
        }
        /// <summary>
        /// Same lazy cache for ConCells_S adapters, kept separate so one site ID can have both
        /// kinds.
        /// </summary>
        public ConCellDataAdapter getConCellAdapter(int siteId)
        {
            if (!this.ConCellDataAdapters.ContainsKey(siteId)) {
                var newCDA = new ConCellDataAdapter(siteId, this._dbConnection, this);
                newCDA.RepositoryDataSet = this.RepositoryDataSet;
                this.ConCellDataAdapters.Add(siteId, newCDA);
            }
            ConCellDataAdapter result = this.ConCellDataAdapters[siteId];

            return result;
        }

        /// <summary>
        /// Returns a site's cell table from the data set, filling it through the adapter first when
        /// it is not yet there. If the fill adds no table under _tablename, the result is null.
        /// </summary>
        public DataTable getCellTable(DataCategory dataCategory,int siteID)
        {
            if (dataCategory == DataCategory.RESISTANCE) {
                CellDataAdapter cda = this.getCellAdapter(siteID);
                DataTable result = this.m_dbDataSet.Tables[cda._tablename];
                if (result == null) {
                    cda.Fill();
                    result = this.m_dbDataSet.Tables[cda._tablename];
                }
                return result;
            } else {
                ConCellDataAdapter cda = this.getConCellAdapter(siteID);
                DataTable result = this.m_dbDataSet.Tables[cda._tablename];
                if (result == null) {
                    cda.Fill();
                    result = this.m_dbDataSet.Tables[cda._tablename];
                }
                return result;
            }

        }


        // 프로퍼티

        
        public RepositoryDataSet RepositoryDataSet
        {
            get { return this.m_dbDataSet; }
        }
        /// <summary>
        /// Created on first read, so code reading the property does not get null.
        /// </summary>
        public IDictionary<int, CellDataAdapter> CellDataAdapters
        {
            get
            {
                if (this._cellDataAdapters == null) this.InitCellDataAdapters();

                return this._cellDataAdapters;
            }
        }
        public IDictionary<int, ConCellDataAdapter> ConCellDataAdapters
        {
            get
            {
                if (this._conCellDataAdapters == null) this.InitConCellDataAdapters();

                return this._conCellDataAdapters;
            }
        }
        public RepositoryDataSetTableAdapters.TableAdapterManager AdapterManager
        {
            get
            {
                return m_adapterManager;
            }
        }

        // 데이터 접근
        public override DataRow getDataRow(DataCategory dataCategory, DataType dataType, int keyID)
        {
            DataBaseTeam team = this.MeasuredDataClinic.requestTeam(dataCategory);
            IDataBaseSection section = team.requestSection(dataType);
            return section.getDataRow(keyID);
        }
        public override DataRow getDataRow(DataInfo info)
        {
            return this.getDataRow(info.DataCategory, info.DataType, info.KeyID);
        }

        /// <summary>
        /// Counts one for each project, sub-project, site, bank and date, and one per cell, using
        /// the rows already in the data set. A project with one site, one bank and two dates of 10
        /// and 12 cells gives 1 + 1 + 1 + (1 + 10) + (1 + 12) = 27. The ID must be in the data set,
        /// or the null row throws.
        /// </summary>
        public int getTotalCountInProject(int projectID)
        {
            int result = 0;
            RepositoryDataSet.ProjectsRow projectRow = this.getDataRow(DataCategory.RESISTANCE, DataType.PROJECT, projectID) as RepositoryDataSet.ProjectsRow;
            result++; // Count project

            // Sub-projects are counted by recursion, so each nesting level adds a call.
            foreach (var row in projectRow.GetProjectsRows()) {
                result += this.getTotalCountInProject(row.ProjectID);
            }
            // Sites directly under this project add their own counts, which include their banks,
            // dates and cells.
            foreach (var row in projectRow.GetSitesRows()) {
                result += this.getTotalCountInSite(row.SiteID);
            }

            return result;
        }//getTotalCountInProject
        /// <summary>
        /// A site counts itself plus the totals of its banks, found through the Banks relation in
        /// the data set.
        /// </summary>
        public int getTotalCountInSite(int siteID)
        {
            int result = 0;
            RepositoryDataSet.SitesRow siteRow = this.getDataRow(DataCategory.RESISTANCE, DataType.SITE, siteID) as RepositoryDataSet.SitesRow;
            result++; //count site

            foreach (RepositoryDataSet.BanksRow bankrow in siteRow.GetBanksRows()) {
                result += this.getTotalCountInBank(bankrow.BankID);
            }
            return result;
        }//getTotalCountInSite
        /// <summary>
        /// A bank counts itself plus the totals of its dates.
        /// </summary>
        public int getTotalCountInBank(int bankID)
        {
            int result = 0;
            RepositoryDataSet.BanksRow bankRow = this.getDataRow(DataCategory.RESISTANCE, DataType.BANK, bankID) as RepositoryDataSet.BanksRow;
            result++; //Count Bank

            foreach (RepositoryDataSet.DatesRow dateRow in bankRow.GetDatesRows()) {
                result += this.getTotalCountInDate(dateRow.DateID);
            }
            return result;
        }//getTotalCountinBank

        /// <summary>
        /// A date counts itself plus the number of cells the site's cell adapter reports for it.
        /// The site is reached through the date's parent bank row.
        /// </summary>
        public int getTotalCountInDate(int dateID)
        {
            int result = 0;
            RepositoryDataSet.DatesRow dateRow = this.getDataRow(DataCategory.RESISTANCE, DataType.DATE, dateID) as RepositoryDataSet.DatesRow;
            result++;
            result += getCellAdapter(dateRow.BanksRow.SiteID).getNumOfCellsByDateID(dateID);

            return result;
        }//getTotalCountInDate



        /// <summary>
        /// Writes a bank's state through UpdateBankStateQuery under the lock, passing the state
        /// first and the ID second.
        /// </summary>
        public void UpdateBankState(int bankId, int bankState)
        {
            lock (this.dbAccessLock) {
                this.m_adapterManager.BanksTableAdapter.UpdateBankStateQuery(bankState, bankId);
            }
        }

        /// <summary>
        /// Site counterpart of UpdateBankState, with the same argument order.
        /// </summary>
        public void UpdateSiteState(int siteId, int state)
        {
            lock (this.dbAccessLock) {
                this.m_adapterManager.SitesTableAdapter.UpdateSiteStateQuery(state, siteId);
            }
        }
        /// <summary>
        /// Project counterpart of UpdateBankState, with the same argument order.
        /// </summary>
        public void UpdateProjectState(int projectId, int state)
        {
            lock (this.dbAccessLock) {
                this.m_adapterManager.ProjectsTableAdapter.UpdateProjectStateQuery(state, projectId);
            }
        }
    }
}
