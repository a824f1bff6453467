//------------------------------------------------------------------------------
// Table adapters of UserDataSet, in the shape of Visual Studio's generated code.
//------------------------------------------------------------------------------
using System;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;

namespace NorbeMex._2008.User.data.UserDataSetTableAdapters {

    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [DesignerCategoryAttribute("code")]
    [ToolboxItem(true)]
    public partial class tblAuthorityTableAdapter : Component {

        /// <summary>
        /// Created on the first read of Adapter rather than in the constructor; it carries the
        /// write commands built in InitAdapter and is handed the select command at the start of
        /// each Fill.
        /// </summary>
        private OleDbDataAdapter _adapter;

        /// <summary>
        /// Starts as null; the Connection setter is the only place that assigns it, and InitAdapter
        /// and InitCommandCollection copy whatever it holds at the moment they run.
        /// </summary>
        private OleDbConnection _connection;

        /// <summary>
        /// Select commands, built on the first read of CommandCollection; here the array holds one
        /// entry, the full-table SELECT that Fill uses.
        /// </summary>
        private OleDbCommand[] _commandCollection;

        private bool _clearBeforeFill;

        /// <summary>
        /// Only the clearing flag is set here and no connection is given, so Connection must be
        /// assigned before Fill or Insert, because both run commands whose Connection is copied
        /// from this adapter.
        /// </summary>
        public tblAuthorityTableAdapter() {
            this.ClearBeforeFill = true;
        }

        /// <summary>
        /// Lazy getter: the first read builds the adapter through InitAdapter and later reads
        /// return the same instance, so the commands configured there are created once per table
        /// adapter.
        /// </summary>
        protected internal OleDbDataAdapter Adapter {
            get {
                if ((this._adapter == null)) {
                    this.InitAdapter();
                }
                return this._adapter;
            }
        }

        internal OleDbConnection Connection {
            get {
                return this._connection;
            }
            // _connection is stored first because reading Adapter below may run InitAdapter for
            // the first time, and InitAdapter copies this.Connection into the commands it builds;
            // in the opposite order a first-time build would capture the old value.
            set {
                this._connection = value;
                // Each write command is checked for null because an adapter builds only some of
                // them; this one builds InsertCommand alone, so the delete and update branches are
                // skipped.
                if ((this.Adapter.InsertCommand != null)) {
                    this.Adapter.InsertCommand.Connection = value;
                }
                if ((this.Adapter.DeleteCommand != null)) {
                    this.Adapter.DeleteCommand.Connection = value;
                }
                if ((this.Adapter.UpdateCommand != null)) {
                    this.Adapter.UpdateCommand.Connection = value;
                }
                // Reading CommandCollection here also builds the select commands if they do not
                // exist yet, so after the setter every command of this adapter points at the same
                // connection.
                for (int i = 0; (i < this.CommandCollection.Length); i = (i + 1)) {
                    if ((this.CommandCollection[i] != null)) {
                        ((OleDbCommand)(this.CommandCollection[i])).Connection = value;
                    }
                }
            }
        }

        /// <summary>
        /// Same lazy pattern as Adapter: InitCommandCollection runs on the first read and takes the
        /// connection current at that moment.
        /// </summary>
        protected OleDbCommand[] CommandCollection {
            get {
                if ((this._commandCollection == null)) {
                    this.InitCommandCollection();
                }
                return this._commandCollection;
            }
        }

        /// <summary>
        /// Defaults to true. When set to false, Fill adds to the rows already in the table; since
        /// the authority table has AuthID as its primary key, the adapter's Fill refreshes a row
        /// whose key is already present instead of adding a second copy.
        /// </summary>
        public bool ClearBeforeFill {
            get {
                return this._clearBeforeFill;
            }
            set {
                this._clearBeforeFill = value;
            }
        }

