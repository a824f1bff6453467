// Stand-in for the Jet OLE DB provider (System.Data.OleDb) over SQLite, since the Jet provider
// cannot run here. This file: OleDbDataReader, a wrapper of the SQLite reader that gives Jet's
// types: SQLite's 64-bit integers come out as Int32 (Jet has no 64-bit integer), so INTEGER
// columns, COUNT() and the like read as int and DataAdapter.Fill makes Int32 columns.
using System;
using System.Collections;
using System.Data.Common;
using System.Globalization;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public sealed class OleDbDataReader : DbDataReader
    {
        private readonly SqliteDataReader _reader;
        private readonly SqliteCommand _command;
        private readonly OleDbConnection _closeConnection;
        private bool _closed;
        private int _recordsAffected = -1;

        internal OleDbDataReader(SqliteDataReader reader, SqliteCommand command, OleDbConnection closeConnection)
        {
            _reader = reader;
            _command = command;
            _closeConnection = closeConnection;
        }

        public override int Depth
        {
            get { return 0; }
        }

        public override int FieldCount
        {
            get { return _reader.FieldCount; }
        }

        public override bool HasRows
        {
            get { return _reader.HasRows; }
        }

        public override bool IsClosed
        {
            get { return _closed; }
        }

        public override int RecordsAffected
        {
            get { return _closed ? _recordsAffected : _reader.RecordsAffected; }
        }

        public override object this[int ordinal]
        {
            get { return GetValue(ordinal); }
        }

        public override object this[string name]
        {
            get { return GetValue(GetOrdinal(name)); }
        }

        public override bool Read()
        {
            try
            {
                return _reader.Read();
            }
            catch (SqliteException e)
            {
                throw OleDbException.FromSqlite(e);
            }
        }

        public override bool NextResult()
        {
            try
            {
                return _reader.NextResult();
            }
            catch (SqliteException e)
            {
                throw OleDbException.FromSqlite(e);
            }
        }

        public override void Close()
        {
            if (_closed)
                return;
            _closed = true;
            try
            {
                _recordsAffected = _reader.RecordsAffected;
                _reader.Dispose();
                _command.Dispose();
            }
            catch (SqliteException e)
            {
                throw OleDbException.FromSqlite(e);
            }
            finally
            {
                if (_closeConnection != null)
                    _closeConnection.Close();
            }
        }

        public override string GetName(int ordinal)
        {
            return _reader.GetName(ordinal);
        }

        public override int GetOrdinal(string name)
        {
            return _reader.GetOrdinal(name);
        }

        /// <summary>
        /// Gives the SQLite reader's type name, where System.Data.OleDb gives OLE DB type names
        /// such as DBTYPE_I4.
        /// </summary>
        public override string GetDataTypeName(int ordinal)
        {
            return _reader.GetDataTypeName(ordinal);
        }

        public override Type GetFieldType(int ordinal)
        {
            return ToJetType(_reader.GetFieldType(ordinal));
        }

        public override object GetValue(int ordinal)
        {
            try
            {
                return ToJetValue(_reader.GetValue(ordinal));
            }
            catch (SqliteException e)
            {
                throw OleDbException.FromSqlite(e);
            }
        }

        public override int GetValues(object[] values)
        {
            int count = Math.Min(values.Length, FieldCount);
            for (int i = 0; i < count; i++)
                values[i] = GetValue(i);
            return count;
        }

        public override bool IsDBNull(int ordinal)
        {
            return _reader.IsDBNull(ordinal);
        }

        /// <summary>
        /// The getters below that go through Convert will convert between types, so a Double read
        /// by GetInt32 is rounded and a numeric string is parsed. System.Data.OleDb performs no
        /// conversion and throws InvalidCastException when the stored type differs.
        /// </summary>
        public override bool GetBoolean(int ordinal)
        {
            return Convert.ToBoolean(GetValue(ordinal), CultureInfo.InvariantCulture);
        }

        public override byte GetByte(int ordinal)
        {
            return Convert.ToByte(GetValue(ordinal), CultureInfo.InvariantCulture);
        }

        public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length)
        {
            return _reader.GetBytes(ordinal, dataOffset, buffer, bufferOffset, length);
        }

        public override char GetChar(int ordinal)
        {
            return Convert.ToChar(GetValue(ordinal), CultureInfo.InvariantCulture);
        }

        public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length)
        {
            return _reader.GetChars(ordinal, dataOffset, buffer, bufferOffset, length);
        }

        public override DateTime GetDateTime(int ordinal)
        {
            return Convert.ToDateTime(GetValue(ordinal), CultureInfo.InvariantCulture);
        }

        public override decimal GetDecimal(int ordinal)
        {
            return Convert.ToDecimal(GetValue(ordinal), CultureInfo.InvariantCulture);
        }

        public override double GetDouble(int ordinal)
        {
            return Convert.ToDouble(GetValue(ordinal), CultureInfo.InvariantCulture);
        }

        public override float GetFloat(int ordinal)
        {
            return Convert.ToSingle(GetValue(ordinal), CultureInfo.InvariantCulture);
        }

        public override Guid GetGuid(int ordinal)
        {
            return _reader.GetGuid(ordinal);
        }

        public override short GetInt16(int ordinal)
        {
            return Convert.ToInt16(GetValue(ordinal), CultureInfo.InvariantCulture);
        }

        public override int GetInt32(int ordinal)
        {
            return Convert.ToInt32(GetValue(ordinal), CultureInfo.InvariantCulture);
        }

        public override long GetInt64(int ordinal)
        {
            return Convert.ToInt64(GetValue(ordinal), CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// A NULL column gives an empty string in this stub, because Convert.ToString turns DBNull
        /// into one, whereas System.Data.OleDb's GetString throws on NULL.
        /// </summary>
        public override string GetString(int ordinal)
        {
            return Convert.ToString(GetValue(ordinal), CultureInfo.InvariantCulture);
        }

        public override IEnumerator GetEnumerator()
        {
            return new DbEnumerator(this);
        }

        // SQLite's schema table (read by OleDbCommandBuilder) without the "main" catalog, which the
        // command builder would put in front of the table name. Key information is SQLite's when
        // the reader ran with KeyInfo.
        public override DataTable GetSchemaTable()
        {
            DataTable schema;
            try
            {
                schema = _reader.GetSchemaTable();
            }
            catch (SqliteException e)
            {
                throw OleDbException.FromSqlite(e);
            }
            if (schema == null)
                return null;
            foreach (DataColumn column in schema.Columns)
                column.ReadOnly = false;
            foreach (DataRow row in schema.Rows)
            {
                if (schema.Columns.Contains(SchemaTableOptionalColumn.BaseCatalogName))
                    row[SchemaTableOptionalColumn.BaseCatalogName] = DBNull.Value;
                if (schema.Columns.Contains(SchemaTableColumn.BaseSchemaName))
                    row[SchemaTableColumn.BaseSchemaName] = DBNull.Value;
                if (schema.Columns.Contains(SchemaTableOptionalColumn.BaseServerName))
                    row[SchemaTableOptionalColumn.BaseServerName] = DBNull.Value;
            }
            schema.AcceptChanges();
            return schema;
        }

        private static Type ToJetType(Type type)
        {
            return type == typeof(long) ? typeof(int) : type;
        }

        private static object ToJetValue(object value)
        {
            if (value == null)
                return DBNull.Value;
            if (value is long)
            {
                long l = (long)value;
                if (l >= int.MinValue && l <= int.MaxValue)
                    return (int)l;
            }
            return value;
        }
    }
}
