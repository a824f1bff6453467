// Stand-in for the Jet OLE DB provider (System.Data.OleDb) over SQLite, since the Jet provider
// cannot run here. This file: the provider's exception type. Every SQLite failure leaves the
// stand-in as an OleDbException carrying the SQLite message and the SqliteException as inner.
using System;
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbException : DbException
    {
        public OleDbException(string message)
            : base(message)
        {
        }

        public OleDbException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        internal static OleDbException FromSqlite(SqliteException e)
        {
            return new OleDbException(e.Message, e);
        }
    }
}
