/*
 * Keeps the site records of an in-memory repository dataset in step with an OLE DB database, and
 * reads and adjusts the cell tables that each site owns. DataBaseSectionOfSites reads, copies,
 * inserts, updates and deletes rows of the manager's Sites table, and turns site and bank rows
 * into DataInfo entries. After an insert it asks the manager to create and fill the new site's
 * cell table. CellDataAdapter serves one table named Cells_S plus a site ID: it fills DataTables
 * from that table, writes changes back, and runs scalar queries for an average, a count and a
 * worst-cell alarm level. The adapter and command work in both classes runs inside the manager's
 * dbAccessLock, so threads that share one manager take turns on the connection.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using NorbeMex._2008.core.constants;
using NorbeMex._2008.core.dataBase.RepositoryDataSetTableAdapters;
using System.Data;

namespace NorbeMex._2008.core.dataBase
{
    /// <summary>
    /// Database Section of Sites
    /// </summary>
    class DataBaseSectionOfSites : AbsDataBaseSectionOfUniqTable
    {
        /// <summary>
        /// One trace helper shared by all instances of the class.
        /// </summary>
        private static TraceHelper trace = new TraceHelper("DataBaseSectionOfSites"); 

        public DataBaseSectionOfSites()
        {
        }

        public DataBaseSectionOfSites(IMDBManager imdbManager)
            : base(imdbManager)
        {
        }

        /// <summary>
        /// Builds one DataInfo per bank row linked to the site: resistance data of type BANK, with
        /// the bank's ID as key, its SiteID as parent and its stored State cast to NodeState. The
        /// key must name a site in the in-memory Sites table, because getDataRow returns null
        /// otherwise and the loop would then dereference null.
        /// </summary>
        public override List<DataInfo> getChildDataInfos(int key)
        {
            List<DataInfo> infos = new List<DataInfo>();
            RepositoryDataSet.SitesRow siteRow = getDataRow(key) as RepositoryDataSet.SitesRow;
            foreach(RepositoryDataSet.BanksRow bankRow in siteRow.GetBanksRows()){
                DataInfo info = new DataInfo();
                info.IMdbManager = this.IMDBManager;
                info.DataCategory = DataCategory.RESISTANCE;
                info.DataType = DataType.BANK;
                info.KeyID = bankRow.BankID;
                info.ParentKeyID = bankRow.SiteID;
                // The integer is cast as it is, so a stored value that no NodeState member has
                // still comes through unchanged.
                info.State = (NorbeMex._2008.core.constants.NodeState)bankRow.State;
                infos.Add(info);
            }
            return infos;
        }
        /// <summary>
        /// Reads the name from the in-memory row, so the key must exist there, or the null row is
        /// dereferenced.
        /// </summary>
        public override String getName(int key)
        {
            RepositoryDataSet.SitesRow row = getDataRow(key) as RepositoryDataSet.SitesRow;
            return row.Name;
        }

        public override DataStateType getDataStateType(int key)
        {
            RepositoryDataSet.SitesRow row = getDataRow(key) as RepositoryDataSet.SitesRow;
            return getDataStateTypeOfSite(row);
        }

        /// <summary>
        /// Returns a detached row that has the Sites schema. It is not added to the table, and
        /// AddDataRow expects a row of this kind.
        /// </summary>
        public override System.Data.DataRow newDataRow()
        {
            MDBManager mDBManager = this.IMDBManager as MDBManager;
            return mDBManager.RepositoryDataSet.Sites.NewRow();
        }

        /// <summary>
        /// Copies values by column position, so it depends on the column order of the Sites table.
        /// Columns 1–7 and 9 are copied. Column 0 keeps the new row's default, and column 8 is left
        /// for setParentID to fill.
        /// </summary>
        public override System.Data.DataRow copyDataRow(System.Data.DataRow dataRow)
        {
            System.Data.DataRow newDataRow = this.newDataRow();
            newDataRow[1] = dataRow[1];
            newDataRow[2] = dataRow[2];
            newDataRow[3] = dataRow[3];
            newDataRow[4] = dataRow[4];
            newDataRow[5] = dataRow[5];
            newDataRow[6] = dataRow[6];
            newDataRow[7] = dataRow[7];
            newDataRow[9] = dataRow[9];
            return newDataRow;
        }

        /// <summary>
        /// Column 8 holds the parent ID by position; copyDataRow skips it, so a copied row gets its
        /// parent from this call.
        /// </summary>
        public override void setParentID(System.Data.DataRow dataRow, int parentID)
        {
            dataRow[8] = parentID;
        }

        /// <summary>
        /// Only a typed SitesRow is accepted. Its fields are inserted through the table adapter:
        /// nullable text columns pass null when unset, and a missing State is stored as -1. Sites
        /// is then reloaded from the database, and the row with the largest SiteID is taken to be
        /// the one just inserted. A DataInfo for that site is returned.
        /// </summary>
        public override DataInfo AddDataRow(DataRow dataRow)
        {
            RepositoryDataSet.SitesRow siteRow = dataRow as RepositoryDataSet.SitesRow;
            if (siteRow == null)
            {
                throw new NotSupportedException("Invalid dataRow type:" + dataRow);
            }
            MDBManager dbManager = this.IMDBManager as MDBManager;
            SitesTableAdapter dbAdapter = dbManager.AdapterManager.SitesTableAdapter;
            
            // The insert and the reload share one lock, so no other lock holder can add a site
            // between them and change which row has the largest ID.
            lock (dbManager.dbAccessLock)
            {
                dbAdapter.Insert(siteRow.Name,
                siteRow.IsPersonNull() ? null : siteRow.Person,
                siteRow.IsMobileNull() ? null : siteRow.Mobile,
                siteRow.IsTelephoneNull() ? null : siteRow.Telephone,
                siteRow.IsFaxNull() ? null : siteRow.Fax,
                siteRow.IsAddressNull() ? null : siteRow.Address,
                siteRow.IsMemosNull() ? null : siteRow.Memos,
                 siteRow.ProjectID,
                (siteRow.IsStateNull() ? -1 : siteRow.State));

                // The reload brings the database-assigned SiteID into the in-memory table; the
                // detached row passed in never receives it.
                dbAdapter.FillBySafety(dbManager.RepositoryDataSet.Sites);
            }
            // DataTable.Select accepts the aggregate in the filter, so this finds the row or rows
            // holding the largest SiteID. After a successful insert the table is not empty, so
            // rows[0] exists.
            DataRow[] rows = dbManager.RepositoryDataSet.Sites.Select("SiteID = Max(SiteID)");
            RepositoryDataSet.SitesRow newSiteRow = rows[0] as RepositoryDataSet.SitesRow;
            //add cell table
            dbManager.createCellTable(newSiteRow.SiteID);

            // Runs after createCellTable, so the new site's cell table exists before the manager
            // fills its cells.
            dbManager.fillCells(DataCategory.RESISTANCE, newSiteRow.SiteID);

            // Built like the bank entries in getChildDataInfos, but with type SITE and the project
            // ID as parent.
            DataInfo info = new DataInfo();
            info.DataCategory = DataCategory.RESISTANCE; ;
            info.DataType = DataType.SITE;
            info.IMdbManager = this.IMDBManager;
            info.KeyID = newSiteRow.SiteID;
            info.ParentKeyID = newSiteRow.ProjectID;
            // A missing State was stored as -1 by the insert, so after the reload the typed
            // property holds -1 rather than null, and -1 is cast here.
            info.State = (NorbeMex._2008.core.constants.NodeState)newSiteRow.State;
            return info;
        }
        /// <summary>
        /// Marks the in-memory row deleted, then hands the manager and key to
        /// DeleteHelper.DeleteSite. An unknown key gives a null row, which throws before the helper
        /// runs.
        /// </summary>
        public override void delete(DataInfo info)
        {
            DataRow row = getDataRow(info.KeyID);
            row.Delete();
            DeleteHelper.DeleteSite(this.IMDBManager as MDBManager, info.KeyID);
        }

        /// <summary>
        /// Writes every field of the in-memory row back through UpdateQuery, with the site ID as
        /// the last parameter. Nulls are mapped as in AddDataRow, with State -1 when missing.
        /// FindBySiteID returns null for an unknown ID, so the row must already be loaded.
        /// </summary>
        public override void update(int siteID)
        {
            MDBManager mDBManager = this.IMDBManager as MDBManager;
            SitesTableAdapter dbAdapter = mDBManager.AdapterManager.SitesTableAdapter;
            lock (mDBManager.dbAccessLock)
            {
                RepositoryDataSet.SitesRow siteRow = mDBManager.RepositoryDataSet.Sites.FindBySiteID(siteID);
                dbAdapter.UpdateQuery(siteRow.Name,
                    siteRow.IsPersonNull() ? null : siteRow.Person,
                    siteRow.IsMobileNull() ? null : siteRow.Mobile,
                    siteRow.IsTelephoneNull() ? null : siteRow.Telephone,
                    siteRow.IsFaxNull() ? null : siteRow.Fax,
                    siteRow.IsAddressNull() ? null : siteRow.Address,
                    siteRow.IsMemosNull() ? null : siteRow.Memos,
                    siteRow.ProjectID,
                    (siteRow.IsStateNull() ? -1 : siteRow.State),
                    siteID);
               
            }
        }

        /// <summary>
        /// Searches only the in-memory Sites table, with no database access and no lock. It returns
        /// the first match, or null when nothing matches.
        /// </summary>
        public override System.Data.DataRow getDataRow(int keyID)
        {
            MDBManager dbManager = this.IMDBManager as MDBManager;
            DataRow[] rows = dbManager.RepositoryDataSet.Sites.Select("SiteID=" + keyID);
            if (rows.Length == 0)
            {
                return null;
            }
            return rows[0];
        }

        /// <summary>
        /// Reloads the whole Sites table from the database under the shared lock.
        /// </summary>
        public override void refreshTable()
        {
            MDBManager mDBManager = this.IMDBManager as MDBManager;
            SitesTableAdapter dbAdapter = mDBManager.AdapterManager.SitesTableAdapter;
            lock (mDBManager.dbAccessLock)
            {
                dbAdapter.FillBySafety(mDBManager.RepositoryDataSet.Sites);
            }
        }
    }

    /// <summary>
    /// 数据适配器
    /// </summary>
    public class CellDataAdapter
    {
        /// <summary>
        /// Supplies dbAccessLock, which every fill, update, scalar query and column check here
        /// locks on.
        /// </summary>
        private MDBManager _mdbManger;
        /// <summary>
        /// Used both in the table name and in the queries built with the Cells_S{0} pattern.
        /// </summary>
        private int _siteID;
        /// <summary>
        /// The name of Cells_SX Table
        /// </summary>
        public string _tablename;
        private string _dateCellRelationName;
        private OleDbConnection _dbConnection;
        /// <summary>
        /// Created on first use of Adapter; each call sets its SelectCommand before it fills or
        /// updates.
        /// </summary>
        private OleDbDataAdapter	_adapter;
        /// <summary>
        /// Built on first use of CommandCollection and indexed by SELECT_COMMAND_TYPE.
        /// </summary>
        private OleDbCommand[] _commandCollection;
        /// <summary>
        /// The header of Cells_S Table
        /// </summary>
        public static readonly string  CELL_TABLE_HEADER = "Cells_S";
        /// <summary>
        /// Joined with the site ID in the constructor, the same way as CELL_TABLE_HEADER.
        /// </summary>
        public static readonly string DATES_CELLS_RELATION_HEADER = "Dates_Cells_S";

        /// <summary>
        /// The values are indexes into _commandCollection: SELECT_ALL is 0 and SELECT_BY_DATEID is
        /// 1.
        /// </summary>
        private enum SELECT_COMMAND_TYPE
        {
           SELECT_ALL=0,
           SELECT_BY_DATEID,
        }

        /// <summary>
        /// Must be set through the property before Fill() or GetCellState is called, because both
        /// read it.
        /// </summary>
        private RepositoryDataSet _repositoryDataSet;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="SiteID">Site ID</param>
        /// <param name="dbConn">Database Connection</param>
        public CellDataAdapter(int SiteID, OleDbConnection dbConn, MDBManager mdbManager)
        {
            // The manager is stored before CheckColumns runs, because that method locks on the
            // manager. For SiteID 3 the names become Cells_S3 and Dates_Cells_S3. Constructing the
            // adapter may therefore open the connection and alter the table's columns.
            this._mdbManger = mdbManager;
            this._siteID = SiteID;
            this._dbConnection = dbConn;
            this._tablename = CELL_TABLE_HEADER + SiteID;
            this._dateCellRelationName = DATES_CELLS_RELATION_HEADER + SiteID;
            this.CheckColumns(dbConn);
        }

        /// <summary>
        /// 数据集
        /// </summary>
        public RepositoryDataSet RepositoryDataSet
        {
            get
            {
                return this._repositoryDataSet;
            }
            set
            {
                this._repositoryDataSet = value;
            }
        }

        /// <summary>
        /// 根据数据集更新数据库
        /// </summary>
        /// <param name="dbDataSet"></param>
        public void Update(RepositoryDataSet dbDataSet)
        {
            // The dataset must already contain a table named like this one, as
            // Fill(RepositoryDataSet) adds it on first load.
            Update(dbDataSet.Tables[_tablename]);
        }
        public void Update(DataTable dataTable)
        {
            lock (_mdbManger.dbAccessLock)
            {
                // The command builder derives the UPDATE statement from the select-all query's
                // schema, so the select command must be set first and the cell table needs a
                // primary key.
                Adapter.SelectCommand = CommandCollection[(int)SELECT_COMMAND_TYPE.SELECT_ALL];
                OleDbCommandBuilder cBuild = new OleDbCommandBuilder(Adapter);
                Adapter.UpdateCommand = cBuild.GetUpdateCommand();
                try
                {
                    Adapter.Update(dataTable);
                }
                catch (System.Exception)
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// Fills the cell table of the given dataset. If the table exists, it is cleared, refilled
        /// and the loaded row count is returned. Otherwise a new table is created, filled and added
        /// to the dataset, and that branch returns 0 whatever was loaded.
        /// </summary>
        public int Fill(RepositoryDataSet dbDataSet)
        {
            lock (_mdbManger.dbAccessLock)
            {
                Adapter.SelectCommand = CommandCollection[(int)SELECT_COMMAND_TYPE.SELECT_ALL];
                if (dbDataSet.Tables[_tablename] != null)
                {
                    System.Data.DataTable dataTable = dbDataSet.Tables[_tablename];
                    // The table is cleared first so it holds only freshly read rows instead of
                    // adding them to the old ones.
                    dataTable.Clear();
                    return Adapter.Fill(dataTable);
                }
                else
                {
                    System.Data.DataTable dataTable = new System.Data.DataTable(_tablename);
                    int val = 0;
                    Adapter.Fill(dataTable);
                    dbDataSet.Tables.Add(dataTable);
                    return val;
                }
            }
        }
        /// <summary>
        /// The lock is taken again inside Fill(RepositoryDataSet). Monitor locks are re-entrant on
        /// the same thread, so the nested lock does not block.
        /// </summary>
        public int Fill()
        {
            int num;
            lock (_mdbManger.dbAccessLock)
            {
                this.Adapter.SelectCommand = this.CommandCollection[0];
                num = Fill(this.RepositoryDataSet);
            }
            return num;
        }

        /// <summary>
        /// Clears the given table before the lock, then reloads every row of this site's cell table
        /// and returns the number of rows read.
        /// </summary>
        public int Fill(DataTable cellTable)
        {
            cellTable.Clear();
            lock (_mdbManger.dbAccessLock)
            {
                this.Adapter.SelectCommand = this.CommandCollection[(int)SELECT_COMMAND_TYPE.SELECT_ALL];
                return this.Adapter.Fill(cellTable);
            }
        }

        /// <summary>
        /// 根据Cell数据ID读取Cell参数
        /// </summary>
        /// <param name="dateID"></param>
        /// <param name="cellTable"></param>
        /// <returns></returns>
        public int FillByDateId(DataTable cellTable, int dateID)
        {
            lock (_mdbManger.dbAccessLock)
            {
                this.Adapter.SelectCommand = this.CommandCollection[(int)SELECT_COMMAND_TYPE.SELECT_BY_DATEID];
                this.Adapter.SelectCommand.Parameters[0].Value = dateID;
                return this.Adapter.Fill(cellTable);
            }
        }

        /// <summary>
        /// 取得平均内阻警告值
        /// </summary>
        /// <param name="bankID"></param>
        /// <returns></returns>
        public double getAvgAlramValue(int bankID)
        {
            // The inner query averages InternalResist over the cells of the largest DateID
            // recorded in Dates for the bank.
            String avgStatement = 
            String.Format("select AVG(InternalResist) from Cells_S{0} WHERE DateID = " +
                          "(SELECT MAX(DateID) from Dates WHERE BankID = ?) ", this._siteID);

            // The inner query is used twice: once as the base and once as a subquery, giving the
            // average over cells below 1.2 times the overall average. For example, resistances
            // 1.0, 1.0, 1.0 and 3.0 average 1.5, the cutoff is 1.8, and the result is 1.0. The
            // text has two ? placeholders, so bankID is passed twice.
            String avgResistStatement = 
            String.Format("{0} AND InternalResist < 1.2 * ({0})",avgStatement);
            Object obj = runScalarQuery(avgResistStatement, bankID, bankID);
            // No matching cells makes AVG return NULL, which comes back as DBNull and is reported
            // as 0.
            if(obj == null || obj.GetType() == typeof(System.DBNull)){
                return 0;
            }
            return Convert.ToDouble(obj);
        }

        /// <summary>
        /// 计算Cell的数量
        /// </summary>
        /// <param name="dateID"></param>
        /// <returns></returns>
        public int getNumOfCellsByDateID(int dateID)
        {
            // Counts the cells recorded for one DateID; null or DBNull is reported as 0.
            String numStatement =
            String.Format("SELECT COUNT(CellID) FROM Cells_S{0} WHERE DateID=?", this._siteID);
            Object obj = runScalarQuery(numStatement, dateID);
            if (obj == null || obj.GetType() == typeof(System.DBNull))
            {
                return 0;
            }
            return Convert.ToInt32(obj);
        }

        /// <summary>
        /// Finds the worst alarm level among the cells of the bank's latest measurement. The bank
        /// and its dates are read from the in-memory dataset, and the level comes from a scalar
        /// query. The result is UNKNOWN when the bank, its dates or any result is missing.
        /// </summary>
        internal NodeState GetCellState(int bankID)
        {
            RepositoryDataSet.BanksRow[] banksRows =
                this._repositoryDataSet.Banks.Select("bankID = " + bankID) as RepositoryDataSet.BanksRow[];
            if (banksRows == null || banksRows.Length == 0)
            {
                return NodeState.UNKNOWN;
            }
            RepositoryDataSet.BanksRow banksRow = banksRows[0];
            if (banksRow.GetDatesRows().Length == 0)
            {
                return NodeState.UNKNOWN;
            }
            // Dates are sorted by MeasureDate descending, so datesRows[0] is the latest
            // measurement and supplies the DateID for the query.
            RepositoryDataSet.DatesRow[] datesRows =
                this._repositoryDataSet.Dates.Select("bankID = " + bankID, "MeasureDate DESC") as RepositoryDataSet.DatesRow[];
            if (datesRows == null || datesRows.Length == 0)
            {
                return NodeState.UNKNOWN;
            }
            // A missing alarm value becomes 0. The impedance limits are percentages of Imped_unit:
            // with Imped_unit 0.5, imped_alarm2 150 and Imped_alarm1 120, abnormal is 0.75 and
            // attention is 0.6.
            double top = banksRow.Istop_volt_alarmNull() ? 0 : banksRow.top_volt_alarm;
            double bottom = banksRow.Isbottom_volt_alarmNull() ? 0 : banksRow.bottom_volt_alarm;
            double abnormal = (banksRow.IsImped_unitNull() || banksRow.Isimped_alarm2Null()) ? 0 :
                                banksRow.Imped_unit * banksRow.imped_alarm2 / (double)100;
            double attention = (banksRow.IsImped_unitNull() || banksRow.IsImped_alarm1Null() ) ? 0 :
                                banksRow.Imped_unit * banksRow.Imped_alarm1 / (double)100;
            double temp = banksRow.Istemper_alarmNull() ? 0 : banksRow.temper_alarm;

            // Each cell scores 2 if its voltage is at or above top, at or below bottom, its
            // rounded resistance reaches abnormal, or its temperature reaches temp. Otherwise it
            // scores 1 if its resistance reaches attention, and 0 if not; MAX picks the worst
            // cell. With the limits above, a cell at 0.65 scores 1. A top of 0 makes every
            // non-negative voltage score 2.
            String condition = "SELECT MAX(IIF((Voltage >= ? OR Voltage <= ? OR Round(InternalResist,3) >= ? OR Temperature >= ?), 2, IIF(Round(InternalResist,3) >= ?, 1, 0))) FROM Cells_S{0}  WHERE DateID = ? ";
            // The table comes from the bank's own SiteID, not from this adapter's site.
            String query = String.Format(condition, banksRow.SiteID);
            Console.WriteLine("query:{0}",query);
            // OLE DB placeholders are positional, so the arguments follow the order of the ?
            // marks: top, bottom, abnormal, temp, attention, then DateID.
            Object obj = runScalarQuery(query, top, bottom, abnormal, temp, attention, datesRows[0].DateID);
            if (obj == null || obj.GetType() == typeof(System.DBNull))
            {
                return NodeState.UNKNOWN;
            }
            // The 0, 1 or 2 level is cast straight to NodeState, so the enum's numeric values must
            // match these levels.
            return (NodeState)Convert.ToInt32(obj);
        }

        /// <summary>
        /// Adds each argument in order under the name "?", since OLE DB binds by position only.
        /// Inside the lock it opens the connection only when it is not already open, and closes it
        /// afterwards only in that case, so a connection the caller left open stays open.
        /// </summary>
        private Object runScalarQuery(String query, params Object[] parameters)
        {
            OleDbCommand command = new OleDbCommand(query, this._dbConnection);
            if (parameters != null)
            {
                foreach (Object parameter in parameters)
                {
                    command.Parameters.AddWithValue("?", parameter);
                }
            }
            Object returnValue = null;
            bool dbOpend = false;
            lock (_mdbManger.dbAccessLock)
            {
                try
                {
                    if (this._dbConnection.State != ConnectionState.Open)
                    {
                        dbOpend = true;
                        this._dbConnection.Open();
                    }
                    returnValue = command.ExecuteScalar();
                }
                finally
                {
                    if (dbOpend == true)
                    {
                        this._dbConnection.Close();
                    }
                }
            }
            return returnValue;
        }

        /// <summary>
        /// A bare adapter; its select and update commands are assigned by the fill and update
        /// methods on each call.
        /// </summary>
        private void InitAdapter()
        {
            this._adapter = new OleDbDataAdapter();
        }

        /// <summary>
        /// 初始化Command
        /// </summary>
        private void InitCommandCollection()
        {
            // Both commands use the shared connection and the unbracketed table name. The date
            // query's single integer parameter is set by FillByDateId before each fill.
            this._commandCollection = new OleDbCommand[2];
            _commandCollection[(int)SELECT_COMMAND_TYPE.SELECT_ALL] = new OleDbCommand();//Select All
            _commandCollection[(int)SELECT_COMMAND_TYPE.SELECT_ALL].Connection = Connection;
            string str = string.Format("SELECT * FROM {0}", this.TableName);
            _commandCollection[(int)SELECT_COMMAND_TYPE.SELECT_ALL].CommandText = str;
            _commandCollection[(int)SELECT_COMMAND_TYPE.SELECT_ALL].CommandType = CommandType.Text;

            _commandCollection[(int)SELECT_COMMAND_TYPE.SELECT_BY_DATEID] = new OleDbCommand();//Select By DateID
            _commandCollection[1].Connection = Connection;
            string str2 = string.Format("SELECT * FROM {0} WHERE DateID=? ", this.TableName);
            _commandCollection[(int)SELECT_COMMAND_TYPE.SELECT_BY_DATEID].CommandText = str2;
            _commandCollection[(int)SELECT_COMMAND_TYPE.SELECT_BY_DATEID].CommandType = CommandType.Text;
            this._commandCollection[(int)SELECT_COMMAND_TYPE.SELECT_BY_DATEID].Parameters.Add(new System.Data.OleDb.OleDbParameter("DateID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, 0, 0, "DateID", System.Data.DataRowVersion.Current, false, null));
        }

        /// <summary>
        /// Builds the commands on first access, so the table name and connection must already be
        /// set, which the constructor ensures.
        /// </summary>
        protected OleDbCommand[] CommandCollection
        {
            get
            {
                if (this._commandCollection == null)
                {
                    InitCommandCollection();
                }
                return this._commandCollection;
            }
        }

        /// <summary>
        /// Site ID
        /// </summary>
        public int SiteID
        {
            get
            {
                return this._siteID;
            }
        }

        /// <summary>
        /// Database Connection
        /// </summary>
        private OleDbConnection Connection
        {
            get
            {
                return this._dbConnection;
            }
        }

        private string TableName
        {
            get
            {
                return this._tablename;
            }
        }

        /// <summary>
        /// Created lazily and visible within the assembly and to subclasses, which then share the
        /// same adapter instance and its current SelectCommand.
        /// </summary>
        protected internal OleDbDataAdapter Adapter
        {
            get
            {
                if (this._adapter == null)
                {
                    InitAdapter();
                }
                return this._adapter;
            }
        }

        /// <summary>
        /// 检查Column
        /// </summary>
        /// <param name="dbConn">数据库连接</param>
        private void CheckColumns(OleDbConnection dbConn)
        {
            // Reads the column list of this cell table and runs an ALTER TABLE ADD for each of
            // SgValue, SgUnit, SgtValue and SgtUnit that is absent. It opens the connection only
            // if it is closed, and closes it afterwards only if it opened it.
            bool opondb = false;
            lock (_mdbManger.dbAccessLock)
            {
                try
                {
                    if (dbConn.State == ConnectionState.Closed)
                    {
                        dbConn.Open();
                        opondb = true;
                    }

                    // The restriction values are catalog, schema and table name, so only columns
                    // of this one table are listed.
                    System.Data.DataTable oleDbSchemaTable = dbConn.GetOleDbSchemaTable(System.Data.OleDb.OleDbSchemaGuid.Columns, new object[] { null, null, this.TableName });
                    // A shared prefix such as "Alter table [Cells_S3] add " that each missing
                    // column's definition is appended to.
                    string str = string.Format(System.Globalization.CultureInfo.InvariantCulture, "Alter table [{0}] add ", new object[] { this.TableName });
                    // Each check is independent, so a table missing only some of the columns gets
                    // just those added.
                    if (oleDbSchemaTable.Select("COLUMN_NAME='SgValue'").Length == 0)
                    {
                        //如果不存在添加Sg内阻值列
                        using (OleDbCommand command = new OleDbCommand(str + "SgValue DOUBLE", dbConn))
                        {
                            command.ExecuteNonQuery();
                        }
                        
                    }

                    if (oleDbSchemaTable.Select("COLUMN_NAME='SgUnit'").Length == 0)
                    {
                        //如果不存在添加Sg内阻单位列
                        using (OleDbCommand command = new OleDbCommand(str + "SgUnit VARCHAR", dbConn))
                        {
                            command.ExecuteNonQuery();
                        }
                    }

                    if (oleDbSchemaTable.Select("COLUMN_NAME='SgtValue'").Length == 0)
                    {
                        //如果不存在添加Sg_t内阻值列
                        using (OleDbCommand command = new OleDbCommand(str + "SgtValue DOUBLE", dbConn))
                        {
                            command.ExecuteNonQuery();
                        }
                    }

                    if (oleDbSchemaTable.Select("COLUMN_NAME='SgtUnit'").Length == 0)
                    {
                        //如果不存在添加Sg_t内阻单位列
                        using (OleDbCommand command = new OleDbCommand(str + "SgtUnit VARCHAR", dbConn))
                        {
                            command.ExecuteNonQuery();
                        }
                    }
                }
                finally
                {
                    if (opondb && dbConn.State == ConnectionState.Open)
                    {
                        dbConn.Close();
                    }
                }
            }
        }
    }
}
