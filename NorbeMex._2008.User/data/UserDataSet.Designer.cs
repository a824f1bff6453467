//------------------------------------------------------------------------------
// Typed DataSet of the user database (data\User.mdb), in the shape of Visual Studio's generated
// code, with the tables, rows and table adapters the program uses.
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

            public DataColumn AuthNameColumn {
                get {
                    return this.columnAuthName;
                }
            }

            [Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public tblAuthorityRow FindByAuthID(int AuthID) {
                return ((tblAuthorityRow)(this.Rows.Find(new object[] {
                            AuthID})));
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

            public DataColumn GroupNameColumn {
                get {
                    return this.columnGroupName;
                }
            }

            public tblUserGroupRow FindByGroupID(int GroupID) {
                return ((tblUserGroupRow)(this.Rows.Find(new object[] {
                            GroupID})));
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

            public string AuthName {
                get {
                    return ((string)(this[this.tabletblAuthority.AuthNameColumn]));
                }
                set {
                    this[this.tabletblAuthority.AuthNameColumn] = value;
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

            public string GroupName {
                get {
                    return ((string)(this[this.tabletblUserGroup.GroupNameColumn]));
                }
                set {
                    this[this.tabletblUserGroup.GroupNameColumn] = value;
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

            public bool IsUserPasswordNull() {
                return this.IsNull(this.tabletblUser.UserPasswordColumn);
            }

            public bool IsUserNameNull() {
                return this.IsNull(this.tabletblUser.UserNameColumn);
            }

            public bool IsPhoneNull() {
                return this.IsNull(this.tabletblUser.PhoneColumn);
            }

            public bool IsDescriptionNull() {
                return this.IsNull(this.tabletblUser.DescriptionColumn);
            }
        }
    }
}
