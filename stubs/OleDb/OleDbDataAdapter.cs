// Stand-in for the Jet OLE DB provider (System.Data.OleDb) over SQLite, since the Jet provider
// cannot run here. This file: OleDbDataAdapter and its RowUpdating event. Fill and Update are
// System.Data's DbDataAdapter; this class only supplies the typed commands and the event
// through which OleDbCommandBuilder generates missing commands during Update.
using System;
using System.Data.Common;

namespace System.Data.OleDb
{
    public delegate void OleDbRowUpdatingEventHandler(object sender, OleDbRowUpdatingEventArgs e);

    public sealed class OleDbRowUpdatingEventArgs : RowUpdatingEventArgs
    {
        public OleDbRowUpdatingEventArgs(DataRow dataRow, IDbCommand command, StatementType statementType, DataTableMapping tableMapping)
            : base(dataRow, command, statementType, tableMapping)
        {
        }
    }

    public sealed class OleDbDataAdapter : DbDataAdapter
    {
        private OleDbRowUpdatingEventHandler _rowUpdating;

        public OleDbDataAdapter()
        {
        }

        public OleDbDataAdapter(OleDbCommand selectCommand)
        {
            SelectCommand = selectCommand;
        }

        public new OleDbCommand SelectCommand
        {
            get { return (OleDbCommand)base.SelectCommand; }
            set { base.SelectCommand = value; }
        }

        public new OleDbCommand InsertCommand
        {
            get { return (OleDbCommand)base.InsertCommand; }
            set { base.InsertCommand = value; }
        }

        public new OleDbCommand UpdateCommand
        {
            get { return (OleDbCommand)base.UpdateCommand; }
            set { base.UpdateCommand = value; }
        }

        public new OleDbCommand DeleteCommand
        {
            get { return (OleDbCommand)base.DeleteCommand; }
            set { base.DeleteCommand = value; }
        }

        // Only command builders attach here, and as in .NET an adapter serves one builder at a
        // time: attaching a builder's handler drops the one attached before.
        public event OleDbRowUpdatingEventHandler RowUpdating
        {
            add { _rowUpdating = value; }
            remove { _rowUpdating -= value; }
        }

        protected override RowUpdatingEventArgs CreateRowUpdatingEvent(DataRow dataRow, IDbCommand command, StatementType statementType, DataTableMapping tableMapping)
        {
            return new OleDbRowUpdatingEventArgs(dataRow, command, statementType, tableMapping);
        }

        protected override void OnRowUpdating(RowUpdatingEventArgs value)
        {
            OleDbRowUpdatingEventHandler handler = _rowUpdating;
            if (handler != null)
                handler(this, (OleDbRowUpdatingEventArgs)value);
        }
    }
}
