// Stand-in for the Jet OLE DB provider (System.Data.OleDb) over SQLite, since the Jet provider
// cannot run here. This file: OleDbConnection. An ".mdb" named by "Data Source" is an SQLite
// database file; it is opened through Mono.Data.Sqlite with pooling off and never created here.
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using System.Text;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public sealed class OleDbConnection : DbConnection
    {
        private string _connectionString = "";
        private SqliteConnection _sqlite;
        private ConnectionState _state = ConnectionState.Closed;

        public OleDbConnection()
        {
        }

        public OleDbConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        public override string ConnectionString
        {
            get { return _connectionString; }
            set
            {
                if (_state != ConnectionState.Closed)
                    throw new InvalidOperationException("Not allowed to change the 'ConnectionString' property. The connection's current state is open.");
                _connectionString = value ?? "";
            }
        }

        public override string Database
        {
            get { return ""; }
        }

        public override string DataSource
        {
            get
            {
                string value;
                JetConnectionString.Parse(_connectionString).TryGetValue("data source", out value);
                return value ?? "";
            }
        }

        public string Provider
        {
            get
            {
                string value;
                JetConnectionString.Parse(_connectionString).TryGetValue("provider", out value);
                return value ?? "";
            }
        }

        public override string ServerVersion
        {
            get { return Sqlite.ServerVersion; }
        }

        public override ConnectionState State
        {
            get { return _state; }
        }

        // The open SQLite connection behind this one; commands and readers run on it.
        internal SqliteConnection Sqlite
        {
            get
            {
                if (_state != ConnectionState.Open || _sqlite == null)
                    throw new InvalidOperationException("The connection is not open. The connection's current state is closed.");
                return _sqlite;
            }
        }

        public override void Open()
        {
            if (_state == ConnectionState.Open)
                throw new InvalidOperationException("The connection was not closed. The connection's current state is open.");
            _sqlite = OpenBackend(_connectionString);
            _state = ConnectionState.Open;
            OnStateChange(new StateChangeEventArgs(ConnectionState.Closed, ConnectionState.Open));
        }

        public override void Close()
        {
            if (_sqlite != null)
            {
                _sqlite.Dispose();
                _sqlite = null;
            }
            if (_state == ConnectionState.Open)
            {
                _state = ConnectionState.Closed;
                OnStateChange(new StateChangeEventArgs(ConnectionState.Open, ConnectionState.Closed));
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                Close();
            base.Dispose(disposing);
        }

        public override void ChangeDatabase(string databaseName)
        {
            throw new NotSupportedException("ChangeDatabase is not supported by the Jet stand-in.");
        }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            throw new NotSupportedException("Transactions are not supported by the Jet stand-in.");
        }

        public new OleDbCommand CreateCommand()
        {
            return new OleDbCommand(null, this);
        }

        protected override DbCommand CreateDbCommand()
        {
            return CreateCommand();
        }

        #region Provider selection

        private enum Backend
        {
            JetDatabase,
            ExcelWorkbook,
        }

        // The one place that decides which kind of source a connection string names.
        private static Backend SelectBackend(Dictionary<string, string> keys)
        {
            string extended;
            if (keys.TryGetValue("extended properties", out extended)
                && extended.IndexOf("Excel", StringComparison.OrdinalIgnoreCase) >= 0)
                return Backend.ExcelWorkbook;
            return Backend.JetDatabase;
        }

        private static SqliteConnection OpenBackend(string connectionString)
        {
            Dictionary<string, string> keys = JetConnectionString.Parse(connectionString);
            string path = JetConnectionString.ResolveDataSource(keys);
            switch (SelectBackend(keys))
            {
                case Backend.ExcelWorkbook:
                    // Each sheet becomes a table of an in-memory SQLite database (ExcelWorkbookSource);
                    // schema queries, commands and adapters then work unchanged.
                    return ExcelWorkbookSource.Open(path, keys["extended properties"]);
                default:
                    return OpenDatabaseFile(path);
            }
        }

        private static SqliteConnection OpenDatabaseFile(string path)
        {
            if (path.Length == 0)
                throw new OleDbException("No Data Source was given in the connection string.");
            string fullPath;
            try
            {
                fullPath = Path.GetFullPath(path);
            }
            catch (Exception e)
            {
                throw new OleDbException("'" + path + "' is not a valid path.", e);
            }
            // Jet never creates a database on Open; FailIfMissing keeps SQLite from doing so too.
            if (!File.Exists(fullPath))
                throw new OleDbException("Could not find file '" + fullPath + "'.");

            SqliteConnectionStringBuilder builder = new SqliteConnectionStringBuilder();
            builder.DataSource = fullPath;
            builder.Version = 3;
            builder.FailIfMissing = true;
            builder.Pooling = false;
            SqliteConnection connection = new SqliteConnection(builder.ConnectionString);
            try
            {
                connection.Open();
                // SQLite only reads the file header at the first statement, so a foreign file is
                // detected here, as Jet detects it on Open.
                using (SqliteCommand probe = connection.CreateCommand())
                {
                    probe.CommandText = "SELECT count(*) FROM sqlite_master";
                    probe.ExecuteScalar();
                }
                return connection;
            }
            catch (SqliteException e)
            {
                connection.Dispose();
                throw new OleDbException("Unrecognized database format '" + fullPath + "': " + e.Message, e);
            }
        }

        #endregion

        #region Schema

        public override DataTable GetSchema(string collectionName)
        {
            return GetSchema(collectionName, null);
        }

        public override DataTable GetSchema(string collectionName, string[] restrictionValues)
        {
            if (string.Equals(collectionName, "Tables", StringComparison.OrdinalIgnoreCase))
                return TablesSchema(restrictionValues);
            if (string.Equals(collectionName, "Columns", StringComparison.OrdinalIgnoreCase))
                return ColumnsSchema(restrictionValues);
            throw new ArgumentException("The requested collection (" + collectionName + ") is not defined.");
        }

        public DataTable GetOleDbSchemaTable(Guid schema, object[] restrictions)
        {
            if (schema == OleDbSchemaGuid.Tables)
                return TablesSchema(restrictions);
            if (schema == OleDbSchemaGuid.Columns)
                return ColumnsSchema(restrictions);
            throw new ArgumentException("The schema rowset " + schema + " is not supported by the Jet stand-in.");
        }

        private static string Restriction(object[] restrictions, int index)
        {
            if (restrictions == null || index >= restrictions.Length || restrictions[index] == null || restrictions[index] is DBNull)
                return null;
            return Convert.ToString(restrictions[index], System.Globalization.CultureInfo.InvariantCulture);
        }

        // User tables and views as {name, "TABLE"|"VIEW"}, SQLite's internal tables left out.
        private List<string[]> ListTables()
        {
            List<string[]> result = new List<string[]>();
            using (SqliteCommand command = Sqlite.CreateCommand())
            {
                command.CommandText = "SELECT name, type FROM sqlite_master WHERE type IN ('table', 'view') "
                    + "AND name NOT LIKE 'sqlite\\_%' ESCAPE '\\' ORDER BY name";
                try
                {
                    using (SqliteDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            string type = reader.GetString(1) == "view" ? "VIEW" : "TABLE";
                            result.Add(new string[] { reader.GetString(0), type });
                        }
                    }
                }
                catch (SqliteException e)
                {
                    throw OleDbException.FromSqlite(e);
                }
            }
            return result;
        }

        private DataTable TablesSchema(object[] restrictions)
        {
            string name = Restriction(restrictions, 2);
            string type = Restriction(restrictions, 3);
            DataTable table = new DataTable("Tables");
            table.Locale = System.Globalization.CultureInfo.InvariantCulture;
            table.Columns.Add("TABLE_CATALOG", typeof(string));
            table.Columns.Add("TABLE_SCHEMA", typeof(string));
            table.Columns.Add("TABLE_NAME", typeof(string));
            table.Columns.Add("TABLE_TYPE", typeof(string));
            table.Columns.Add("DESCRIPTION", typeof(string));
            foreach (string[] t in ListTables())
            {
                if (name != null && !string.Equals(name, t[0], StringComparison.OrdinalIgnoreCase))
                    continue;
                if (type != null && !string.Equals(type, t[1], StringComparison.OrdinalIgnoreCase))
                    continue;
                table.Rows.Add(DBNull.Value, DBNull.Value, t[0], t[1], DBNull.Value);
            }
            table.AcceptChanges();
            return table;
        }

        private DataTable ColumnsSchema(object[] restrictions)
        {
            string tableName = Restriction(restrictions, 2);
            string columnName = Restriction(restrictions, 3);
            DataTable table = new DataTable("Columns");
            table.Locale = System.Globalization.CultureInfo.InvariantCulture;
            table.Columns.Add("TABLE_CATALOG", typeof(string));
            table.Columns.Add("TABLE_SCHEMA", typeof(string));
            table.Columns.Add("TABLE_NAME", typeof(string));
            table.Columns.Add("COLUMN_NAME", typeof(string));
            table.Columns.Add("ORDINAL_POSITION", typeof(long));
            table.Columns.Add("COLUMN_HASDEFAULT", typeof(bool));
            table.Columns.Add("COLUMN_DEFAULT", typeof(string));
            table.Columns.Add("IS_NULLABLE", typeof(bool));
            table.Columns.Add("DATA_TYPE", typeof(int));
            table.Columns.Add("TYPE_NAME", typeof(string));
            foreach (string[] t in ListTables())
            {
                // Jet matches table names without regard to case.
                if (tableName != null && !string.Equals(tableName, t[0], StringComparison.OrdinalIgnoreCase))
                    continue;
                using (SqliteCommand command = Sqlite.CreateCommand())
                {
                    command.CommandText = "PRAGMA table_info(\"" + t[0].Replace("\"", "\"\"") + "\")";
                    try
                    {
                        using (SqliteDataReader reader = command.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                string column = Convert.ToString(reader.GetValue(1));
                                if (columnName != null && !string.Equals(columnName, column, StringComparison.OrdinalIgnoreCase))
                                    continue;
                                string declared = reader.IsDBNull(2) ? "" : Convert.ToString(reader.GetValue(2));
                                object dflt = reader.IsDBNull(4) ? (object)DBNull.Value : Convert.ToString(reader.GetValue(4));
                                bool notNull = Convert.ToInt64(reader.GetValue(3)) != 0;
                                bool isKey = Convert.ToInt64(reader.GetValue(5)) != 0;
                                table.Rows.Add(DBNull.Value, DBNull.Value, t[0], column,
                                    Convert.ToInt64(reader.GetValue(0)) + 1,
                                    !(dflt is DBNull), dflt, !(notNull || isKey),
                                    (int)JetTypes.FromDeclaredType(declared), declared);
                            }
                        }
                    }
                    catch (SqliteException e)
                    {
                        throw OleDbException.FromSqlite(e);
                    }
                }
            }
            table.AcceptChanges();
            return table;
        }

        #endregion
    }

    // Reads a Jet/OLE DB connection string: "Key=value;Key=value", values optionally quoted
    // with " or ' (so Extended Properties="Excel 8.0;HDR=NO" stays one value). An unquoted value
    // runs to the next ';' or the end, so a Data Source path may hold any other character.
    internal static class JetConnectionString
    {
        internal static Dictionary<string, string> Parse(string connectionString)
        {
            Dictionary<string, string> result = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            string s = connectionString ?? "";
            int i = 0;
            while (i < s.Length)
            {
                while (i < s.Length && (s[i] == ';' || char.IsWhiteSpace(s[i])))
                    i++;
                int keyStart = i;
                while (i < s.Length && s[i] != '=' && s[i] != ';')
                    i++;
                string key = NormalizeKey(s.Substring(keyStart, i - keyStart));
                if (i >= s.Length || s[i] == ';')
                    continue;
                i++; // '='
                while (i < s.Length && s[i] != ';' && char.IsWhiteSpace(s[i]))
                    i++;
                string value;
                if (i < s.Length && (s[i] == '"' || s[i] == '\''))
                {
                    char quote = s[i++];
                    StringBuilder sb = new StringBuilder();
                    while (i < s.Length)
                    {
                        if (s[i] == quote)
                        {
                            if (i + 1 < s.Length && s[i + 1] == quote)
                            {
                                sb.Append(quote);
                                i += 2;
                                continue;
                            }
                            i++;
                            break;
                        }
                        sb.Append(s[i++]);
                    }
                    while (i < s.Length && s[i] != ';')
                        i++;
                    value = sb.ToString();
                }
                else
                {
                    int valueStart = i;
                    while (i < s.Length && s[i] != ';')
                        i++;
                    value = s.Substring(valueStart, i - valueStart).Trim();
                }
                if (key.Length > 0)
                    result[key] = value;
            }
            return result;
        }

        private static string NormalizeKey(string key)
        {
            StringBuilder sb = new StringBuilder();
            bool space = false;
            foreach (char c in key.Trim())
            {
                if (char.IsWhiteSpace(c))
                {
                    space = true;
                    continue;
                }
                if (space)
                    sb.Append(' ');
                space = false;
                sb.Append(char.ToLowerInvariant(c));
            }
            return sb.ToString();
        }

        // The Data Source path: |DataDirectory| expanded, every '\' turned into '/'.
        internal static string ResolveDataSource(Dictionary<string, string> keys)
        {
            string path;
            if (!keys.TryGetValue("data source", out path) || path == null)
                return "";
            const string macro = "|DataDirectory|";
            if (path.StartsWith(macro, StringComparison.OrdinalIgnoreCase))
            {
                string dir = AppDomain.CurrentDomain.GetData("DataDirectory") as string;
                if (string.IsNullOrEmpty(dir))
                    dir = AppDomain.CurrentDomain.BaseDirectory;
                string rest = path.Substring(macro.Length).TrimStart('\\', '/');
                path = dir.Replace('\\', '/').TrimEnd('/') + "/" + rest;
            }
            return path.Replace('\\', '/');
        }

        internal static string ResolveDataSource(string connectionString)
        {
            return ResolveDataSource(Parse(connectionString));
        }
    }
}
