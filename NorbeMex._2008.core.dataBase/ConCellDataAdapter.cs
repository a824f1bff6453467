/*
 * Reads and updates one site's cell measurement table through OLE DB, and runs count and average
 * queries on it. The table name is built from the site number. The Fill methods load rows into a
 * RepositoryDataSet table or a caller's DataTable through an adapter that is created on first use.
 * Update writes changed rows back through commands generated from the select-all query. The scalar
 * helpers count the cells that are in alarm or warning for each bank. Each database call here runs
 * inside the lock object of the shared MDBManager, so instances sharing that manager take turns.
 */
using System;
using System.Data.OleDb;
using System.Text;
using System.Data;

namespace NorbeMex._2008.core.dataBase
{
    public class ConCellDataAdapter
    {
        /// <summary>
        /// The site ID is appended to these prefixes, so site 3 gets the table name ConCells_S3.
        /// </summary>
        public static readonly String CELL_TABLE_HEADER = "ConCells_S";
        public static readonly String DATES_CELLS_RELATION_HEADER = "Dates_ConCells_S";

        private MDBManager _mdbManger;
        private Int32 _siteID;
        public String _tablename;
        private String _dateCellRelationName;
        private OleDbConnection _dbConnection;
        private OleDbDataAdapter _adapter;
        /// <summary>
        /// Indexed by the SELECT_COMMAND_TYPE values and built once on first use, so the connection
        /// and table name are fixed at that moment.
        /// </summary>
        private OleDbCommand[] _commandCollection;
        private enum SELECT_COMMAND_TYPE
        {
            SELECT_ALL,
            SELECT_BY_DATEID,
        }

        private RepositoryDataSet _repositoryDataSet;
        public RepositoryDataSet RepositoryDataSet
        {
            set { _repositoryDataSet = value; }
            get { return _repositoryDataSet; }
        }

        /// <summary>
        /// Builds the two select commands the first time it is read and returns the same array
        /// afterwards.
        /// </summary>
        protected OleDbCommand[] CommandCollection
        {
            get
            {
                if (_commandCollection == null)
                {
                    InitCommandCollection();
                }
                return _commandCollection;
            }
        }

        public int SiteID
        {
            get { return _siteID; }
        }

        private OleDbConnection Connection
        {
            get { return _dbConnection; }
        }

        private String TableName
        {
            get { return _tablename; }

        }

        /// <summary>
        /// Created on first access and shared by every Fill and Update call, which is why each of
        /// them sets SelectCommand again before using it.
        /// </summary>
        protected internal OleDbDataAdapter Adapter
        {
            get
            {
                if (_adapter == null)
                {
                    InitAdapter();
                }
                return _adapter;
            }
        }

        /// <summary>
        /// 将dbDataSet的内容更新到database中
        /// </summary>
        /// <param name="dbDataSet"></param>
        public void Update(RepositoryDataSet dbDataSet)
        {
            // The command builder derives the insert, update and delete statements from this
            // select-all query. Generating update and delete needs key column information and
            // throws when none is found.
            Adapter.SelectCommand = CommandCollection[(int)SELECT_COMMAND_TYPE.SELECT_ALL];
            OleDbCommandBuilder oleDbCmdBuilder = new OleDbCommandBuilder(Adapter);
            OleDbCommand ic = oleDbCmdBuilder.GetInsertCommand();
            Adapter.InsertCommand = ic;
            Adapter.UpdateCommand = oleDbCmdBuilder.GetUpdateCommand();
            Adapter.DeleteCommand = oleDbCmdBuilder.GetDeleteCommand();
            lock (_mdbManger.dbAccessLock)
            {
                // Sends only rows whose RowState is Added, Modified or Deleted in the table named
                // by _tablename.
                Adapter.Update(dbDataSet.Tables[_tablename]);
            }

        }
        //构造函数
        public ConCellDataAdapter(Int32 SiteID, OleDbConnection dbConn, MDBManager mdbManager)
        {
            _mdbManger = mdbManager;
            _siteID = SiteID;
            _dbConnection = dbConn;
            _tablename = CELL_TABLE_HEADER + SiteID;
            _dateCellRelationName = DATES_CELLS_RELATION_HEADER + SiteID;
        }
        /// <summary>
        /// 将database中的内容更新到dbDataSet
        /// </summary>
        /// <param name="dbDataSet"></param>
        /// <returns></returns>
        public int Fill(RepositoryDataSet dbDataSet)
        {
            Adapter.SelectCommand = CommandCollection[(int)SELECT_COMMAND_TYPE.SELECT_ALL];
            // If the set already holds this table, its rows are cleared and refilled in place, so
            // existing references stay valid. Otherwise a new table takes its schema from the
            // query and is then added to the set.
            if (dbDataSet.Tables[_tablename] != null)
            {
                DataTable cellTable = dbDataSet.Tables[_tablename];
                cellTable.Clear();
                lock (_mdbManger.dbAccessLock)
                {
                    return Adapter.Fill(cellTable);
                }
            }
            else
            {
                DataTable cellTable = new DataTable(_tablename);
                Int32 fillCount = 0;
                lock (_mdbManger.dbAccessLock)
                {
                    fillCount = Adapter.Fill(cellTable);
                }
                dbDataSet.Tables.Add(cellTable);
                return fillCount;
            }

        }
        /// <summary>
        /// Loads into the set held by the RepositoryDataSet property. The called overload takes the
        /// same lock again, which Monitor allows on the same thread.
        /// </summary>
        public int Fill()
        {
            Adapter.SelectCommand = CommandCollection[(int)SELECT_COMMAND_TYPE.SELECT_ALL];
            lock (_mdbManger.dbAccessLock)
            {
                return Fill(RepositoryDataSet);
            }
        }
        public int Fill(DataTable cellTable)
        {
            Adapter.SelectCommand = CommandCollection[(int)SELECT_COMMAND_TYPE.SELECT_ALL];
            // Clearing first keeps repeated calls from appending the same rows twice.
            cellTable.Clear();
            lock (_mdbManger.dbAccessLock)
            {
                return Adapter.Fill(cellTable);
            }
        }

