// Stand-in for the Jet OLE DB provider (System.Data.OleDb) over SQLite, since the Jet provider
// cannot run here. This file: OleDbConnection. An ".mdb" named by "Data Source" is an SQLite
// database file; it is opened through Mono.Data.Sqlite with pooling off and never created here.
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public sealed class OleDbConnection : DbConnection
    {
        private string _connectionString = "";
        private SqliteConnection _sqlite;

        public OleDbConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        public override string ConnectionString
        {
            get { return _connectionString; }
            set { _connectionString = value ?? ""; }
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

        public override string ServerVersion
        {
            get { return Sqlite.ServerVersion; }
        }

        public override ConnectionState State
        {
            get { return _sqlite == null ? ConnectionState.Closed : ConnectionState.Open; }
        }

        // The open SQLite connection behind this one; commands and readers run on it.
        internal SqliteConnection Sqlite
        {
            get
            {
                if (_sqlite == null)
                    throw new InvalidOperationException("The connection is not open. The connection's current state is closed.");
                return _sqlite;
            }
        }

        public override void Open()
        {
            if (_sqlite != null)
                throw new InvalidOperationException("The connection was not closed. The connection's current state is open.");
            _sqlite = OpenBackend(_connectionString);
        }

        public override void Close()
        {
            if (_sqlite != null)
            {
                _sqlite.Dispose();
                _sqlite = null;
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

        protected override DbCommand CreateDbCommand()
        {
            return new OleDbCommand(null, this);
        }

        #region Provider selection

        // The one place that decides which kind of source a connection string names.
        private static SqliteConnection OpenBackend(string connectionString)
        {
            Dictionary<string, string> keys = JetConnectionString.Parse(connectionString);
            string path = JetConnectionString.ResolveDataSource(keys);
            string extended;
            if (keys.TryGetValue("extended properties", out extended)
                && extended.IndexOf("Excel", StringComparison.OrdinalIgnoreCase) >= 0)
                // Each sheet becomes a table of an in-memory SQLite database (ExcelWorkbookSource);
                // schema queries, commands and adapters then work unchanged.
                return ExcelWorkbookSource.Open(path);
            return OpenDatabaseFile(path);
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

        // Only the "Tables" collection, as the program asks for it.
        public override DataTable GetSchema(string collectionName)
        {
            if (!string.Equals(collectionName, "Tables", StringComparison.OrdinalIgnoreCase))
                throw new ArgumentException("The requested collection (" + collectionName + ") is not defined.");
            return TablesSchema();
        }

        // Tables: every table (the program only asks for TABLE_TYPE "TABLE", and its files hold no
        // views). Columns: those of the table named by restriction 2. Only the name columns the
        // program reads are filled.
        public DataTable GetOleDbSchemaTable(Guid schema, object[] restrictions)
        {
            if (schema == OleDbSchemaGuid.Tables)
                return TablesSchema();
            if (schema == OleDbSchemaGuid.Columns)
                return ColumnsSchema(Convert.ToString(restrictions[2], System.Globalization.CultureInfo.InvariantCulture));
            throw new ArgumentException("The schema rowset " + schema + " is not supported by the Jet stand-in.");
        }

        // A one-column table holding column nameOrdinal of each row the SQLite statement returns.
        private DataTable NameTable(string tableName, string columnName, string sql, int nameOrdinal)
        {
            DataTable table = new DataTable(tableName);
            table.Locale = System.Globalization.CultureInfo.InvariantCulture;
            table.Columns.Add(columnName, typeof(string));
            using (SqliteCommand command = Sqlite.CreateCommand())
            {
                command.CommandText = sql;
                try
                {
                    using (SqliteDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                            table.Rows.Add(Convert.ToString(reader.GetValue(nameOrdinal), System.Globalization.CultureInfo.InvariantCulture));
                    }
                }
                catch (SqliteException e)
                {
                    throw OleDbException.FromSqlite(e);
                }
            }
            table.AcceptChanges();
            return table;
        }

        // User tables, SQLite's internal tables left out.
        private DataTable TablesSchema()
        {
            return NameTable("Tables", "TABLE_NAME", "SELECT name FROM sqlite_master WHERE type = 'table' "
                + "AND name NOT LIKE 'sqlite\\_%' ESCAPE '\\' ORDER BY name", 0);
        }

        // SQLite, like Jet, matches the table name without regard to case.
        private DataTable ColumnsSchema(string tableName)
        {
            return NameTable("Columns", "COLUMN_NAME", "PRAGMA table_info(\"" + tableName.Replace("\"", "\"\"") + "\")", 1);
        }

        #endregion
    }

    // Reads a Jet/OLE DB connection string: "Key=value;Key=value", values optionally quoted
    // with " (so Extended Properties="Excel 8.0;HDR=NO" stays one value). An unquoted value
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
                string key = s.Substring(keyStart, i - keyStart).Trim();
                if (i >= s.Length || s[i] == ';')
                    continue;
                i++; // '='
                while (i < s.Length && s[i] != ';' && char.IsWhiteSpace(s[i]))
                    i++;
                string value;
                if (i < s.Length && s[i] == '"')
                {
                    int valueStart = ++i;
                    while (i < s.Length && s[i] != '"')
                        i++;
                    value = s.Substring(valueStart, i - valueStart);
                    while (i < s.Length && s[i] != ';')
                        i++;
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

        // The Data Source path: |DataDirectory| expanded, every '\' turned into '/'.
        internal static string ResolveDataSource(Dictionary<string, string> keys)
        {
            string path;
            if (!keys.TryGetValue("data source", out path))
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
