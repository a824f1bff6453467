//------------------------------------------------------------------------------
// Typed DataSet of the user database (data\User.mdb), in the shape of Visual Studio's generated
// code, with the tables, rows, relations and table adapters the program uses.
//------------------------------------------------------------------------------
using System;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;

namespace NorbeMex._2008.User.data {

    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [Serializable()]
    [DesignerCategoryAttribute("code")]
    [ToolboxItem(true)]
    public partial class UserDataSet : DataSet {
        private tblAuthorityDataTable tabletblAuthority;
        private tblUserGroupDataTable tabletblUserGroup;
        private tblGroupAuthRelationDataTable tabletblGroupAuthRelation;
        private tblUserDataTable tabletblUser;
        private DataRelation relationtblUserGroup_tblGroupAuthRelation;
        private DataRelation relationtblAuthority_tblGroupAuthRelation;
        private DataRelation relationtblUserGroup_tblUser;

        public UserDataSet() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public tblAuthorityDataTable tblAuthority {
            get {
                return this.tabletblAuthority;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public tblUserGroupDataTable tblUserGroup {
            get {
                return this.tabletblUserGroup;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public tblGroupAuthRelationDataTable tblGroupAuthRelation {
            get {
                return this.tabletblGroupAuthRelation;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public tblUserDataTable tblUser {
            get {
                return this.tabletblUser;
            }
        }

        public override DataSet Clone() {
            UserDataSet cln = ((UserDataSet)(base.Clone()));
            cln.InitVars();
            return cln;
        }

        internal void InitVars() {
            this.tabletblAuthority = ((tblAuthorityDataTable)(base.Tables["tblAuthority"]));
            if ((this.tabletblAuthority != null)) {
                this.tabletblAuthority.InitVars();
            }
            this.tabletblUserGroup = ((tblUserGroupDataTable)(base.Tables["tblUserGroup"]));
            if ((this.tabletblUserGroup != null)) {
                this.tabletblUserGroup.InitVars();
            }
            this.tabletblGroupAuthRelation = ((tblGroupAuthRelationDataTable)(base.Tables["tblGroupAuthRelation"]));
            if ((this.tabletblGroupAuthRelation != null)) {
                this.tabletblGroupAuthRelation.InitVars();
            }
            this.tabletblUser = ((tblUserDataTable)(base.Tables["tblUser"]));
            if ((this.tabletblUser != null)) {
                this.tabletblUser.InitVars();
            }
            this.relationtblUserGroup_tblGroupAuthRelation = this.Relations["tblUserGroup_tblGroupAuthRelation"];
            this.relationtblAuthority_tblGroupAuthRelation = this.Relations["tblAuthority_tblGroupAuthRelation"];
            this.relationtblUserGroup_tblUser = this.Relations["tblUserGroup_tblUser"];
        }

        private void InitClass() {
            this.DataSetName = "UserDataSet";
            this.Prefix = "";
            this.Locale = new global::System.Globalization.CultureInfo("en-US");
            this.EnforceConstraints = true;
            this.tabletblAuthority = new tblAuthorityDataTable();
            base.Tables.Add(this.tabletblAuthority);
            this.tabletblUserGroup = new tblUserGroupDataTable();
            base.Tables.Add(this.tabletblUserGroup);
            this.tabletblGroupAuthRelation = new tblGroupAuthRelationDataTable();
            base.Tables.Add(this.tabletblGroupAuthRelation);
            this.tabletblUser = new tblUserDataTable();
            base.Tables.Add(this.tabletblUser);
            this.relationtblUserGroup_tblGroupAuthRelation = new DataRelation("tblUserGroup_tblGroupAuthRelation", new DataColumn[] {
                        this.tabletblUserGroup.GroupIDColumn}, new DataColumn[] {
                        this.tabletblGroupAuthRelation.GroupIDColumn}, false);
            this.Relations.Add(this.relationtblUserGroup_tblGroupAuthRelation);
            this.relationtblAuthority_tblGroupAuthRelation = new DataRelation("tblAuthority_tblGroupAuthRelation", new DataColumn[] {
                        this.tabletblAuthority.AuthIDColumn}, new DataColumn[] {
                        this.tabletblGroupAuthRelation.AuthIDColumn}, false);
            this.Relations.Add(this.relationtblAuthority_tblGroupAuthRelation);
            this.relationtblUserGroup_tblUser = new DataRelation("tblUserGroup_tblUser", new DataColumn[] {
                        this.tabletblUserGroup.GroupIDColumn}, new DataColumn[] {
                        this.tabletblUser.GroupIDColumn}, false);
            this.Relations.Add(this.relationtblUserGroup_tblUser);
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [Serializable()]
        public partial class tblAuthorityDataTable : TypedTableBase<tblAuthorityRow> {
            private DataColumn columnAuthID;
            private DataColumn columnAuthName;
            private DataColumn columnAuthDesc;

            public tblAuthorityDataTable() {
                this.TableName = "tblAuthority";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            public DataColumn AuthIDColumn {
                get {
                    return this.columnAuthID;
                }
            }

            public DataColumn AuthNameColumn {
                get {
                    return this.columnAuthName;
                }
            }

            public DataColumn AuthDescColumn {
                get {
                    return this.columnAuthDesc;
                }
            }

            [Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public tblAuthorityRow this[int index] {
                get {
                    return ((tblAuthorityRow)(this.Rows[index]));
                }
            }

            public void AddtblAuthorityRow(tblAuthorityRow row) {
                this.Rows.Add(row);
            }

            public tblAuthorityRow NewtblAuthorityRow() {
                return ((tblAuthorityRow)(this.NewRow()));
            }

            public tblAuthorityRow FindByAuthID(int AuthID) {
                return ((tblAuthorityRow)(this.Rows.Find(new object[] {
                            AuthID})));
            }

            public override DataTable Clone() {
                tblAuthorityDataTable cln = ((tblAuthorityDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance() {
                return new tblAuthorityDataTable();
            }

            internal void InitVars() {
                this.columnAuthID = base.Columns["AuthID"];
                this.columnAuthName = base.Columns["AuthName"];
                this.columnAuthDesc = base.Columns["AuthDesc"];
            }

            private void InitClass() {
                this.columnAuthID = new DataColumn("AuthID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnAuthID);
                this.columnAuthName = new DataColumn("AuthName", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnAuthName);
                this.columnAuthDesc = new DataColumn("AuthDesc", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnAuthDesc);
                this.Constraints.Add(new UniqueConstraint("Constraint1", new DataColumn[] {
                                this.columnAuthID}, true));
                this.columnAuthID.AllowDBNull = false;
                this.columnAuthID.Unique = true;
                this.columnAuthName.AllowDBNull = false;
                this.columnAuthName.MaxLength = 50;
                this.columnAuthDesc.MaxLength = 255;
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new tblAuthorityRow(builder);
            }

            protected override Type GetRowType() {
                return typeof(tblAuthorityRow);
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [Serializable()]
        public partial class tblUserGroupDataTable : TypedTableBase<tblUserGroupRow> {
            private DataColumn columnGroupID;
            private DataColumn columnGroupName;
            private DataColumn columnGroupDesc;

            public tblUserGroupDataTable() {
                this.TableName = "tblUserGroup";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            public DataColumn GroupIDColumn {
                get {
                    return this.columnGroupID;
                }
            }

            public DataColumn GroupNameColumn {
                get {
                    return this.columnGroupName;
                }
            }

            public DataColumn GroupDescColumn {
                get {
                    return this.columnGroupDesc;
                }
            }

            [Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public tblUserGroupRow this[int index] {
                get {
                    return ((tblUserGroupRow)(this.Rows[index]));
                }
            }

            public void AddtblUserGroupRow(tblUserGroupRow row) {
                this.Rows.Add(row);
            }

            public tblUserGroupRow NewtblUserGroupRow() {
                return ((tblUserGroupRow)(this.NewRow()));
            }

            public tblUserGroupRow FindByGroupID(int GroupID) {
                return ((tblUserGroupRow)(this.Rows.Find(new object[] {
                            GroupID})));
            }

            public override DataTable Clone() {
                tblUserGroupDataTable cln = ((tblUserGroupDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance() {
                return new tblUserGroupDataTable();
            }

            internal void InitVars() {
                this.columnGroupID = base.Columns["GroupID"];
                this.columnGroupName = base.Columns["GroupName"];
                this.columnGroupDesc = base.Columns["GroupDesc"];
            }

            private void InitClass() {
                this.columnGroupID = new DataColumn("GroupID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnGroupID);
                this.columnGroupName = new DataColumn("GroupName", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnGroupName);
                this.columnGroupDesc = new DataColumn("GroupDesc", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnGroupDesc);
                this.Constraints.Add(new UniqueConstraint("Constraint1", new DataColumn[] {
                                this.columnGroupID}, true));
                this.columnGroupID.AutoIncrement = true;
                this.columnGroupID.AutoIncrementSeed = -1;
                this.columnGroupID.AutoIncrementStep = -1;
                this.columnGroupID.AllowDBNull = false;
                this.columnGroupID.Unique = true;
                this.columnGroupName.AllowDBNull = false;
                this.columnGroupName.MaxLength = 50;
                this.columnGroupDesc.MaxLength = 255;
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new tblUserGroupRow(builder);
            }

            protected override Type GetRowType() {
                return typeof(tblUserGroupRow);
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [Serializable()]
        public partial class tblGroupAuthRelationDataTable : TypedTableBase<tblGroupAuthRelationRow> {
            private DataColumn columnGroupID;
            private DataColumn columnAuthID;

            public tblGroupAuthRelationDataTable() {
                this.TableName = "tblGroupAuthRelation";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            public DataColumn GroupIDColumn {
                get {
                    return this.columnGroupID;
                }
            }

            public DataColumn AuthIDColumn {
                get {
                    return this.columnAuthID;
                }
            }

            [Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public tblGroupAuthRelationRow this[int index] {
                get {
                    return ((tblGroupAuthRelationRow)(this.Rows[index]));
                }
            }

            public void AddtblGroupAuthRelationRow(tblGroupAuthRelationRow row) {
                this.Rows.Add(row);
            }

            public tblGroupAuthRelationRow NewtblGroupAuthRelationRow() {
                return ((tblGroupAuthRelationRow)(this.NewRow()));
            }

            public tblGroupAuthRelationRow FindByGroupIDAuthID(int GroupID, int AuthID) {
                return ((tblGroupAuthRelationRow)(this.Rows.Find(new object[] {
                            GroupID, AuthID})));
            }

            public override DataTable Clone() {
                tblGroupAuthRelationDataTable cln = ((tblGroupAuthRelationDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance() {
                return new tblGroupAuthRelationDataTable();
            }

            internal void InitVars() {
                this.columnGroupID = base.Columns["GroupID"];
                this.columnAuthID = base.Columns["AuthID"];
            }

            private void InitClass() {
                this.columnGroupID = new DataColumn("GroupID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnGroupID);
                this.columnAuthID = new DataColumn("AuthID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnAuthID);
                this.Constraints.Add(new UniqueConstraint("Constraint1", new DataColumn[] {
                                this.columnGroupID,
                                this.columnAuthID}, true));
                this.columnGroupID.AllowDBNull = false;
                this.columnAuthID.AllowDBNull = false;
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new tblGroupAuthRelationRow(builder);
            }

            protected override Type GetRowType() {
                return typeof(tblGroupAuthRelationRow);
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [Serializable()]
        public partial class tblUserDataTable : TypedTableBase<tblUserRow> {
            private DataColumn columnUserNo;
            private DataColumn columnUserID;
            private DataColumn columnUserPassword;
            private DataColumn columnUserName;
            private DataColumn columnGroupID;
            private DataColumn columnPhone;
            private DataColumn columnDescription;

            public tblUserDataTable() {
                this.TableName = "tblUser";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            public DataColumn UserNoColumn {
                get {
                    return this.columnUserNo;
                }
            }

            public DataColumn UserIDColumn {
                get {
                    return this.columnUserID;
                }
            }

            public DataColumn UserPasswordColumn {
                get {
                    return this.columnUserPassword;
                }
            }

            public DataColumn UserNameColumn {
                get {
                    return this.columnUserName;
                }
            }

            public DataColumn GroupIDColumn {
                get {
                    return this.columnGroupID;
                }
            }

            public DataColumn PhoneColumn {
                get {
                    return this.columnPhone;
                }
            }

            public DataColumn DescriptionColumn {
                get {
                    return this.columnDescription;
                }
            }

            [Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public tblUserRow this[int index] {
                get {
                    return ((tblUserRow)(this.Rows[index]));
                }
            }

            public void AddtblUserRow(tblUserRow row) {
                this.Rows.Add(row);
            }

            public tblUserRow NewtblUserRow() {
                return ((tblUserRow)(this.NewRow()));
            }

            public tblUserRow FindByUserNo(int UserNo) {
                return ((tblUserRow)(this.Rows.Find(new object[] {
                            UserNo})));
            }

            public override DataTable Clone() {
                tblUserDataTable cln = ((tblUserDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance() {
                return new tblUserDataTable();
            }

            internal void InitVars() {
                this.columnUserNo = base.Columns["UserNo"];
                this.columnUserID = base.Columns["UserID"];
                this.columnUserPassword = base.Columns["UserPassword"];
                this.columnUserName = base.Columns["UserName"];
                this.columnGroupID = base.Columns["GroupID"];
                this.columnPhone = base.Columns["Phone"];
                this.columnDescription = base.Columns["Description"];
            }

            private void InitClass() {
                this.columnUserNo = new DataColumn("UserNo", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnUserNo);
                this.columnUserID = new DataColumn("UserID", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnUserID);
                this.columnUserPassword = new DataColumn("UserPassword", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnUserPassword);
                this.columnUserName = new DataColumn("UserName", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnUserName);
                this.columnGroupID = new DataColumn("GroupID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnGroupID);
                this.columnPhone = new DataColumn("Phone", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnPhone);
                this.columnDescription = new DataColumn("Description", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnDescription);
                this.Constraints.Add(new UniqueConstraint("Constraint1", new DataColumn[] {
                                this.columnUserNo}, true));
                this.columnUserNo.AutoIncrement = true;
                this.columnUserNo.AutoIncrementSeed = -1;
                this.columnUserNo.AutoIncrementStep = -1;
                this.columnUserNo.AllowDBNull = false;
                this.columnUserNo.Unique = true;
                this.columnUserID.AllowDBNull = false;
                this.columnUserID.MaxLength = 50;
                this.columnUserPassword.MaxLength = 50;
                this.columnUserName.MaxLength = 50;
                this.columnGroupID.AllowDBNull = false;
                this.columnPhone.MaxLength = 50;
                this.columnDescription.MaxLength = 255;
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new tblUserRow(builder);
            }

            protected override Type GetRowType() {
                return typeof(tblUserRow);
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class tblAuthorityRow : DataRow {

            private tblAuthorityDataTable tabletblAuthority;

            internal tblAuthorityRow(DataRowBuilder rb) :
                    base(rb) {
                this.tabletblAuthority = ((tblAuthorityDataTable)(this.Table));
            }

            public int AuthID {
                get {
                    return ((int)(this[this.tabletblAuthority.AuthIDColumn]));
                }
                set {
                    this[this.tabletblAuthority.AuthIDColumn] = value;
                }
            }

            public string AuthName {
                get {
                    return ((string)(this[this.tabletblAuthority.AuthNameColumn]));
                }
                set {
                    this[this.tabletblAuthority.AuthNameColumn] = value;
                }
            }

            public string AuthDesc {
                get {
                    try {
                        return ((string)(this[this.tabletblAuthority.AuthDescColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'AuthDesc\' in table \'tblAuthority\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblAuthority.AuthDescColumn] = value;
                }
            }

            public bool IsAuthDescNull() {
                return this.IsNull(this.tabletblAuthority.AuthDescColumn);
            }

            public void SetAuthDescNull() {
                this[this.tabletblAuthority.AuthDescColumn] = Convert.DBNull;
            }

            public tblGroupAuthRelationRow[] GettblGroupAuthRelationRows() {
                if ((this.Table.ChildRelations["tblAuthority_tblGroupAuthRelation"] == null)) {
                    return new tblGroupAuthRelationRow[0];
                }
                else {
                    return ((tblGroupAuthRelationRow[])(base.GetChildRows(this.Table.ChildRelations["tblAuthority_tblGroupAuthRelation"])));
                }
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class tblUserGroupRow : DataRow {

            private tblUserGroupDataTable tabletblUserGroup;

            internal tblUserGroupRow(DataRowBuilder rb) :
                    base(rb) {
                this.tabletblUserGroup = ((tblUserGroupDataTable)(this.Table));
            }

            public int GroupID {
                get {
                    return ((int)(this[this.tabletblUserGroup.GroupIDColumn]));
                }
                set {
                    this[this.tabletblUserGroup.GroupIDColumn] = value;
                }
            }

            public string GroupName {
                get {
                    return ((string)(this[this.tabletblUserGroup.GroupNameColumn]));
                }
                set {
                    this[this.tabletblUserGroup.GroupNameColumn] = value;
                }
            }

            public string GroupDesc {
                get {
                    try {
                        return ((string)(this[this.tabletblUserGroup.GroupDescColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'GroupDesc\' in table \'tblUserGroup\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblUserGroup.GroupDescColumn] = value;
                }
            }

            public bool IsGroupDescNull() {
                return this.IsNull(this.tabletblUserGroup.GroupDescColumn);
            }

            public void SetGroupDescNull() {
                this[this.tabletblUserGroup.GroupDescColumn] = Convert.DBNull;
            }

            public tblGroupAuthRelationRow[] GettblGroupAuthRelationRows() {
                if ((this.Table.ChildRelations["tblUserGroup_tblGroupAuthRelation"] == null)) {
                    return new tblGroupAuthRelationRow[0];
                }
                else {
                    return ((tblGroupAuthRelationRow[])(base.GetChildRows(this.Table.ChildRelations["tblUserGroup_tblGroupAuthRelation"])));
                }
            }

            public tblUserRow[] GettblUserRows() {
                if ((this.Table.ChildRelations["tblUserGroup_tblUser"] == null)) {
                    return new tblUserRow[0];
                }
                else {
                    return ((tblUserRow[])(base.GetChildRows(this.Table.ChildRelations["tblUserGroup_tblUser"])));
                }
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class tblGroupAuthRelationRow : DataRow {

            private tblGroupAuthRelationDataTable tabletblGroupAuthRelation;

            internal tblGroupAuthRelationRow(DataRowBuilder rb) :
                    base(rb) {
                this.tabletblGroupAuthRelation = ((tblGroupAuthRelationDataTable)(this.Table));
            }

            public int GroupID {
                get {
                    return ((int)(this[this.tabletblGroupAuthRelation.GroupIDColumn]));
                }
                set {
                    this[this.tabletblGroupAuthRelation.GroupIDColumn] = value;
                }
            }

            public int AuthID {
                get {
                    return ((int)(this[this.tabletblGroupAuthRelation.AuthIDColumn]));
                }
                set {
                    this[this.tabletblGroupAuthRelation.AuthIDColumn] = value;
                }
            }

            public tblUserGroupRow tblUserGroupRow {
                get {
                    return ((tblUserGroupRow)(this.GetParentRow(this.Table.ParentRelations["tblUserGroup_tblGroupAuthRelation"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["tblUserGroup_tblGroupAuthRelation"]);
                }
            }

            public tblAuthorityRow tblAuthorityRow {
                get {
                    return ((tblAuthorityRow)(this.GetParentRow(this.Table.ParentRelations["tblAuthority_tblGroupAuthRelation"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["tblAuthority_tblGroupAuthRelation"]);
                }
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class tblUserRow : DataRow {

            private tblUserDataTable tabletblUser;

            internal tblUserRow(DataRowBuilder rb) :
                    base(rb) {
                this.tabletblUser = ((tblUserDataTable)(this.Table));
            }

            public int UserNo {
                get {
                    return ((int)(this[this.tabletblUser.UserNoColumn]));
                }
                set {
                    this[this.tabletblUser.UserNoColumn] = value;
                }
            }

            public string UserID {
                get {
                    return ((string)(this[this.tabletblUser.UserIDColumn]));
                }
                set {
                    this[this.tabletblUser.UserIDColumn] = value;
                }
            }

            public string UserPassword {
                get {
                    try {
                        return ((string)(this[this.tabletblUser.UserPasswordColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'UserPassword\' in table \'tblUser\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblUser.UserPasswordColumn] = value;
                }
            }

            public string UserName {
                get {
                    try {
                        return ((string)(this[this.tabletblUser.UserNameColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'UserName\' in table \'tblUser\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblUser.UserNameColumn] = value;
                }
            }

            public int GroupID {
                get {
                    return ((int)(this[this.tabletblUser.GroupIDColumn]));
                }
                set {
                    this[this.tabletblUser.GroupIDColumn] = value;
                }
            }

            public string Phone {
                get {
                    try {
                        return ((string)(this[this.tabletblUser.PhoneColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'Phone\' in table \'tblUser\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblUser.PhoneColumn] = value;
                }
            }

            public string Description {
                get {
                    try {
                        return ((string)(this[this.tabletblUser.DescriptionColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'Description\' in table \'tblUser\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabletblUser.DescriptionColumn] = value;
                }
            }

            public tblUserGroupRow tblUserGroupRow {
                get {
                    return ((tblUserGroupRow)(this.GetParentRow(this.Table.ParentRelations["tblUserGroup_tblUser"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["tblUserGroup_tblUser"]);
                }
            }

            public bool IsUserPasswordNull() {
                return this.IsNull(this.tabletblUser.UserPasswordColumn);
            }

            public void SetUserPasswordNull() {
                this[this.tabletblUser.UserPasswordColumn] = Convert.DBNull;
            }

            public bool IsUserNameNull() {
                return this.IsNull(this.tabletblUser.UserNameColumn);
            }

            public void SetUserNameNull() {
                this[this.tabletblUser.UserNameColumn] = Convert.DBNull;
            }

            public bool IsPhoneNull() {
                return this.IsNull(this.tabletblUser.PhoneColumn);
            }

            public void SetPhoneNull() {
                this[this.tabletblUser.PhoneColumn] = Convert.DBNull;
            }

            public bool IsDescriptionNull() {
                return this.IsNull(this.tabletblUser.DescriptionColumn);
            }

            public void SetDescriptionNull() {
                this[this.tabletblUser.DescriptionColumn] = Convert.DBNull;
            }
        }
    }
}