        /// <summary>
        /// Builds only the insert command, so this adapter reads the table through Fill and adds
        /// rows through Insert but has no update or delete path.
        /// </summary>
        private void InitAdapter() {
            this._adapter = new OleDbDataAdapter();
            this._adapter.InsertCommand = new OleDbCommand();
            this._adapter.InsertCommand.Connection = this.Connection;
            // OLE DB binds '?' markers by position, not by parameter name, so the three parameters
            // added below must stay in the same order as the column list: AuthID, AuthName,
            // AuthDesc.
            this._adapter.InsertCommand.CommandText = "INSERT INTO [tblAuthority] ([AuthID], [AuthName], [AuthDesc]) VALUES (?, ?, ?)";
            this._adapter.InsertCommand.CommandType = CommandType.Text;
            // Size 0 leaves the length to the value at run time; the last argument names the
            // DataTable source column, used when a DataAdapter update fills parameters from rows,
            // whereas Insert sets Value directly.
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("AuthID", OleDbType.Integer, 0, "AuthID"));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("AuthName", OleDbType.WChar, 0, "AuthName"));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("AuthDesc", OleDbType.WChar, 0, "AuthDesc"));
        }

        /// <summary>
        /// One SELECT of all three columns; its column names match the DataTable's, so the
        /// adapter's Fill maps them by name with no table mappings configured.
        /// </summary>
        private void InitCommandCollection() {
            this._commandCollection = new OleDbCommand[1];
            this._commandCollection[0] = new OleDbCommand();
            this._commandCollection[0].Connection = this.Connection;
            this._commandCollection[0].CommandText = "SELECT AuthID, AuthName, AuthDesc FROM tblAuthority";
            this._commandCollection[0].CommandType = CommandType.Text;
        }

        public virtual int Fill(UserDataSet.tblAuthorityDataTable dataTable) {
            // The select command is attached on every call, since InitAdapter leaves SelectCommand
            // unset.
            this.Adapter.SelectCommand = this.CommandCollection[0];
            if ((this.ClearBeforeFill == true)) {
                // Clear removes every row, so with the default flag the table ends up holding
                // exactly what the query returned, and calling Fill twice does not double the
                // rows.
                dataTable.Clear();
            }
            // DataAdapter.Fill opens the connection if it is closed and closes it again
            // afterwards, so callers need not open it; the result is the number of rows added or
            // refreshed, for example 3 for a table of three authorities.
            int returnValue = this.Adapter.Fill(dataTable);
            return returnValue;
        }

        /// <summary>
        /// Writes one row straight to the database with the stored insert command; the in-memory
        /// table is not touched, so a following Fill is needed to see the new row there.
        /// </summary>
        public virtual int Insert(int AuthID, string AuthName, string AuthDesc) {
            OleDbCommand command = this.Adapter.InsertCommand;
            command.Parameters[0].Value = ((int)(AuthID));
            // A null string becomes DBNull.Value, the value ADO.NET uses to send SQL NULL; whether
            // a NULL name is accepted is left to the database, as no check is made here.
            if ((AuthName == null)) {
                command.Parameters[1].Value = DBNull.Value;
            }
            else {
                command.Parameters[1].Value = ((string)(AuthName));
            }
            if ((AuthDesc == null)) {
                command.Parameters[2].Value = DBNull.Value;
            }
            else {
                command.Parameters[2].Value = ((string)(AuthDesc));
            }
            // The state is captured before opening so the finally block can leave the connection
            // the way the caller had it.
            ConnectionState previousConnectionState = command.Connection.State;
            // ConnectionState is a flags enum, so the Open bit is tested with a mask. Example: a
            // caller that opened the connection itself finds it still open afterwards; a caller
            // with a closed connection gets it opened here and closed again in finally.
            if (((command.Connection.State & ConnectionState.Open) 
                        != ConnectionState.Open)) {
                command.Connection.Open();
            }
            int returnValue;
            try {
                // ExecuteNonQuery returns the number of rows affected, 1 for a successful
                // single-row insert; an exception reaches the caller only after the finally block
                // has run.
                returnValue = command.ExecuteNonQuery();
            }
            finally {
                // Only a connection this method opened is closed, even when the insert throws, so
                // a connection the caller keeps open for other work stays open.
                if ((previousConnectionState == ConnectionState.Closed)) {
                    command.Connection.Close();
                }
            }
            return returnValue;
        }
    }

    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [DesignerCategoryAttribute("code")]
    [ToolboxItem(true)]
    public partial class tblUserGroupTableAdapter : Component {

        private OleDbDataAdapter _adapter;

        private OleDbConnection _connection;

        private OleDbCommand[] _commandCollection;

        private bool _clearBeforeFill;

        /// <summary>
        /// Built the same way as the authority adapter; as there, Connection must be set before any
        /// command runs.
        /// </summary>
        public tblUserGroupTableAdapter() {
            this.ClearBeforeFill = true;
        }

        protected internal OleDbDataAdapter Adapter {
            get {
                if ((this._adapter == null)) {
                    this.InitAdapter();
                }
                return this._adapter;
            }
        }

        internal OleDbConnection Connection {
            get {
                return this._connection;
            }
            set {
                // Assigned before Adapter is read, for the same reason as in the authority
                // adapter: a first-time InitAdapter copies the new value.
                this._connection = value;
                if ((this.Adapter.InsertCommand != null)) {
                    this.Adapter.InsertCommand.Connection = value;
                }
                if ((this.Adapter.DeleteCommand != null)) {
                    this.Adapter.DeleteCommand.Connection = value;
                }
                if ((this.Adapter.UpdateCommand != null)) {
                    this.Adapter.UpdateCommand.Connection = value;
                }
                for (int i = 0; (i < this.CommandCollection.Length); i = (i + 1)) {
                    if ((this.CommandCollection[i] != null)) {
                        ((OleDbCommand)(this.CommandCollection[i])).Connection = value;
                    }
                }
            }
        }

        protected OleDbCommand[] CommandCollection {
            get {
                if ((this._commandCollection == null)) {
                    this.InitCommandCollection();
                }
                return this._commandCollection;
            }
        }

        public bool ClearBeforeFill {
            get {
                return this._clearBeforeFill;
            }
            set {
                this._clearBeforeFill = value;
            }
        }

        /// <summary>
        /// Insert-only, like the authority adapter; DeleteCommand and UpdateCommand stay null,
        /// which the Connection setter's checks allow for.
        /// </summary>
        private void InitAdapter() {
            this._adapter = new OleDbDataAdapter();
            this._adapter.InsertCommand = new OleDbCommand();
            this._adapter.InsertCommand.Connection = this.Connection;
            // GroupID is not in the column list, so the database must supply it; Insert reports
            // only the count of affected rows and not the new GroupID, so a caller needing it has
            // to read the table again.
            this._adapter.InsertCommand.CommandText = "INSERT INTO [tblUserGroup] ([GroupName], [GroupDesc]) VALUES (?, ?)";
            this._adapter.InsertCommand.CommandType = CommandType.Text;
            // Two positional parameters, GroupName then GroupDesc, matching the two '?' markers in
            // order.
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("GroupName", OleDbType.WChar, 0, "GroupName"));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("GroupDesc", OleDbType.WChar, 0, "GroupDesc"));
        }

        private void InitCommandCollection() {
            this._commandCollection = new OleDbCommand[1];
            this._commandCollection[0] = new OleDbCommand();
            this._commandCollection[0].Connection = this.Connection;
            this._commandCollection[0].CommandText = "SELECT GroupID, GroupName, GroupDesc FROM tblUserGroup";
            this._commandCollection[0].CommandType = CommandType.Text;
        }

        public virtual int Fill(UserDataSet.tblUserGroupDataTable dataTable) {
            this.Adapter.SelectCommand = this.CommandCollection[0];
            if ((this.ClearBeforeFill == true)) {
                dataTable.Clear();
            }
            // Returns the count of group rows added or refreshed; the connection is opened and
            // closed by the adapter when it was closed on entry.
            int returnValue = this.Adapter.Fill(dataTable);
            return returnValue;
        }

        /// <summary>
        /// Both arguments are strings and either may be null, in which case the matching parameter
        /// is sent as DBNull.Value.
        /// </summary>
        public virtual int Insert(string GroupName, string GroupDesc) {
            OleDbCommand command = this.Adapter.InsertCommand;
            if ((GroupName == null)) {
                command.Parameters[0].Value = DBNull.Value;
            }
            else {
                command.Parameters[0].Value = ((string)(GroupName));
            }
            if ((GroupDesc == null)) {
                command.Parameters[1].Value = DBNull.Value;
            }
            else {
                command.Parameters[1].Value = ((string)(GroupDesc));
            }
            // Same open-and-restore pattern as the authority insert: opened only if needed, closed
            // only if it was closed on entry.
            ConnectionState previousConnectionState = command.Connection.State;
            if (((command.Connection.State & ConnectionState.Open) 
                        != ConnectionState.Open)) {
                command.Connection.Open();
            }
            int returnValue;
            try {
                returnValue = command.ExecuteNonQuery();
            }
            finally {
                if ((previousConnectionState == ConnectionState.Closed)) {
                    command.Connection.Close();
                }
            }
            return returnValue;
        }
    }

    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [DesignerCategoryAttribute("code")]
    [ToolboxItem(true)]
    public partial class tblGroupAuthRelationTableAdapter : Component {

        private OleDbDataAdapter _adapter;

        private OleDbConnection _connection;

        private OleDbCommand[] _commandCollection;

        private bool _clearBeforeFill;

        /// <summary>
        /// Like the other adapters, only ClearBeforeFill is set; the connection comes later through
        /// Connection.
        /// </summary>
        public tblGroupAuthRelationTableAdapter() {
            this.ClearBeforeFill = true;
        }

        protected internal OleDbDataAdapter Adapter {
            get {
                if ((this._adapter == null)) {
                    this.InitAdapter();
                }
                return this._adapter;
            }
        }

        internal OleDbConnection Connection {
            get {
                return this._connection;
            }
            set {
                this._connection = value;
                if ((this.Adapter.InsertCommand != null)) {
                    this.Adapter.InsertCommand.Connection = value;
                }
                if ((this.Adapter.DeleteCommand != null)) {
                    this.Adapter.DeleteCommand.Connection = value;
                }
                if ((this.Adapter.UpdateCommand != null)) {
                    this.Adapter.UpdateCommand.Connection = value;
                }
                for (int i = 0; (i < this.CommandCollection.Length); i = (i + 1)) {
                    if ((this.CommandCollection[i] != null)) {
                        ((OleDbCommand)(this.CommandCollection[i])).Connection = value;
                    }
                }
            }
        }

        protected OleDbCommand[] CommandCollection {
            get {
                if ((this._commandCollection == null)) {
                    this.InitCommandCollection();
                }
                return this._commandCollection;
            }
        }

        public bool ClearBeforeFill {
            get {
                return this._clearBeforeFill;
            }
            set {
                this._clearBeforeFill = value;
            }
        }

        /// <summary>
        /// Insert-only as well, so pairs can be added but this adapter offers no way to remove or
        /// change them.
        /// </summary>
        private void InitAdapter() {
            this._adapter = new OleDbDataAdapter();
            this._adapter.InsertCommand = new OleDbCommand();
            this._adapter.InsertCommand.Connection = this.Connection;
            // Both key columns are written explicitly, so each inserted row is exactly the GroupID
            // and AuthID pair the caller chose.
            this._adapter.InsertCommand.CommandText = "INSERT INTO [tblGroupAuthRelation] ([GroupID], [AuthID]) VALUES (?, ?)";
            this._adapter.InsertCommand.CommandType = CommandType.Text;
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("GroupID", OleDbType.Integer, 0, "GroupID"));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("AuthID", OleDbType.Integer, 0, "AuthID"));
        }

        private void InitCommandCollection() {
            this._commandCollection = new OleDbCommand[1];
            this._commandCollection[0] = new OleDbCommand();
            this._commandCollection[0].Connection = this.Connection;
            this._commandCollection[0].CommandText = "SELECT GroupID, AuthID FROM tblGroupAuthRelation";
            this._commandCollection[0].CommandType = CommandType.Text;
        }

        /// <summary>
        /// The in-memory table keys on the pair (GroupID, AuthID); with ClearBeforeFill false, a
        /// pair such as (2, 5) that is already present is refreshed rather than added twice.
        /// </summary>
        public virtual int Fill(UserDataSet.tblGroupAuthRelationDataTable dataTable) {
            this.Adapter.SelectCommand = this.CommandCollection[0];
            if ((this.ClearBeforeFill == true)) {
                dataTable.Clear();
            }
            int returnValue = this.Adapter.Fill(dataTable);
            return returnValue;
        }

        /// <summary>
        /// Both arguments are ints, so unlike the string inserts there is no null branch and each
        /// parameter always receives a value.
        /// </summary>
        public virtual int Insert(int GroupID, int AuthID) {
            OleDbCommand command = this.Adapter.InsertCommand;
            command.Parameters[0].Value = ((int)(GroupID));
            command.Parameters[1].Value = ((int)(AuthID));
            ConnectionState previousConnectionState = command.Connection.State;
            if (((command.Connection.State & ConnectionState.Open) 
                        != ConnectionState.Open)) {
                command.Connection.Open();
            }
            int returnValue;
            try {
                returnValue = command.ExecuteNonQuery();
            }
            finally {
                // Restores a connection that was closed on entry, including after a failed insert.
                if ((previousConnectionState == ConnectionState.Closed)) {
                    command.Connection.Close();
                }
            }
            return returnValue;
        }
    }

    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [DesignerCategoryAttribute("code")]
    [ToolboxItem(true)]
    public partial class tblUserTableAdapter : Component {

        private OleDbDataAdapter _adapter;

        private OleDbConnection _connection;

        private OleDbCommand[] _commandCollection;

        private bool _clearBeforeFill;

        /// <summary>
        /// Same start state as the other adapters: clearing on, no connection.
        /// </summary>
        public tblUserTableAdapter() {
            this.ClearBeforeFill = true;
        }

        protected internal OleDbDataAdapter Adapter {
            get {
                if ((this._adapter == null)) {
                    this.InitAdapter();
                }
                return this._adapter;
            }
        }

        internal OleDbConnection Connection {
            get {
                return this._connection;
            }
            set {
                this._connection = value;
                if ((this.Adapter.InsertCommand != null)) {
                    this.Adapter.InsertCommand.Connection = value;
                }
                if ((this.Adapter.DeleteCommand != null)) {
                    this.Adapter.DeleteCommand.Connection = value;
                }
                if ((this.Adapter.UpdateCommand != null)) {
                    this.Adapter.UpdateCommand.Connection = value;
                }
                for (int i = 0; (i < this.CommandCollection.Length); i = (i + 1)) {
                    if ((this.CommandCollection[i] != null)) {
                        ((OleDbCommand)(this.CommandCollection[i])).Connection = value;
                    }
                }
            }
        }

        protected OleDbCommand[] CommandCollection {
            get {
                if ((this._commandCollection == null)) {
                    this.InitCommandCollection();
                }
                return this._commandCollection;
            }
        }

        public bool ClearBeforeFill {
            get {
                return this._clearBeforeFill;
            }
            set {
                this._clearBeforeFill = value;
            }
        }

        /// <summary>
        /// The only adapter here that builds all three write commands, which is what lets Update
        /// send added, changed and deleted rows back.
        /// </summary>
        private void InitAdapter() {
            this._adapter = new OleDbDataAdapter();
            this._adapter.DeleteCommand = new OleDbCommand();
            this._adapter.DeleteCommand.Connection = this.Connection;
            // Rows are matched on UserNo alone, the table's primary key.
            this._adapter.DeleteCommand.CommandText = "DELETE FROM [tblUser] WHERE ([UserNo] = ?)";
            this._adapter.DeleteCommand.CommandType = CommandType.Text;
            // The parameter reads the Original version of UserNo, the value the row had when it
            // was loaded or last accepted, so the DELETE targets the database row the in-memory
            // row came from.
            this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("Original_UserNo", OleDbType.Integer, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "UserNo", DataRowVersion.Original, false, null));
            this._adapter.InsertCommand = new OleDbCommand();
            this._adapter.InsertCommand.Connection = this.Connection;
            // UserNo is left out, so the database supplies it; the six '?' markers bind by
            // position to the six parameters below in the same order.
            this._adapter.InsertCommand.CommandText = "INSERT INTO [tblUser] ([UserID], [UserPassword], [UserName], [GroupID], [Phone], [Description]) VALUES (?, ?, ?, ?, ?, ?)";
            this._adapter.InsertCommand.CommandType = CommandType.Text;
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("UserID", OleDbType.WChar, 0, "UserID"));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("UserPassword", OleDbType.WChar, 0, "UserPassword"));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("UserName", OleDbType.WChar, 0, "UserName"));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("GroupID", OleDbType.Integer, 0, "GroupID"));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("Phone", OleDbType.WChar, 0, "Phone"));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("Description", OleDbType.WChar, 0, "Description"));
            this._adapter.UpdateCommand = new OleDbCommand();
            this._adapter.UpdateCommand.Connection = this.Connection;
            // Seven markers: the six SET values first, then the key in the WHERE clause, which is
            // why Original_UserNo is added last.
            this._adapter.UpdateCommand.CommandText = "UPDATE [tblUser] SET [UserID] = ?, [UserPassword] = ?, [UserName] = ?, [GroupID] = ?, [Phone] = ?, [Description] = ? WHERE ([UserNo] = ?)";
            this._adapter.UpdateCommand.CommandType = CommandType.Text;
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("UserID", OleDbType.WChar, 0, "UserID"));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("UserPassword", OleDbType.WChar, 0, "UserPassword"));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("UserName", OleDbType.WChar, 0, "UserName"));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("GroupID", OleDbType.Integer, 0, "GroupID"));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Phone", OleDbType.WChar, 0, "Phone"));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Description", OleDbType.WChar, 0, "Description"));
            // The other parameters read the Current version by default, while this one reads
            // Original, so a row whose UserNo was edited in memory still updates the database row
            // it was read from.
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Original_UserNo", OleDbType.Integer, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "UserNo", DataRowVersion.Original, false, null));
        }

        private void InitCommandCollection() {
            this._commandCollection = new OleDbCommand[1];
            this._commandCollection[0] = new OleDbCommand();
            this._commandCollection[0].Connection = this.Connection;
            // The column names match the DataTable's, so Fill maps all seven by name.
            this._commandCollection[0].CommandText = "SELECT UserNo, UserID, UserPassword, UserName, GroupID, Phone, Description FROM tblUser";
            this._commandCollection[0].CommandType = CommandType.Text;
        }

        public virtual int Fill(UserDataSet.tblUserDataTable dataTable) {
            // As in the other adapters the select command is attached here; InitAdapter set only
            // write commands.
            this.Adapter.SelectCommand = this.CommandCollection[0];
            if ((this.ClearBeforeFill == true)) {
                dataTable.Clear();
            }
            int returnValue = this.Adapter.Fill(dataTable);
            return returnValue;
        }

        public virtual int Update(UserDataSet.tblUserDataTable dataTable) {
            // DataAdapter.Update walks the rows by RowState: Added rows run InsertCommand,
            // Modified rows UpdateCommand, Deleted rows DeleteCommand, Unchanged rows nothing. It
            // returns the count of rows written, throws DBConcurrencyException when a command
            // affects no rows, and accepts each row written so it becomes Unchanged.
            return this.Adapter.Update(dataTable);
        }

        /// <summary>
        /// Writes straight to the database without the DataTable; values go in by index 0 to 5 in
        /// the order of the INSERT column list, so reordering either one requires reordering both.
        /// </summary>
        public virtual int Insert(string UserID, string UserPassword, string UserName, int GroupID, string Phone, string Description) {
            OleDbCommand command = this.Adapter.InsertCommand;
            if ((UserID == null)) {
                command.Parameters[0].Value = DBNull.Value;
            }
            else {
                command.Parameters[0].Value = ((string)(UserID));
            }
            if ((UserPassword == null)) {
                command.Parameters[1].Value = DBNull.Value;
            }
            else {
                command.Parameters[1].Value = ((string)(UserPassword));
            }
            if ((UserName == null)) {
                command.Parameters[2].Value = DBNull.Value;
            }
            else {
                command.Parameters[2].Value = ((string)(UserName));
            }
            // GroupID is an int and cannot be null, so index 3 always gets a value; the other five
            // arguments map null to DBNull.Value.
            command.Parameters[3].Value = ((int)(GroupID));
            if ((Phone == null)) {
                command.Parameters[4].Value = DBNull.Value;
            }
            else {
                command.Parameters[4].Value = ((string)(Phone));
            }
            if ((Description == null)) {
                command.Parameters[5].Value = DBNull.Value;
            }
            else {
                command.Parameters[5].Value = ((string)(Description));
            }
            // Same open-and-restore handling as the other inserts.
            ConnectionState previousConnectionState = command.Connection.State;
            if (((command.Connection.State & ConnectionState.Open) 
                        != ConnectionState.Open)) {
                command.Connection.Open();
            }
            int returnValue;
            try {
                returnValue = command.ExecuteNonQuery();
            }
            finally {
                // Closes only a connection that was closed when Insert began.
                if ((previousConnectionState == ConnectionState.Closed)) {
                    command.Connection.Close();
                }
            }
            return returnValue;
        }
    }

    /// <summary>
    ///TableAdapterManager holds the table adapters of UserDataSet and the connection they share.
    ///</summary>
    [DesignerCategoryAttribute("code")]
    [ToolboxItem(true)]
    public partial class TableAdapterManager : Component {

        /// <summary>
        /// Holds references only; the manager never creates adapters, so each field stays null
        /// until assigned through its property.
        /// </summary>
        private tblAuthorityTableAdapter _tblAuthorityTableAdapter;

        private tblUserGroupTableAdapter _tblUserGroupTableAdapter;

        private tblGroupAuthRelationTableAdapter _tblGroupAuthRelationTableAdapter;

        private tblUserTableAdapter _tblUserTableAdapter;

        /// <summary>
        /// Typed as the general IDbConnection, whereas each adapter keeps its own OleDbConnection.
        /// </summary>
        private IDbConnection _connection;

        /// <summary>
        /// The setter only stores the value; it does not assign it to any of the four adapters,
        /// whose connections are set through their own Connection properties.
        /// </summary>
        public IDbConnection Connection {
            get {
                return this._connection;
            }
            set {
                this._connection = value;
            }
        }

        /// <summary>
        /// Plain get and set; whichever adapter this property holds when the manager is disposed is
        /// disposed with it.
        /// </summary>
        public tblAuthorityTableAdapter tblAuthorityTableAdapter {
            get {
                return this._tblAuthorityTableAdapter;
            }
            set {
                this._tblAuthorityTableAdapter = value;
            }
        }

        public tblUserGroupTableAdapter tblUserGroupTableAdapter {
            get {
                return this._tblUserGroupTableAdapter;
            }
            set {
                this._tblUserGroupTableAdapter = value;
            }
        }

        public tblGroupAuthRelationTableAdapter tblGroupAuthRelationTableAdapter {
            get {
                return this._tblGroupAuthRelationTableAdapter;
            }
            set {
                this._tblGroupAuthRelationTableAdapter = value;
            }
        }

        public tblUserTableAdapter tblUserTableAdapter {
            get {
                return this._tblUserTableAdapter;
            }
            set {
                this._tblUserTableAdapter = value;
            }
        }

        /// <summary>
        /// disposing is true when called through Dispose and false from a finalizer, where other
        /// managed objects must not be touched, so the adapters are disposed only in the true
        /// branch.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                // Each adapter is checked for null because any of the four may never have been
                // assigned.
                if ((this._tblAuthorityTableAdapter != null)) {
                    this._tblAuthorityTableAdapter.Dispose();
                }
                if ((this._tblUserGroupTableAdapter != null)) {
                    this._tblUserGroupTableAdapter.Dispose();
                }
                if ((this._tblGroupAuthRelationTableAdapter != null)) {
                    this._tblGroupAuthRelationTableAdapter.Dispose();
                }
                if ((this._tblUserTableAdapter != null)) {
                    this._tblUserTableAdapter.Dispose();
                }
            }
            // The base Component cleanup runs last, after the held adapters have been released.
            base.Dispose(disposing);
        }
    }
}
