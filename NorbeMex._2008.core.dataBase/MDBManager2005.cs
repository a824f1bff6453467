/*
 * Opens a Jet database file of the 2005 layout through OLE DB and checks that the three required
 * tables are present. A background worker then copies those tables and the two optional clone
 * tables into one in-memory DataSet, with one progress step per table, and closes the file. After
 * that load, every query method reads only from that DataSet, grouping data rows by site and bank
 * or by date. Every tree and edit operation of the base class throws NotSupportedException.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Linq;

using NorbeMex._2008.core.constants;

namespace NorbeMex._2008.core.dataBase
{
    /// <summary>
    /// Reads a file of the 2005 layout (IBEX_SiteInfomation, IBEX_Info, IBEX_Data and the
    /// connection copies IBEX_Info_Clone, IBEX_Data_Clone) into a DataSet, so that
    /// MDBManager.UpgradeDataBaseAsync can rebuild it in the 2008 layout. The old layout has no
    /// repository tree, so the tree operations of IMDBManager are not supported here.
    /// </summary>
    public class MDBManager2005 : AbsMDBManager
    {
        /// <summary>
        /// openDatabase appends the file path directly after this prefix to form the whole
        /// connection string.
        /// </summary>
        static readonly string EXMONS2005_MDB_DATASOURCE = @"Provider=Microsoft.Jet.OLEDB.4.0;Data source=";

        /// <summary>
        /// CheckDataTables needs all three of these. The load reads them before the optional tables
        /// so that their schemas already exist when a missing clone is built from them.
        /// </summary>
        static readonly string[] REQUIRED_TABLES = { "IBEX_SiteInfomation", "IBEX_Info", "IBEX_Data" };
        /// <summary>
        /// These are read when the file has them; otherwise each becomes an empty copy of the table
        /// named without the _Clone suffix.
        /// </summary>
        static readonly string[] OPTIONAL_TABLES = { "IBEX_Info_Clone", "IBEX_Data_Clone" };

        /// <summary>
        /// Filled only by LoadBackgroundWorker_DoWork. The query methods below need that load to
        /// have run, or the table lookups find nothing.
        /// </summary>
        private DataSet _dataSet = new DataSet("Exmons2005");

        public DataSet DataSet
        {
            get { return this._dataSet; }
        }

        protected override void openDatabase(string filePath)
        {
            this._dbConnection = new OleDbConnection(EXMONS2005_MDB_DATASOURCE + filePath);
            this._dbConnection.Open();
            // Set only after Open returns, so a failed open leaves FilePath as it was.
            this.FilePath = filePath;
        }

        protected override bool CheckDataTables()
        {
            List<string> names = this.getTableNames();
            // Matching is exact and case-sensitive against the schema's TABLE_NAME values, and any
            // extra tables are ignored.
            return REQUIRED_TABLES.All(names.Contains);
        }

        List<string> getTableNames()
        {
            // The connection is opened only if it is not already open, and is closed again only in
            // that case, so the caller's connection state is unchanged.
            bool isNeedClose = false;
            if (this._dbConnection.State != ConnectionState.Open) {
                this._dbConnection.Open();
                isNeedClose = true;
            }
            List<string> names = new List<string>();
            foreach (DataRow row in this._dbConnection.GetSchema("Tables").Rows) {
                names.Add(row["TABLE_NAME"].ToString());
            }
            if (isNeedClose) {
                this._dbConnection.Close();
            }
            return names;
        }

        protected override void LoadBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // The total is 5, the three required tables plus the two optional ones.
            this.initLoadProgress(sender as BackgroundWorker, REQUIRED_TABLES.Length + OPTIONAL_TABLES.Length);
            this.ShowPrograss = true;
            List<string> names = this.getTableNames();
            // Required tables come first in this order, because the clone fallback below copies
            // the schema of IBEX_Info or IBEX_Data from _dataSet.
            foreach (string tableName in REQUIRED_TABLES.Concat(OPTIONAL_TABLES)) {
                DataTable table;
                if (names.Contains(tableName)) {
                    table = new DataTable(tableName);
                    using (OleDbDataAdapter adapter = new OleDbDataAdapter(new OleDbCommand("SELECT * FROM [" + tableName + "]", this._dbConnection))) {
                        adapter.Fill(table);
                    }
                } else {
                    // A file without the connection copies gets empty ones shaped like the originals.
                    table = this._dataSet.Tables[tableName.Replace("_Clone", "")].Clone();
                    // Clone copies only the schema and keeps the source table's name, so it is
                    // renamed before Tables.Add, which would reject the duplicate name.
                    table.TableName = tableName;
                }
                this._dataSet.Tables.Add(table);
                this.nextLoadStep();
            }
            this.ShowPrograss = false;
            // The data is now held in memory, so the query methods no longer need the file.
            this.closeDatabase();
        }

        /// <summary> The distinct (SiteName, Bank) pairs of the measured data. </summary>
        public DataTable getAvailableTableGroupBySiteBankNames()
        {
            return this.getSiteBankNames("IBEX_Data");
        }

        public DataTable getAvailableConTableGroupBySiteBankNames()
        {
            // When the file had no IBEX_Data_Clone, this reads the empty copy and returns no rows.
            return this.getSiteBankNames("IBEX_Data_Clone");
        }

        /// <summary> One row per measuring date of the bank, with its number of cells. </summary>
        public DataTable getTableGroupBySiteBank(string siteName, string bankName)
        {
            return this.getDatesOfBank("IBEX_Data", siteName, bankName);
        }

        public DataTable getConTableGroupBySiteBank(string siteName, string bankName)
        {
            return this.getDatesOfBank("IBEX_Data_Clone", siteName, bankName);
        }

        DataTable getSiteBankNames(string tableName)
        {
            DataTable result = new DataTable(tableName);
            result.Columns.Add("SiteName", typeof(string));
            result.Columns.Add("Bank", typeof(string));
            // Distinct compares the anonymous pair by both values, so the rows (A,1), (A,1), (A,2)
            // give two result rows. A DBNull value becomes an empty string.
            var pairs = this._dataSet.Tables[tableName].AsEnumerable()
                .Select(r => new { Site = r["SiteName"].ToString(), Bank = r["Bank"].ToString() })
                .Distinct();
            foreach (var pair in pairs) {
                result.Rows.Add(pair.Site, pair.Bank);
            }
            return result;
        }

        DataTable getDatesOfBank(string tableName, string siteName, string bankName)
        {
            DataTable result = new DataTable(tableName);
            result.Columns.Add("SiteName", typeof(string));
            result.Columns.Add("Bank", typeof(string));
            result.Columns.Add("Date", typeof(string));
            result.Columns.Add("CellCount", typeof(int));
            // Site and bank are matched as strings, and dates are grouped by their string form in
            // order of first appearance. For example, three rows on D1 and two on D2 give
            // (A,1,D1,3) and (A,1,D2,2).
            var dates = this._dataSet.Tables[tableName].AsEnumerable()
                .Where(r => r["SiteName"].ToString() == siteName && r["Bank"].ToString() == bankName)
                .GroupBy(r => r["Date"].ToString());
            foreach (var date in dates) {
                result.Rows.Add(siteName, bankName, date.Key, date.Count());
            }
            return result;
        }

        #region not supported by the 2005 layout
        /// <summary>
        /// The 2005 layout has no repository tree, so callers must use only DataSet and the query
        /// methods above.
        /// </summary>
        public override IDataBaseSection getDataBsaseSectioin(DataCategory dataCategory, DataType dataType) { throw new NotSupportedException(); }
        public override double getAvgAlarmValue(DataInfo bankInfo) { throw new NotSupportedException(); }
        public override NodeState getBankState(int siteID, int bankID) { throw new NotSupportedException(); }
        public override List<DataInfo> getChildDataInfos(DataInfo selectedInfo) { throw new NotSupportedException(); }
        public override string getDataName(DataInfo dataInfo) { throw new NotSupportedException(); }
        public override DataStateType getDataStateType(DataInfo selectedInfo) { throw new NotSupportedException(); }
        public override void delete(DataInfo info) { throw new NotSupportedException(); }
        public override DataRow getDataRow(DataCategory dataCategory, DataType dataType, int keyID) { throw new NotSupportedException(); }
        public override DataRow getDataRow(DataInfo info) { throw new NotSupportedException(); }
        public override DataRow newDataRow(DataCategory dataCategory, DataType dataType) { throw new NotSupportedException(); }
        public override void update(DataInfo info) { throw new NotSupportedException(); }
        public override void update(DataCategory dataCategory, DataType dataType, int key) { throw new NotSupportedException(); }
        public override void load(DataInfo info) { throw new NotSupportedException(); }
        public override void load(DataCategory dataCategory, DataType dataType) { throw new NotSupportedException(); }
        /// <summary>
        /// This class only supplies the source data of an upgrade, so it cannot upgrade a file
        /// itself.
        /// </summary>
        protected override void UpgradeBackgroundWorker_DoWork(object sender, DoWorkEventArgs e) { throw new NotSupportedException(); }
        #endregion
    }
}
