// Stand-in for the Jet OLE DB provider (System.Data.OleDb) over SQLite, since the Jet provider
// cannot run here. This file: OleDbDataAdapter and its RowUpdating/RowUpdated events. Fill and
// Update are System.Data's DbDataAdapter; this class only supplies the typed commands and the
// events through which OleDbCommandBuilder generates missing commands during Update.
using System;
using System.Data.Common;

namespace System.Data.OleDb
{
    public delegate void OleDbRowUpdatingEventHandler(object sender, OleDbRowUpdatingEventArgs e);

    public delegate void OleDbRowUpdatedEventHandler(object sender, OleDbRowUpdatedEventArgs e);

    public sealed class OleDbRowUpdatingEventArgs : RowUpdatingEventArgs
    {
        public OleDbRowUpdatingEventArgs(DataRow dataRow, IDbCommand command, StatementType statementType, DataTableMapping tableMapping)
            : base(dataRow, command, statementType, tableMapping)
        {
        }

        public new OleDbCommand Command
        {
            get { return (OleDbCommand)base.Command; }
            set { base.Command = value; }
        }
    }

    public sealed class OleDbRowUpdatedEventArgs : RowUpdatedEventArgs
    {
        public OleDbRowUpdatedEventArgs(DataRow dataRow, IDbCommand command, StatementType statementType, DataTableMapping tableMapping)
            : base(dataRow, command, statementType, tableMapping)
        {
        }

        public new OleDbCommand Command
        {
            get { return (OleDbCommand)base.Command; }
        }
    }

    public sealed class OleDbDataAdapter : DbDataAdapter, IDbDataAdapter
    {
        private OleDbCommand _selectCommand;
        private OleDbCommand _insertCommand;
        private OleDbCommand _updateCommand;
        private OleDbCommand _deleteCommand;
        private OleDbRowUpdatingEventHandler _rowUpdating;
        private OleDbRowUpdatedEventHandler _rowUpdated;

        public OleDbDataAdapter()
        {
        }

        public OleDbDataAdapter(OleDbCommand selectCommand)
        {
            _selectCommand = selectCommand;
        }

        public OleDbDataAdapter(string selectCommandText, OleDbConnection selectConnection)
            : this(new OleDbCommand(selectCommandText, selectConnection))
        {
        }

        public new OleDbCommand SelectCommand
        {
            get { return _selectCommand; }
            set { _selectCommand = value; }
        }

        public new OleDbCommand InsertCommand
        {
            get { return _insertCommand; }
            set { _insertCommand = value; }
        }

        public new OleDbCommand UpdateCommand
        {
            get { return _updateCommand; }
            set { _updateCommand = value; }
        }

        public new OleDbCommand DeleteCommand
        {
            get { return _deleteCommand; }
            set { _deleteCommand = value; }
        }

        // DbDataAdapter reaches the commands through IDbDataAdapter, so it sees these.
        IDbCommand IDbDataAdapter.SelectCommand
        {
            get { return _selectCommand; }
            set { _selectCommand = (OleDbCommand)value; }
        }

        IDbCommand IDbDataAdapter.InsertCommand
        {
            get { return _insertCommand; }
            set { _insertCommand = (OleDbCommand)value; }
        }

        IDbCommand IDbDataAdapter.UpdateCommand
        {
            get { return _updateCommand; }
            set { _updateCommand = (OleDbCommand)value; }
        }

        IDbCommand IDbDataAdapter.DeleteCommand
        {
            get { return _deleteCommand; }
            set { _deleteCommand = (OleDbCommand)value; }
        }

        // As in .NET, an adapter serves one command builder at a time: attaching a builder's
        // handler drops the handler of any builder attached before.
        public event OleDbRowUpdatingEventHandler RowUpdating
        {
            add
            {
                if (value != null && value.Target is DbCommandBuilder && _rowUpdating != null)
                {
                    foreach (Delegate d in _rowUpdating.GetInvocationList())
                    {
                        if (d.Target is DbCommandBuilder)
                            _rowUpdating -= (OleDbRowUpdatingEventHandler)d;
                    }
                }
                _rowUpdating += value;
            }
            remove
            {
                _rowUpdating -= value;
            }
        }

        public event OleDbRowUpdatedEventHandler RowUpdated
        {
            add { _rowUpdated += value; }
            remove { _rowUpdated -= value; }
        }

        protected override RowUpdatingEventArgs CreateRowUpdatingEvent(DataRow dataRow, IDbCommand command, StatementType statementType, DataTableMapping tableMapping)
        {
            return new OleDbRowUpdatingEventArgs(dataRow, command, statementType, tableMapping);
        }

        protected override RowUpdatedEventArgs CreateRowUpdatedEvent(DataRow dataRow, IDbCommand command, StatementType statementType, DataTableMapping tableMapping)
        {
            return new OleDbRowUpdatedEventArgs(dataRow, command, statementType, tableMapping);
        }

        protected override void OnRowUpdating(RowUpdatingEventArgs value)
        {
            OleDbRowUpdatingEventHandler handler = _rowUpdating;
            OleDbRowUpdatingEventArgs e = value as OleDbRowUpdatingEventArgs;
            if (handler != null && e != null)
                handler(this, e);
        }

        protected override void OnRowUpdated(RowUpdatedEventArgs value)
        {
            OleDbRowUpdatedEventHandler handler = _rowUpdated;
            OleDbRowUpdatedEventArgs e = value as OleDbRowUpdatedEventArgs;
            if (handler != null && e != null)
                handler(this, e);
        }
    }
}
