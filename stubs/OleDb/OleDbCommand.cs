// Stand-in for the Jet OLE DB provider (System.Data.OleDb) over SQLite, since the Jet provider
// cannot run here. This file: OleDbCommand. The Jet SQL text is translated (JetSql) and run as
// an SQLite command; the "?" placeholders are bound by position to Parameters.
using System;
using System.Data.Common;
using System.Text;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public sealed class OleDbCommand : DbCommand
    {
        private string _commandText = "";
        private OleDbConnection _connection;
        private readonly OleDbParameterCollection _parameters = new OleDbParameterCollection();

        public OleDbCommand()
        {
            UpdatedRowSource = UpdateRowSource.Both;
        }

        public OleDbCommand(string cmdText, OleDbConnection connection)
            : this()
        {
            CommandText = cmdText;
            _connection = connection;
        }

        public override string CommandText
        {
            get { return _commandText; }
            set { _commandText = value ?? ""; }
        }

        /// <summary>
        /// Defaults to 0 and is never passed to the SQLite command, so no timeout applies; in
        /// System.Data.OleDb it defaults to 30 seconds and a negative value throws
        /// ArgumentException.
        /// </summary>
        public override int CommandTimeout { get; set; }

        // Always Text in the program; the SQL is run as text whatever it says.
        public override CommandType CommandType { get; set; }

        public new OleDbConnection Connection
        {
            get { return _connection; }
            set { _connection = value; }
        }

        protected override DbConnection DbConnection
        {
            get { return _connection; }
            set { _connection = (OleDbConnection)value; }
        }

        public new OleDbParameterCollection Parameters
        {
            get { return _parameters; }
        }

        protected override DbParameterCollection DbParameterCollection
        {
            get { return _parameters; }
        }

        // Kept only so DbCommandBuilder can copy it; the stand-in has no transactions.
        protected override DbTransaction DbTransaction { get; set; }

        public override bool DesignTimeVisible { get; set; }

        public override UpdateRowSource UpdatedRowSource { get; set; }

        /// <summary>
        /// Does nothing in this stub, whereas System.Data.OleDb asks the provider to cancel the
        /// running command.
        /// </summary>
        public override void Cancel()
        {
        }

        /// <summary>
        /// Does nothing in this stub and needs no open connection, whereas System.Data.OleDb
        /// prepares the command on the data source and throws InvalidOperationException when the
        /// connection is not set or not open.
        /// </summary>
        public override void Prepare()
        {
        }

        protected override DbParameter CreateDbParameter()
        {
            return new OleDbParameter();
        }

        public override int ExecuteNonQuery()
        {
            using (SqliteCommand command = CreateSqliteCommand("ExecuteNonQuery"))
            {
                try
                {
                    return command.ExecuteNonQuery();
                }
                catch (SqliteException e)
                {
                    throw OleDbException.FromSqlite(e);
                }
            }
        }

        // Values come out as the reader gives them (Int64 as Int32); null when there is no row.
        public override object ExecuteScalar()
        {
            using (OleDbDataReader reader = ExecuteReader(CommandBehavior.Default, "ExecuteScalar"))
            {
                if (reader.FieldCount > 0 && reader.Read())
                    return reader.GetValue(0);
                return null;
            }
        }

        public new OleDbDataReader ExecuteReader()
        {
            return ExecuteReader(CommandBehavior.Default, "ExecuteReader");
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            return ExecuteReader(behavior, "ExecuteReader");
        }

        private OleDbDataReader ExecuteReader(CommandBehavior behavior, string method)
        {
            SqliteCommand command = CreateSqliteCommand(method);
            // The wrapper reads columns in any order and closes the OleDbConnection itself.
            CommandBehavior inner = behavior & ~(CommandBehavior.CloseConnection | CommandBehavior.SequentialAccess);
            try
            {
                SqliteDataReader reader = command.ExecuteReader(inner);
                OleDbConnection toClose = (behavior & CommandBehavior.CloseConnection) != 0 ? _connection : null;
                return new OleDbDataReader(reader, command, toClose);
            }
            catch (SqliteException e)
            {
                command.Dispose();
                throw OleDbException.FromSqlite(e);
            }
        }

        private SqliteCommand CreateSqliteCommand(string method)
        {
            if (_connection == null)
                throw new InvalidOperationException(method + ": Connection property has not been initialized.");
            if (_connection.State != ConnectionState.Open)
                throw new InvalidOperationException(method + " requires an open and available Connection. The connection's current state is closed.");

            int placeholders;
            string sql = JetSql.Translate(_commandText, out placeholders);
            if (placeholders > _parameters.Count)
                throw new OleDbException("No value given for one or more required parameters.");

            SqliteCommand command = _connection.Sqlite.CreateCommand();
            command.CommandText = sql;
            for (int i = 0; i < placeholders; i++)
                command.Parameters.Add(new SqliteParameter(JetSql.ParameterName(i), _parameters[i].BindValue()));
            return command;
        }
    }

    // Jet SQL to SQLite: "?" placeholders become numbered SQLite parameters and the Jet
    // "IDENTITY (seed, step) [PRIMARY KEY] [UNIQUE]" column type becomes an SQLite autoincrement
    // key. String literals and [bracketed] names are left alone.
    // Seed and step are not carried over: SQLite always starts at 1 and steps by 1.
    internal static class JetSql
    {
        private static readonly Regex Identity = new Regex(
            @"\bIDENTITY\s*\(\s*\d+\s*,\s*\d+\s*\)(?:\s*(?:PRIMARY\s+KEY|UNIQUE)\b)*",
            RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);

        internal static string ParameterName(int index)
        {
            return "@p" + (index + 1).ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        internal static string Translate(string jetSql, out int parameterCount)
        {
            string s = jetSql ?? "";
            StringBuilder result = new StringBuilder(s.Length + 16);
            StringBuilder code = new StringBuilder();
            int count = 0;
            int i = 0;
            while (i < s.Length)
            {
                char c = s[i];
                int end = -1;
                if (c == '\'' || c == '"' || c == '[')
                {
                    char close = c == '[' ? ']' : c;
                    int j = i + 1;
                    while (j < s.Length)
                    {
                        if (s[j] == close)
                        {
                            if (close != ']' && j + 1 < s.Length && s[j + 1] == close)
                            {
                                j += 2;
                                continue;
                            }
                            break;
                        }
                        j++;
                    }
                    end = Math.Min(j + 1, s.Length);
                }

                if (end < 0)
                {
                    code.Append(c);
                    i++;
                    continue;
                }
                count = FlushCode(code, result, count);
                result.Append(s, i, end - i);
                i = end;
            }
            count = FlushCode(code, result, count);
            parameterCount = count;
            return result.ToString();
        }

        private static int FlushCode(StringBuilder code, StringBuilder result, int count)
        {
            if (code.Length == 0)
                return count;
            string text = Identity.Replace(code.ToString(), "INTEGER PRIMARY KEY AUTOINCREMENT");
            foreach (char c in text)
            {
                if (c == '?')
                    result.Append(ParameterName(count++));
                else
                    result.Append(c);
            }
            code.Length = 0;
            return count;
        }
    }
}