        /// <summary>
        /// Does not clear cellTable, so matching rows are added to what it already holds. The date
        /// ID fills the single positional ? parameter.
        /// </summary>
        public int FillByDateId(DataTable cellTable, int dateID)
        {
            Adapter.SelectCommand = CommandCollection[(int)SELECT_COMMAND_TYPE.SELECT_BY_DATEID];
            Adapter.SelectCommand.Parameters[0].Value = dateID;
            lock (_mdbManger.dbAccessLock)
            {
                return Adapter.Fill(cellTable);
            }
        }

        public double getAvgAlramValue(int bankID)
        {
            // Averages the resistance of the bank's newest date, then keeps only cells under 1.2
            // times that average. For 1, 1, 1 and 4, the first average is 1.75, the cutoff is 2.1
            // and the result is 1.
            string q = string.Format("select AVG(InternalResist) from ConCells_S{0} WHERE DateID = (SELECT MAX(DateID) from ConDates WHERE BankID = {1}) ", SiteID, bankID);
            string sql = string.Format("{0} AND InternalResist < 1.2 * ({0})", q);

            object ret = runScalarQuery(sql);
            // Null or DBNull, as when no cells match, is reported as 0.
            if (ret == null || ret.GetType() == typeof(System.DBNull)) return 0;
            return Convert.ToDouble(ret);
        }

        public int getNumOfCellsByDateID(int dateID)
        {
            string sql = string.Format("SELECT COUNT(CellID) FROM ConCells_S{0} WHERE DateID={1}", SiteID, dateID);

            object ret = runScalarQuery(sql);
            if (ret == null || ret.GetType() == typeof(System.DBNull)) return 0;
            return Convert.ToInt32(ret);
        }
        internal int getFailBankCount(int bankID)
        {
            // Expects a bank row with this ID; with none, rows[0] throws.
            DataRow[] rows = _repositoryDataSet.Banks.Select("bankID = " + bankID);
            RepositoryDataSet.BanksRow bankRow = rows[0] as RepositoryDataSet.BanksRow;
            if (bankRow.GetDatesRows().Length == 0) return 0;
            // Two dates, 5 and 7, give "(DateID = 5 or DateID = 7)".
            StringBuilder datesCondition = new StringBuilder("(");
            bool first = true;
            foreach (RepositoryDataSet.DatesRow dRow in bankRow.GetDatesRows())
            {
                if (!first)
                {
                    datesCondition.Append(" or ");
                }
                datesCondition.Append("DateID = ");
                datesCondition.Append(dRow.DateID);
                first = false;
            }
            datesCondition.Append(")");

            double top_volt_alarm = 0;
            double bottom_volt_alarm = 0;
            double Imped_alarm2 = 0;
            double temper_alarm = 0;
            if (!bankRow.Istop_volt_alarmNull()) top_volt_alarm = bankRow.top_volt_alarm;
            if (!bankRow.Isbottom_volt_alarmNull()) bottom_volt_alarm = bankRow.bottom_volt_alarm;
            // The limit is a percentage of the unit value, so a unit of 0.5 with an alarm of 120
            // gives 0.6.
            if (!bankRow.Isimped_alarm2Null() && !bankRow.IsImped_unitNull()) Imped_alarm2 = bankRow.Imped_unit * bankRow.imped_alarm2 / 100;
            if (!bankRow.Istemper_alarmNull()) temper_alarm = bankRow.temper_alarm;

            // A cell is counted once if any one set limit is hit. Resistance is rounded to 3 places
            // before it is compared.
            string sql = @"SELECT COUNT(CellID) FROM ConCells_S{0} WHERE {1} AND (Voltage <= {3}";
            // The low-voltage test is always present, so a null bottom limit becomes Voltage <= 0.
            // The other limits are added only when they are set.
            if (!bankRow.Istop_volt_alarmNull()) sql += " OR Voltage >= {2}";
            if (!bankRow.Isimped_alarm2Null() && !bankRow.IsImped_unitNull()) sql += " OR Round(InternalResist,3) >= {4}";
            if (!bankRow.Istemper_alarmNull()) sql += " OR Temperature >= {5}";
            sql += ") ";
            // The placeholders are 0 site, 1 date condition, 2 top voltage, 3 bottom voltage, 4
            // resistance and 5 temperature. The site comes from the bank row.
            sql = string.Format(sql, bankRow.SiteID, datesCondition.ToString(), top_volt_alarm, bottom_volt_alarm, Imped_alarm2, temper_alarm);

            object ret = runScalarQuery(sql);
            if (ret == null || ret.GetType() == typeof(System.DBNull)) return 0;
            return Convert.ToInt32(ret);

        }

