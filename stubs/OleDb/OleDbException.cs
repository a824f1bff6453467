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
        // E_FAIL, the HRESULT the Jet provider reports for most errors.
        private const int EFail = unchecked((int)0x80004005);

        public OleDbException(string message)
            : base(message)
        {
            HResult = EFail;
        }

        public OleDbException(string message, Exception innerException)
            : base(message, innerException)
        {
            HResult = EFail;
        }

        internal static OleDbException FromSqlite(SqliteException e)
        {
            return new OleDbException(e.Message, e);
        }
    }
}
