/*
 * Stores alarm-log entries in a Jet database file through OleDb and reads them back one bank at a
 * time. InitAdapters creates the file, table and index if the file is missing, then opens one
 * connection that stays open. Insert and GetAlarmLogs both run their commands on that shared
 * connection, so InitAdapters has to run first. Dispose releases the connection.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.IO;
using System.Windows.Forms;
using NorbeMex._2008.core;

namespace NorbeMex._2008.AlarmLog
{
    /// <summary>
    /// Keeps alarm-log entries in data\AlarmLog.mdb beside the repository; the file is created on
    /// first use. Call InitAdapters before Insert or GetAlarmLogs.
    /// </summary>
    public class AlarmLogManager : IDisposable
    {
        /// <summary>
        /// The file path is appended directly to this provider prefix to form every connection
        /// string used here.
        /// </summary>
        private static readonly String DATASOURCE = "Provider=Microsoft.Jet.OLEDB.4.0;Data source=";
        public static readonly String FILENAME = "AlarmLog.mdb";

        /// <summary>
        /// Jet assigns LogNo as an autonumber starting at 1, which is why INSERT leaves that column
        /// out.
        /// </summary>
        private const String CREATE_TABLE =
            "CREATE TABLE tblAlarmLog (LogNo IDENTITY (1, 1) PRIMARY KEY, LogType INTEGER NOT NULL, "
            + "LogDate DATETIME NOT NULL, BankID INTEGER NOT NULL, BankName VARCHAR(255), UserNo INTEGER, "
            + "UserID VARCHAR(50), UserName VARCHAR(50), ImpedUnit DOUBLE, ImpedWarn DOUBLE, ImpedBad DOUBLE, "
            + "VoltUnder DOUBLE, VoltOver DOUBLE, TempOver DOUBLE)";
        /// <summary>
        /// The index covers the same two columns that SELECT_BANK filters on.
        /// </summary>
        private const String CREATE_INDEX = "CREATE INDEX idxAlarmLogBank ON tblAlarmLog (LogType, BankID)";
        /// <summary>
        /// OleDb binds the ? placeholders by position, not by name, so Insert must add its
        /// parameters in exactly this column order.
        /// </summary>
        private const String INSERT =
            "INSERT INTO tblAlarmLog (LogType, LogDate, BankID, BankName, UserNo, UserID, UserName, "
            + "ImpedUnit, ImpedWarn, ImpedBad, VoltUnder, VoltOver, TempOver) "
            + "VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";
        /// <summary>
        /// LogNo breaks ties between entries with the same LogDate. For example, rows 5 and 6 with
        /// equal times come back as 6, then 5. GetAlarmLogs reads the columns by these ordinals, 0
        /// to 13.
        /// </summary>
        private const String SELECT_BANK =
            "SELECT LogNo, LogType, LogDate, BankID, BankName, UserNo, UserID, UserName, "
            + "ImpedUnit, ImpedWarn, ImpedBad, VoltUnder, VoltOver, TempOver FROM tblAlarmLog "
            + "WHERE LogType = ? AND BankID = ? ORDER BY LogDate DESC, LogNo DESC";

        private readonly String _filePath;
        private OleDbConnection _connection;
        private bool _disposed;

        /// <summary>The log file data\AlarmLog.mdb under the program folder (beside Repository2008.mdb).</summary>
        public AlarmLogManager()
            : this(Path.Combine(Path.Combine(Application.StartupPath, "data"), FILENAME))
        {
        }

        public AlarmLogManager(String filePath)
        {
            _filePath = filePath;
        }

        public String FilePath
        {
            get { return _filePath; }
        }

        /// <summary>Creates the log file when missing and opens the connection.</summary>
        public void InitAdapters()
        {
            // A second call keeps the connection that is already open.
            if (_connection != null) return;
            // Only the file's existence is checked; a file that already exists is opened as it is.
            if (!File.Exists(_filePath))
            {
                CreateDatabaseFile();
            }
            _connection = new OleDbConnection(DATASOURCE + _filePath);
            _connection.Open();
        }

        private void CreateDatabaseFile()
        {
            String dir = Path.GetDirectoryName(_filePath);
            // The directory is empty when the path is a bare file name, and then there is nothing
            // to create.
            if (!String.IsNullOrEmpty(dir) && !Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
            }
            // AdoxRap gets the same connection string; the table and index are then built on a
            // short-lived connection that is closed before InitAdapters opens its own.
            AdoxRap.Create(DATASOURCE + _filePath);
            using (OleDbConnection conn = new OleDbConnection(DATASOURCE + _filePath))
            using (OleDbCommand table = new OleDbCommand(CREATE_TABLE, conn))
            using (OleDbCommand index = new OleDbCommand(CREATE_INDEX, conn))
            {
                conn.Open();
                table.ExecuteNonQuery();
                index.ExecuteNonQuery();
            }
        }

        /// <summary>Adds one entry.</summary>
        public void Insert(AlarmLogData data)
        {
            using (OleDbCommand cmd = new OleDbCommand(INSERT, _connection))
            {
                // The enum is stored as its number, matching the INTEGER column.
                cmd.Parameters.AddWithValue("LogType", (int)data.Type);
                cmd.Parameters.AddWithValue("LogDate", data.LogDate);
                cmd.Parameters.AddWithValue("BankID", data.BankId);
                // A null string is passed as DBNull, so the row stores NULL for that column.
                cmd.Parameters.AddWithValue("BankName", (object)data.BankName ?? DBNull.Value);
                cmd.Parameters.AddWithValue("UserNo", data.UserNo);
                cmd.Parameters.AddWithValue("UserID", (object)data.UserID ?? DBNull.Value);
                cmd.Parameters.AddWithValue("UserName", (object)data.UserName ?? DBNull.Value);
                cmd.Parameters.AddWithValue("ImpedUnit", data.ImpedUnit);
                cmd.Parameters.AddWithValue("ImpedWarn", data.ImpedWarn);
                cmd.Parameters.AddWithValue("ImpedBad", data.ImpedBad);
                cmd.Parameters.AddWithValue("VoltUnder", data.VoltUnder);
                cmd.Parameters.AddWithValue("VoltOver", data.VoltOver);
                cmd.Parameters.AddWithValue("TempOver", data.TempOver);
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>The entries of one bank, newest first.</summary>
        public List<AlarmLogData> GetAlarmLogs(AlarmLogType type, int bankId)
        {
            List<AlarmLogData> list = new List<AlarmLogData>();
            using (OleDbCommand cmd = new OleDbCommand(SELECT_BANK, _connection))
            {
                cmd.Parameters.AddWithValue("LogType", (int)type);
                cmd.Parameters.AddWithValue("BankID", bankId);
                using (OleDbDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // The numbers are SELECT_BANK column ordinals. A NULL UserNo becomes 0,
                        // and NULL text columns become "" through GetString.
                        AlarmLogData data = new AlarmLogData((AlarmLogType)reader.GetInt32(1), reader.GetDateTime(2),
                            reader.GetInt32(3), GetString(reader, 4), reader.IsDBNull(5) ? 0 : reader.GetInt32(5),
                            GetString(reader, 6), GetString(reader, 7));
                        // The constructor takes no row number, so LogNo is set afterwards.
                        data.LogNo = reader.GetInt32(0);
                        data.ImpedUnit = GetDouble(reader, 8);
                        data.ImpedWarn = GetDouble(reader, 9);
                        data.ImpedBad = GetDouble(reader, 10);
                        data.VoltUnder = GetDouble(reader, 11);
                        data.VoltOver = GetDouble(reader, 12);
                        data.TempOver = GetDouble(reader, 13);
                        list.Add(data);
                    }
                }
            }
            return list;
        }

        private static String GetString(OleDbDataReader reader, int i)
        {
            // Convert.ToString turns whatever value Jet returns into a string.
            return reader.IsDBNull(i) ? "" : Convert.ToString(reader.GetValue(i));
        }

        private static double GetDouble(OleDbDataReader reader, int i)
        {
            // A NULL limit reads as 0.0, so it cannot be told apart from a stored zero.
            return reader.IsDBNull(i) ? 0.0d : Convert.ToDouble(reader.GetValue(i));
        }

        public void Dispose()
        {
            // Calling Dispose again does nothing. Clearing _connection also means a later
            // InitAdapters call would open a new connection.
            if (_disposed) return;
            if (_connection != null)
            {
                _connection.Dispose();
                _connection = null;
            }
            _disposed = true;
        }
    }
}