        internal int getWarnBankCount(int bankID)
        {

            DataRow[] rows = _repositoryDataSet.Banks.Select("bankID = " + bankID);
            RepositoryDataSet.BanksRow bankRow = rows[0] as RepositoryDataSet.BanksRow;
            if (bankRow.GetDatesRows().Length == 0) return 0;
            StringBuilder datesCondition = new StringBuilder("(");
            bool first = true;
            foreach (RepositoryDataSet.DatesRow dRow in bankRow.GetDatesRows())
            {
                if (!first)
                {
                    datesCondition.Append(" or ");
                }
                datesCondition.Append("DateID = ");
                datesCondition.Append(dRow.DateID);
                first = false;
            }
            datesCondition.Append(")");

            double imped_alarm1 = 0;
            // Warning uses the first resistance limit, scaled the same way as the alarm one. If
            // that limit or the unit is null, the threshold stays 0 and every cell of the bank's
            // dates counts.
            if (!bankRow.IsImped_alarm1Null() && !bankRow.IsImped_unitNull()) imped_alarm1 = bankRow.Imped_unit * bankRow.Imped_alarm1 / 100;

            string sql = string.Format(@"SELECT COUNT(CellID) FROM ConCells_S{0} WHERE {1} AND Round(InternalResist,3) >= {2}", bankRow.SiteID, datesCondition.ToString(), imped_alarm1);
            object ret = runScalarQuery(sql);
            if (ret == null || ret.GetType() == typeof(System.DBNull)) return 0;
            return Convert.ToInt32(ret);
        }

        #region methods
        /// <summary>
        /// Opens the connection only if it is not already open, and closes it only in that case,
        /// even when the query throws.
        /// </summary>
        private object runScalarQuery(String query)
        {
            OleDbCommand command = new OleDbCommand(query, _dbConnection);
            object ret;
            bool needClose = false;
            lock (_mdbManger.dbAccessLock)
            {
                try
                {
                    if (_dbConnection.State != ConnectionState.Open)
                    {
                        needClose = true;
                        _dbConnection.Open();
                    }
                    ret = command.ExecuteScalar();
                }
                finally
                {
                    if (needClose)
                        _dbConnection.Close();
                }
            }
            return ret;
        }

        private void InitAdapter()
        {
            _adapter = new OleDbDataAdapter();
        }

        private void InitCommandCollection()
        {
            _commandCollection = new OleDbCommand[2];
            //建立_command
            _commandCollection[(int)SELECT_COMMAND_TYPE.SELECT_ALL] = new OleDbCommand();
            _commandCollection[(int)SELECT_COMMAND_TYPE.SELECT_ALL].Connection = this.Connection;
            string SQL = String.Format("SELECT * FROM {0}", TableName);
            _commandCollection[(int)SELECT_COMMAND_TYPE.SELECT_ALL].CommandText = SQL;
            _commandCollection[(int)SELECT_COMMAND_TYPE.SELECT_ALL].CommandType = CommandType.Text;

            _commandCollection[(int)SELECT_COMMAND_TYPE.SELECT_BY_DATEID] = new OleDbCommand();
            _commandCollection[(int)SELECT_COMMAND_TYPE.SELECT_BY_DATEID].Connection = this.Connection;
            SQL = String.Format("SELECT * FROM {0} WHERE DateID=?", TableName);
            _commandCollection[(int)SELECT_COMMAND_TYPE.SELECT_BY_DATEID].CommandText = SQL;
            _commandCollection[(int)SELECT_COMMAND_TYPE.SELECT_BY_DATEID].CommandType = CommandType.Text;
            // Integer input parameter bound to the DateID source column, and the only parameter in
            // this command.
            _commandCollection[(int)SELECT_COMMAND_TYPE.SELECT_BY_DATEID].Parameters.Add(new OleDbParameter("DateID", OleDbType.Integer, 0, ParameterDirection.Input, 0, 0, "DateID", DataRowVersion.Current, false, null));

        }
        #endregion

    }
}
