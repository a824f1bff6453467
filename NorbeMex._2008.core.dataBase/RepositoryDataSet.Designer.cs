//------------------------------------------------------------------------------
// Typed DataSet of the repository file (.mdb), in the shape of Visual Studio's generated code,
// with the tables, rows, relations and table adapters the program uses.
//------------------------------------------------------------------------------
using System;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;

namespace NorbeMex._2008.core.dataBase {
    

    public partial class RepositoryDataSet : global::System.Data.DataSet {
        #region RowChangeEventHandler

        /// <summary>
        ///Represents the ConSites rows and value
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        public delegate void ConSitesRowChangeEventHandler(object sender, ConSitesRowChangeEvent e);

        /// <summary>
        ///Represents the Dates rows and value
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        public delegate void DatesRowChangeEventHandler(object sender, DatesRowChangeEvent e);

        /// <summary>
        ///Represents the ExmonsInfomation rows and value
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        public delegate void ExmonsInfomationRowChangeEventHandler(object sender, ExmonsInfomationRowChangeEvent e);

        /// <summary>
        ///Represents the Projects rows and value
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        public delegate void ProjectsRowChangeEventHandler(object sender, ProjectsRowChangeEvent e);

        /// <summary>
        ///Represents the Sites rows and value
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        public delegate void SitesRowChangeEventHandler(object sender, SitesRowChangeEvent e);
        #endregion
    }

    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [Serializable()]
    [DesignerCategoryAttribute("code")]
    [ToolboxItem(true)]
    public partial class RepositoryDataSet : DataSet {
        private ExmonsInfomationDataTable tableExmonsInfomation;
        private ProjectsDataTable tableProjects;
        private SitesDataTable tableSites;
        private BanksDataTable tableBanks;
        private DatesDataTable tableDates;
        private ConProjectsDataTable tableConProjects;
        private ConSitesDataTable tableConSites;
        private ConBanksDataTable tableConBanks;
        private ConDatesDataTable tableConDates;
        private DataRelation relationProjSites;
        private DataRelation relationSiteBanks;
        private DataRelation relationBankDates;
        private DataRelation relationProjectsProjects;
        private DataRelation relationConProjectsConProjects;
        private DataRelation relationConProjSites;
        private DataRelation relationConSiteBanks;

        public RepositoryDataSet() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ExmonsInfomationDataTable ExmonsInfomation {
            get {
                return this.tableExmonsInfomation;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ProjectsDataTable Projects {
            get {
                return this.tableProjects;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public SitesDataTable Sites {
            get {
                return this.tableSites;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public BanksDataTable Banks {
            get {
                return this.tableBanks;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public DatesDataTable Dates {
            get {
                return this.tableDates;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ConProjectsDataTable ConProjects {
            get {
                return this.tableConProjects;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ConSitesDataTable ConSites {
            get {
                return this.tableConSites;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ConBanksDataTable ConBanks {
            get {
                return this.tableConBanks;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ConDatesDataTable ConDates {
            get {
                return this.tableConDates;
            }
        }

        private void InitClass() {
            this.DataSetName = "RepositoryDataSet";
            this.Prefix = "";
            this.EnforceConstraints = true;
            this.tableExmonsInfomation = new ExmonsInfomationDataTable();
            base.Tables.Add(this.tableExmonsInfomation);
            this.tableProjects = new ProjectsDataTable();
            base.Tables.Add(this.tableProjects);
            this.tableSites = new SitesDataTable();
            base.Tables.Add(this.tableSites);
            this.tableBanks = new BanksDataTable();
            base.Tables.Add(this.tableBanks);
            this.tableDates = new DatesDataTable();
            base.Tables.Add(this.tableDates);
            this.tableConProjects = new ConProjectsDataTable();
            base.Tables.Add(this.tableConProjects);
            this.tableConSites = new ConSitesDataTable();
            base.Tables.Add(this.tableConSites);
            this.tableConBanks = new ConBanksDataTable();
            base.Tables.Add(this.tableConBanks);
            this.tableConDates = new ConDatesDataTable();
            base.Tables.Add(this.tableConDates);
            this.relationProjSites = new DataRelation("ProjSites", new DataColumn[] {
                        this.tableProjects.ProjectIDColumn}, new DataColumn[] {
                        this.tableSites.ProjectIDColumn}, false);
            this.Relations.Add(this.relationProjSites);
            this.relationSiteBanks = new DataRelation("SiteBanks", new DataColumn[] {
                        this.tableSites.SiteIDColumn}, new DataColumn[] {
                        this.tableBanks.SiteIDColumn}, false);
            this.Relations.Add(this.relationSiteBanks);
            this.relationBankDates = new DataRelation("BankDates", new DataColumn[] {
                        this.tableBanks.BankIDColumn}, new DataColumn[] {
                        this.tableDates.BankIDColumn}, false);
            this.Relations.Add(this.relationBankDates);
            this.relationProjectsProjects = new DataRelation("ProjectsProjects", new DataColumn[] {
                        this.tableProjects.ProjectIDColumn}, new DataColumn[] {
                        this.tableProjects.ParentIDColumn}, false);
            this.Relations.Add(this.relationProjectsProjects);
            this.relationConProjectsConProjects = new DataRelation("ConProjectsConProjects", new DataColumn[] {
                        this.tableConProjects.ProjectIDColumn}, new DataColumn[] {
                        this.tableConProjects.ParentIDColumn}, false);
            this.Relations.Add(this.relationConProjectsConProjects);
            this.relationConProjSites = new DataRelation("ConProjSites", new DataColumn[] {
                        this.tableConProjects.ProjectIDColumn}, new DataColumn[] {
                        this.tableConSites.ProjectIDColumn}, false);
            this.Relations.Add(this.relationConProjSites);
            this.relationConSiteBanks = new DataRelation("ConSiteBanks", new DataColumn[] {
                        this.tableConSites.SiteIDColumn}, new DataColumn[] {
                        this.tableConBanks.SiteIDColumn}, false);
            this.Relations.Add(this.relationConSiteBanks);
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [Serializable()]
        public partial class ExmonsInfomationDataTable : TypedTableBase<ExmonsInfomationRow> {
            private DataColumn columnVersion;

            public ExmonsInfomationDataTable() {
                this.TableName = "ExmonsInfomation";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            public DataColumn VersionColumn {
                get {
                    return this.columnVersion;
                }
            }

            [Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public ExmonsInfomationRow this[int index] {
                get {
                    return ((ExmonsInfomationRow)(this.Rows[index]));
                }
            }

            public void AddExmonsInfomationRow(ExmonsInfomationRow row) {
                this.Rows.Add(row);
            }

            public ExmonsInfomationRow NewExmonsInfomationRow() {
                return ((ExmonsInfomationRow)(this.NewRow()));
            }

            private void InitClass() {
                this.columnVersion = new DataColumn("Version", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.columnVersion);
                this.Constraints.Add(new UniqueConstraint("Constraint1", new DataColumn[] {
                                this.columnVersion}, false));
                this.columnVersion.AllowDBNull = false;
                this.columnVersion.Unique = true;
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new ExmonsInfomationRow(builder);
            }

            protected override Type GetRowType() {
                return typeof(ExmonsInfomationRow);
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [Serializable()]
        public partial class ProjectsDataTable : TypedTableBase<ProjectsRow> {
            private DataColumn columnProjectID;
            private DataColumn columnName;
            private DataColumn columnParentID;
            private DataColumn columnState;

            public ProjectsDataTable() {
                this.TableName = "Projects";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            public DataColumn ProjectIDColumn {
                get {
                    return this.columnProjectID;
                }
            }

            public DataColumn NameColumn {
                get {
                    return this.columnName;
                }
            }

            public DataColumn ParentIDColumn {
                get {
                    return this.columnParentID;
                }
            }

            public DataColumn StateColumn {
                get {
                    return this.columnState;
                }
            }

            [Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public ProjectsRow NewProjectsRow() {
                return ((ProjectsRow)(this.NewRow()));
            }

            public ProjectsRow FindByProjectID(int ProjectID) {
                return ((ProjectsRow)(this.Rows.Find(new object[] {
                            ProjectID})));
            }

            private void InitClass() {
                this.columnProjectID = new DataColumn("ProjectID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnProjectID);
                this.columnName = new DataColumn("Name", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnParentID = new DataColumn("ParentID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnParentID);
                this.columnState = new DataColumn("State", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnState);
                this.Constraints.Add(new UniqueConstraint("Constraint1", new DataColumn[] {
                                this.columnProjectID}, true));
                this.columnProjectID.AutoIncrement = true;
                this.columnProjectID.AutoIncrementSeed = -1;
                this.columnProjectID.AutoIncrementStep = -1;
                this.columnProjectID.AllowDBNull = false;
                this.columnProjectID.Unique = true;
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new ProjectsRow(builder);
            }

            protected override Type GetRowType() {
                return typeof(ProjectsRow);
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [Serializable()]
        public partial class SitesDataTable : TypedTableBase<SitesRow> {
            private DataColumn columnSiteID;
            private DataColumn columnName;
            private DataColumn columnPerson;
            private DataColumn columnMobile;
            private DataColumn columnTelephone;
            private DataColumn columnFax;
            private DataColumn columnAddress;
            private DataColumn columnMemos;
            private DataColumn columnProjectID;
            private DataColumn columnState;

            public SitesDataTable() {
                this.TableName = "Sites";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            public DataColumn SiteIDColumn {
                get {
                    return this.columnSiteID;
                }
            }

            public DataColumn NameColumn {
                get {
                    return this.columnName;
                }
            }

            public DataColumn PersonColumn {
                get {
                    return this.columnPerson;
                }
            }

            public DataColumn MobileColumn {
                get {
                    return this.columnMobile;
                }
            }

            public DataColumn TelephoneColumn {
                get {
                    return this.columnTelephone;
                }
            }

            public DataColumn FaxColumn {
                get {
                    return this.columnFax;
                }
            }

            public DataColumn AddressColumn {
                get {
                    return this.columnAddress;
                }
            }

            public DataColumn MemosColumn {
                get {
                    return this.columnMemos;
                }
            }

            public DataColumn ProjectIDColumn {
                get {
                    return this.columnProjectID;
                }
            }

            public DataColumn StateColumn {
                get {
                    return this.columnState;
                }
            }

            public SitesRow NewSitesRow() {
                return ((SitesRow)(this.NewRow()));
            }

            public SitesRow FindBySiteID(int SiteID) {
                return ((SitesRow)(this.Rows.Find(new object[] {
                            SiteID})));
            }

            private void InitClass() {
                this.columnSiteID = new DataColumn("SiteID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnSiteID);
                this.columnName = new DataColumn("Name", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnPerson = new DataColumn("Person", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnPerson);
                this.columnMobile = new DataColumn("Mobile", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnMobile);
                this.columnTelephone = new DataColumn("Telephone", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnTelephone);
                this.columnFax = new DataColumn("Fax", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnFax);
                this.columnAddress = new DataColumn("Address", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnAddress);
                this.columnMemos = new DataColumn("Memos", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnMemos);
                this.columnProjectID = new DataColumn("ProjectID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnProjectID);
                this.columnState = new DataColumn("State", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnState);
                this.Constraints.Add(new UniqueConstraint("Constraint1", new DataColumn[] {
                                this.columnSiteID}, true));
                this.columnSiteID.AutoIncrement = true;
                this.columnSiteID.AutoIncrementSeed = -1;
                this.columnSiteID.AutoIncrementStep = -1;
                this.columnSiteID.AllowDBNull = false;
                this.columnSiteID.Unique = true;
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new SitesRow(builder);
            }

            protected override Type GetRowType() {
                return typeof(SitesRow);
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [Serializable()]
        public partial class BanksDataTable : TypedTableBase<BanksRow> {
            private DataColumn columnBankID;
            private DataColumn columnName;
            private DataColumn columnPlace;
            private DataColumn columnMaker;
            private DataColumn columnModel;
            private DataColumn columnQuantity;
            private DataColumn columnMemos;
            private DataColumn columnCell;
            private DataColumn columnImped_unit;
            private DataColumn columnImped_alarm1;
            private DataColumn columnimped_alarm2;
            private DataColumn columnbottom_volt_alarm;
            private DataColumn columntop_volt_alarm;
            private DataColumn columntemper_alarm;
            private DataColumn columnImped_Standard;
            private DataColumn columnSiteID;
            private DataColumn columnSGOverAlarm;
            private DataColumn columnSGUnderAlarm;
            private DataColumn columnState;

            public BanksDataTable() {
                this.TableName = "Banks";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            public DataColumn BankIDColumn {
                get {
                    return this.columnBankID;
                }
            }

            public DataColumn NameColumn {
                get {
                    return this.columnName;
                }
            }

            public DataColumn PlaceColumn {
                get {
                    return this.columnPlace;
                }
            }

            public DataColumn MakerColumn {
                get {
                    return this.columnMaker;
                }
            }

            public DataColumn ModelColumn {
                get {
                    return this.columnModel;
                }
            }

            public DataColumn QuantityColumn {
                get {
                    return this.columnQuantity;
                }
            }

            public DataColumn MemosColumn {
                get {
                    return this.columnMemos;
                }
            }

            public DataColumn CellColumn {
                get {
                    return this.columnCell;
                }
            }

            public DataColumn Imped_unitColumn {
                get {
                    return this.columnImped_unit;
                }
            }

            public DataColumn Imped_alarm1Column {
                get {
                    return this.columnImped_alarm1;
                }
            }

            public DataColumn imped_alarm2Column {
                get {
                    return this.columnimped_alarm2;
                }
            }

            public DataColumn bottom_volt_alarmColumn {
                get {
                    return this.columnbottom_volt_alarm;
                }
            }

            public DataColumn top_volt_alarmColumn {
                get {
                    return this.columntop_volt_alarm;
                }
            }

            public DataColumn temper_alarmColumn {
                get {
                    return this.columntemper_alarm;
                }
            }

            public DataColumn Imped_StandardColumn {
                get {
                    return this.columnImped_Standard;
                }
            }

            public DataColumn SiteIDColumn {
                get {
                    return this.columnSiteID;
                }
            }

            public DataColumn SGOverAlarmColumn {
                get {
                    return this.columnSGOverAlarm;
                }
            }

            public DataColumn SGUnderAlarmColumn {
                get {
                    return this.columnSGUnderAlarm;
                }
            }

            public DataColumn StateColumn {
                get {
                    return this.columnState;
                }
            }

            public BanksRow this[int index] {
                get {
                    return ((BanksRow)(this.Rows[index]));
                }
            }

            public BanksRow NewBanksRow() {
                return ((BanksRow)(this.NewRow()));
            }

            public BanksRow FindByBankID(int BankID) {
                return ((BanksRow)(this.Rows.Find(new object[] {
                            BankID})));
            }

            private void InitClass() {
                this.columnBankID = new DataColumn("BankID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnBankID);
                this.columnName = new DataColumn("Name", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnPlace = new DataColumn("Place", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnPlace);
                this.columnMaker = new DataColumn("Maker", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnMaker);
                this.columnModel = new DataColumn("Model", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnModel);
                this.columnQuantity = new DataColumn("Quantity", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnQuantity);
                this.columnMemos = new DataColumn("Memos", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnMemos);
                this.columnCell = new DataColumn("Cell", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnCell);
                this.columnImped_unit = new DataColumn("Imped_unit", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.columnImped_unit);
                this.columnImped_alarm1 = new DataColumn("Imped_alarm1", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.columnImped_alarm1);
                this.columnimped_alarm2 = new DataColumn("imped_alarm2", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.columnimped_alarm2);
                this.columnbottom_volt_alarm = new DataColumn("bottom_volt_alarm", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.columnbottom_volt_alarm);
                this.columntop_volt_alarm = new DataColumn("top_volt_alarm", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.columntop_volt_alarm);
                this.columntemper_alarm = new DataColumn("temper_alarm", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.columntemper_alarm);
                this.columnImped_Standard = new DataColumn("Imped_Standard", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.columnImped_Standard);
                this.columnSiteID = new DataColumn("SiteID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnSiteID);
                this.columnSGOverAlarm = new DataColumn("SGOverAlarm", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.columnSGOverAlarm);
                this.columnSGUnderAlarm = new DataColumn("SGUnderAlarm", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.columnSGUnderAlarm);
                this.columnState = new DataColumn("State", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnState);
                this.Constraints.Add(new UniqueConstraint("Constraint1", new DataColumn[] {
                                this.columnBankID}, true));
                this.columnBankID.AutoIncrement = true;
                this.columnBankID.AutoIncrementSeed = -1;
                this.columnBankID.AutoIncrementStep = -1;
                this.columnBankID.AllowDBNull = false;
                this.columnBankID.Unique = true;
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new BanksRow(builder);
            }

            protected override Type GetRowType() {
                return typeof(BanksRow);
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [Serializable()]
        public partial class DatesDataTable : TypedTableBase<DatesRow> {
            private DataColumn columnDateID;
            private DataColumn columnMeasureDate;
            private DataColumn columnBankID;
            private DataColumn columnTester;

            public DatesDataTable() {
                this.TableName = "Dates";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            public DataColumn DateIDColumn {
                get {
                    return this.columnDateID;
                }
            }

            public DataColumn MeasureDateColumn {
                get {
                    return this.columnMeasureDate;
                }
            }

            public DataColumn BankIDColumn {
                get {
                    return this.columnBankID;
                }
            }

            public DataColumn TesterColumn {
                get {
                    return this.columnTester;
                }
            }

            public DatesRow NewDatesRow() {
                return ((DatesRow)(this.NewRow()));
            }

            public DatesRow FindByDateID(int DateID) {
                return ((DatesRow)(this.Rows.Find(new object[] {
                            DateID})));
            }

            private void InitClass() {
                this.columnDateID = new DataColumn("DateID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnDateID);
                this.columnMeasureDate = new DataColumn("MeasureDate", typeof(DateTime), null, MappingType.Element);
                base.Columns.Add(this.columnMeasureDate);
                this.columnBankID = new DataColumn("BankID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnBankID);
                this.columnTester = new DataColumn("Tester", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnTester);
                this.Constraints.Add(new UniqueConstraint("Constraint1", new DataColumn[] {
                                this.columnDateID}, true));
                this.columnDateID.AutoIncrement = true;
                this.columnDateID.AutoIncrementSeed = -1;
                this.columnDateID.AutoIncrementStep = -1;
                this.columnDateID.AllowDBNull = false;
                this.columnDateID.Unique = true;
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new DatesRow(builder);
            }

            protected override Type GetRowType() {
                return typeof(DatesRow);
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [Serializable()]
        public partial class ConProjectsDataTable : TypedTableBase<ConProjectsRow> {
            private DataColumn columnProjectID;
            private DataColumn columnName;
            private DataColumn columnParentID;

            public ConProjectsDataTable() {
                this.TableName = "ConProjects";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            public DataColumn ProjectIDColumn {
                get {
                    return this.columnProjectID;
                }
            }

            public DataColumn NameColumn {
                get {
                    return this.columnName;
                }
            }

            public DataColumn ParentIDColumn {
                get {
                    return this.columnParentID;
                }
            }

            public ConProjectsRow NewConProjectsRow() {
                return ((ConProjectsRow)(this.NewRow()));
            }

            public ConProjectsRow FindByProjectID(int ProjectID) {
                return ((ConProjectsRow)(this.Rows.Find(new object[] {
                            ProjectID})));
            }

            private void InitClass() {
                this.columnProjectID = new DataColumn("ProjectID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnProjectID);
                this.columnName = new DataColumn("Name", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnParentID = new DataColumn("ParentID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnParentID);
                this.Constraints.Add(new UniqueConstraint("Constraint1", new DataColumn[] {
                                this.columnProjectID}, true));
                this.columnProjectID.AutoIncrement = true;
                this.columnProjectID.AutoIncrementSeed = -1;
                this.columnProjectID.AutoIncrementStep = -1;
                this.columnProjectID.AllowDBNull = false;
                this.columnProjectID.Unique = true;
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new ConProjectsRow(builder);
            }

            protected override Type GetRowType() {
                return typeof(ConProjectsRow);
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [Serializable()]
        public partial class ConSitesDataTable : TypedTableBase<ConSitesRow> {
            private DataColumn columnSiteID;
            private DataColumn columnName;
            private DataColumn columnPerson;
            private DataColumn columnMobile;
            private DataColumn columnTelephone;
            private DataColumn columnFax;
            private DataColumn columnAddress;
            private DataColumn columnMemos;
            private DataColumn columnProjectID;

            public ConSitesDataTable() {
                this.TableName = "ConSites";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            public DataColumn SiteIDColumn {
                get {
                    return this.columnSiteID;
                }
            }

            public DataColumn NameColumn {
                get {
                    return this.columnName;
                }
            }

            public DataColumn PersonColumn {
                get {
                    return this.columnPerson;
                }
            }

            public DataColumn MobileColumn {
                get {
                    return this.columnMobile;
                }
            }

            public DataColumn TelephoneColumn {
                get {
                    return this.columnTelephone;
                }
            }

            public DataColumn FaxColumn {
                get {
                    return this.columnFax;
                }
            }

            public DataColumn AddressColumn {
                get {
                    return this.columnAddress;
                }
            }

            public DataColumn MemosColumn {
                get {
                    return this.columnMemos;
                }
            }

            public DataColumn ProjectIDColumn {
                get {
                    return this.columnProjectID;
                }
            }

            public ConSitesRow NewConSitesRow() {
                return ((ConSitesRow)(this.NewRow()));
            }

            public ConSitesRow FindBySiteID(int SiteID) {
                return ((ConSitesRow)(this.Rows.Find(new object[] {
                            SiteID})));
            }

            private void InitClass() {
                this.columnSiteID = new DataColumn("SiteID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnSiteID);
                this.columnName = new DataColumn("Name", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnPerson = new DataColumn("Person", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnPerson);
                this.columnMobile = new DataColumn("Mobile", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnMobile);
                this.columnTelephone = new DataColumn("Telephone", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnTelephone);
                this.columnFax = new DataColumn("Fax", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnFax);
                this.columnAddress = new DataColumn("Address", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnAddress);
                this.columnMemos = new DataColumn("Memos", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnMemos);
                this.columnProjectID = new DataColumn("ProjectID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnProjectID);
                this.Constraints.Add(new UniqueConstraint("Constraint1", new DataColumn[] {
                                this.columnSiteID}, true));
                this.columnSiteID.AutoIncrement = true;
                this.columnSiteID.AutoIncrementSeed = -1;
                this.columnSiteID.AutoIncrementStep = -1;
                this.columnSiteID.AllowDBNull = false;
                this.columnSiteID.Unique = true;
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new ConSitesRow(builder);
            }

            protected override Type GetRowType() {
                return typeof(ConSitesRow);
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [Serializable()]
        public partial class ConBanksDataTable : TypedTableBase<ConBanksRow> {
            private DataColumn columnBankID;
            private DataColumn columnName;
            private DataColumn columnPlace;
            private DataColumn columnMaker;
            private DataColumn columnModel;
            private DataColumn columnQuantity;
            private DataColumn columnMemos;
            private DataColumn columnCell;
            private DataColumn columnImped_unit;
            private DataColumn columnImped_alarm1;
            private DataColumn columnImped_alarm2;
            private DataColumn columnbottom_volt_alarm;
            private DataColumn columntop_volt_alarm;
            private DataColumn columntemper_alarm;
            private DataColumn columnImped_Standard;
            private DataColumn columnSiteID;

            public ConBanksDataTable() {
                this.TableName = "ConBanks";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            public DataColumn BankIDColumn {
                get {
                    return this.columnBankID;
                }
            }

            public DataColumn NameColumn {
                get {
                    return this.columnName;
                }
            }

            public DataColumn PlaceColumn {
                get {
                    return this.columnPlace;
                }
            }

            public DataColumn MakerColumn {
                get {
                    return this.columnMaker;
                }
            }

            public DataColumn ModelColumn {
                get {
                    return this.columnModel;
                }
            }

            public DataColumn QuantityColumn {
                get {
                    return this.columnQuantity;
                }
            }

            public DataColumn MemosColumn {
                get {
                    return this.columnMemos;
                }
            }

            public DataColumn CellColumn {
                get {
                    return this.columnCell;
                }
            }

            public DataColumn Imped_unitColumn {
                get {
                    return this.columnImped_unit;
                }
            }

            public DataColumn Imped_alarm1Column {
                get {
                    return this.columnImped_alarm1;
                }
            }

            public DataColumn Imped_alarm2Column {
                get {
                    return this.columnImped_alarm2;
                }
            }

            public DataColumn bottom_volt_alarmColumn {
                get {
                    return this.columnbottom_volt_alarm;
                }
            }

            public DataColumn top_volt_alarmColumn {
                get {
                    return this.columntop_volt_alarm;
                }
            }

            public DataColumn temper_alarmColumn {
                get {
                    return this.columntemper_alarm;
                }
            }

            public DataColumn Imped_StandardColumn {
                get {
                    return this.columnImped_Standard;
                }
            }

            public DataColumn SiteIDColumn {
                get {
                    return this.columnSiteID;
                }
            }

            public ConBanksRow NewConBanksRow() {
                return ((ConBanksRow)(this.NewRow()));
            }

            public ConBanksRow FindByBankID(int BankID) {
                return ((ConBanksRow)(this.Rows.Find(new object[] {
                            BankID})));
            }

            private void InitClass() {
                this.columnBankID = new DataColumn("BankID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnBankID);
                this.columnName = new DataColumn("Name", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnPlace = new DataColumn("Place", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnPlace);
                this.columnMaker = new DataColumn("Maker", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnMaker);
                this.columnModel = new DataColumn("Model", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnModel);
                this.columnQuantity = new DataColumn("Quantity", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnQuantity);
                this.columnMemos = new DataColumn("Memos", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnMemos);
                this.columnCell = new DataColumn("Cell", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnCell);
                this.columnImped_unit = new DataColumn("Imped_unit", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.columnImped_unit);
                this.columnImped_alarm1 = new DataColumn("Imped_alarm1", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.columnImped_alarm1);
                this.columnImped_alarm2 = new DataColumn("Imped_alarm2", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.columnImped_alarm2);
                this.columnbottom_volt_alarm = new DataColumn("bottom_volt_alarm", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.columnbottom_volt_alarm);
                this.columntop_volt_alarm = new DataColumn("top_volt_alarm", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.columntop_volt_alarm);
                this.columntemper_alarm = new DataColumn("temper_alarm", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.columntemper_alarm);
                this.columnImped_Standard = new DataColumn("Imped_Standard", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.columnImped_Standard);
                this.columnSiteID = new DataColumn("SiteID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnSiteID);
                this.Constraints.Add(new UniqueConstraint("Constraint1", new DataColumn[] {
                                this.columnBankID}, true));
                this.columnBankID.AutoIncrement = true;
                this.columnBankID.AutoIncrementSeed = -1;
                this.columnBankID.AutoIncrementStep = -1;
                this.columnBankID.AllowDBNull = false;
                this.columnBankID.Unique = true;
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new ConBanksRow(builder);
            }

            protected override Type GetRowType() {
                return typeof(ConBanksRow);
            }
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [Serializable()]
        public partial class ConDatesDataTable : TypedTableBase<ConDatesRow> {
            private DataColumn columnDateID;
            private DataColumn columnMeasureDate;
            private DataColumn columnBankID;
            private DataColumn columnTester;

            public ConDatesDataTable() {
                this.TableName = "ConDates";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            public DataColumn DateIDColumn {
                get {
                    return this.columnDateID;
                }
            }

            public DataColumn MeasureDateColumn {
                get {
                    return this.columnMeasureDate;
                }
            }

            public DataColumn BankIDColumn {
                get {
                    return this.columnBankID;
                }
            }

            public DataColumn TesterColumn {
                get {
                    return this.columnTester;
                }
            }

            public ConDatesRow NewConDatesRow() {
                return ((ConDatesRow)(this.NewRow()));
            }

            public ConDatesRow FindByDateID(int DateID) {
                return ((ConDatesRow)(this.Rows.Find(new object[] {
                            DateID})));
            }

            private void InitClass() {
                this.columnDateID = new DataColumn("DateID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnDateID);
                this.columnMeasureDate = new DataColumn("MeasureDate", typeof(DateTime), null, MappingType.Element);
                base.Columns.Add(this.columnMeasureDate);
                this.columnBankID = new DataColumn("BankID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnBankID);
                this.columnTester = new DataColumn("Tester", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnTester);
                this.Constraints.Add(new UniqueConstraint("Constraint1", new DataColumn[] {
                                this.columnDateID}, true));
                this.columnDateID.AutoIncrement = true;
                this.columnDateID.AutoIncrementSeed = -1;
                this.columnDateID.AutoIncrementStep = -1;
                this.columnDateID.AllowDBNull = false;
                this.columnDateID.Unique = true;
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new ConDatesRow(builder);
            }

            protected override Type GetRowType() {
                return typeof(ConDatesRow);
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class ExmonsInfomationRow : DataRow {

            private ExmonsInfomationDataTable tableExmonsInfomation;

            internal ExmonsInfomationRow(DataRowBuilder rb) :
                    base(rb) {
                this.tableExmonsInfomation = ((ExmonsInfomationDataTable)(this.Table));
            }

            public double Version {
                get {
                    return ((double)(this[this.tableExmonsInfomation.VersionColumn]));
                }
                set {
                    this[this.tableExmonsInfomation.VersionColumn] = value;
                }
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class ProjectsRow : DataRow {

            private ProjectsDataTable tableProjects;

            internal ProjectsRow(DataRowBuilder rb) :
                    base(rb) {
                this.tableProjects = ((ProjectsDataTable)(this.Table));
            }

            public int ProjectID {
                get {
                    return ((int)(this[this.tableProjects.ProjectIDColumn]));
                }
                set {
                    this[this.tableProjects.ProjectIDColumn] = value;
                }
            }

            public string Name {
                get {
                    try {
                        return ((string)(this[this.tableProjects.NameColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'Name\' in table \'Projects\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableProjects.NameColumn] = value;
                }
            }

            public int ParentID {
                get {
                    try {
                        return ((int)(this[this.tableProjects.ParentIDColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'ParentID\' in table \'Projects\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableProjects.ParentIDColumn] = value;
                }
            }

            public int State {
                get {
                    try {
                        return ((int)(this[this.tableProjects.StateColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'State\' in table \'Projects\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableProjects.StateColumn] = value;
                }
            }

            public ProjectsRow ProjectsRowParent {
                get {
                    return ((ProjectsRow)(this.GetParentRow(this.Table.ParentRelations["ProjectsProjects"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["ProjectsProjects"]);
                }
            }

            public bool IsParentIDNull() {
                return this.IsNull(this.tableProjects.ParentIDColumn);
            }

            public bool IsStateNull() {
                return this.IsNull(this.tableProjects.StateColumn);
            }

            public SitesRow[] GetSitesRows() {
                if ((this.Table.ChildRelations["ProjSites"] == null)) {
                    return new SitesRow[0];
                }
                else {
                    return ((SitesRow[])(base.GetChildRows(this.Table.ChildRelations["ProjSites"])));
                }
            }

            public ProjectsRow[] GetProjectsRows() {
                if ((this.Table.ChildRelations["ProjectsProjects"] == null)) {
                    return new ProjectsRow[0];
                }
                else {
                    return ((ProjectsRow[])(base.GetChildRows(this.Table.ChildRelations["ProjectsProjects"])));
                }
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class SitesRow : DataRow {

            private SitesDataTable tableSites;

            internal SitesRow(DataRowBuilder rb) :
                    base(rb) {
                this.tableSites = ((SitesDataTable)(this.Table));
            }

            public int SiteID {
                get {
                    return ((int)(this[this.tableSites.SiteIDColumn]));
                }
                set {
                    this[this.tableSites.SiteIDColumn] = value;
                }
            }

            public string Name {
                get {
                    try {
                        return ((string)(this[this.tableSites.NameColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'Name\' in table \'Sites\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSites.NameColumn] = value;
                }
            }

            public string Person {
                get {
                    try {
                        return ((string)(this[this.tableSites.PersonColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'Person\' in table \'Sites\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSites.PersonColumn] = value;
                }
            }

            public string Mobile {
                get {
                    try {
                        return ((string)(this[this.tableSites.MobileColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'Mobile\' in table \'Sites\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSites.MobileColumn] = value;
                }
            }

            public string Telephone {
                get {
                    try {
                        return ((string)(this[this.tableSites.TelephoneColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'Telephone\' in table \'Sites\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSites.TelephoneColumn] = value;
                }
            }

            public string Fax {
                get {
                    try {
                        return ((string)(this[this.tableSites.FaxColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'Fax\' in table \'Sites\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSites.FaxColumn] = value;
                }
            }

            public string Address {
                get {
                    try {
                        return ((string)(this[this.tableSites.AddressColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'Address\' in table \'Sites\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSites.AddressColumn] = value;
                }
            }

            public string Memos {
                get {
                    try {
                        return ((string)(this[this.tableSites.MemosColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'Memos\' in table \'Sites\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSites.MemosColumn] = value;
                }
            }

            public int ProjectID {
                get {
                    try {
                        return ((int)(this[this.tableSites.ProjectIDColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'ProjectID\' in table \'Sites\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSites.ProjectIDColumn] = value;
                }
            }

            public int State {
                get {
                    try {
                        return ((int)(this[this.tableSites.StateColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'State\' in table \'Sites\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSites.StateColumn] = value;
                }
            }

            public ProjectsRow ProjectsRow {
                get {
                    return ((ProjectsRow)(this.GetParentRow(this.Table.ParentRelations["ProjSites"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["ProjSites"]);
                }
            }

            public bool IsPersonNull() {
                return this.IsNull(this.tableSites.PersonColumn);
            }

            public bool IsMobileNull() {
                return this.IsNull(this.tableSites.MobileColumn);
            }

            public bool IsTelephoneNull() {
                return this.IsNull(this.tableSites.TelephoneColumn);
            }

            public bool IsFaxNull() {
                return this.IsNull(this.tableSites.FaxColumn);
            }

            public bool IsAddressNull() {
                return this.IsNull(this.tableSites.AddressColumn);
            }

            public bool IsMemosNull() {
                return this.IsNull(this.tableSites.MemosColumn);
            }

            public bool IsStateNull() {
                return this.IsNull(this.tableSites.StateColumn);
            }

            public BanksRow[] GetBanksRows() {
                if ((this.Table.ChildRelations["SiteBanks"] == null)) {
                    return new BanksRow[0];
                }
                else {
                    return ((BanksRow[])(base.GetChildRows(this.Table.ChildRelations["SiteBanks"])));
                }
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class BanksRow : DataRow {

            private BanksDataTable tableBanks;

            internal BanksRow(DataRowBuilder rb) :
                    base(rb) {
                this.tableBanks = ((BanksDataTable)(this.Table));
            }

            public int BankID {
                get {
                    return ((int)(this[this.tableBanks.BankIDColumn]));
                }
                set {
                    this[this.tableBanks.BankIDColumn] = value;
                }
            }

            public string Name {
                get {
                    try {
                        return ((string)(this[this.tableBanks.NameColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'Name\' in table \'Banks\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableBanks.NameColumn] = value;
                }
            }

            public string Place {
                get {
                    try {
                        return ((string)(this[this.tableBanks.PlaceColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'Place\' in table \'Banks\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableBanks.PlaceColumn] = value;
                }
            }

            public string Maker {
                get {
                    try {
                        return ((string)(this[this.tableBanks.MakerColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'Maker\' in table \'Banks\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableBanks.MakerColumn] = value;
                }
            }

            public string Model {
                get {
                    try {
                        return ((string)(this[this.tableBanks.ModelColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'Model\' in table \'Banks\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableBanks.ModelColumn] = value;
                }
            }

            public string Quantity {
                get {
                    try {
                        return ((string)(this[this.tableBanks.QuantityColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'Quantity\' in table \'Banks\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableBanks.QuantityColumn] = value;
                }
            }

            public string Memos {
                get {
                    try {
                        return ((string)(this[this.tableBanks.MemosColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'Memos\' in table \'Banks\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableBanks.MemosColumn] = value;
                }
            }

            public int Cell {
                get {
                    try {
                        return ((int)(this[this.tableBanks.CellColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'Cell\' in table \'Banks\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableBanks.CellColumn] = value;
                }
            }

            public double Imped_unit {
                get {
                    try {
                        return ((double)(this[this.tableBanks.Imped_unitColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'Imped_unit\' in table \'Banks\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableBanks.Imped_unitColumn] = value;
                }
            }

            public double Imped_alarm1 {
                get {
                    try {
                        return ((double)(this[this.tableBanks.Imped_alarm1Column]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'Imped_alarm1\' in table \'Banks\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableBanks.Imped_alarm1Column] = value;
                }
            }

            public double imped_alarm2 {
                get {
                    try {
                        return ((double)(this[this.tableBanks.imped_alarm2Column]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'imped_alarm2\' in table \'Banks\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableBanks.imped_alarm2Column] = value;
                }
            }

            public double bottom_volt_alarm {
                get {
                    try {
                        return ((double)(this[this.tableBanks.bottom_volt_alarmColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'bottom_volt_alarm\' in table \'Banks\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableBanks.bottom_volt_alarmColumn] = value;
                }
            }

            public double top_volt_alarm {
                get {
                    try {
                        return ((double)(this[this.tableBanks.top_volt_alarmColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'top_volt_alarm\' in table \'Banks\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableBanks.top_volt_alarmColumn] = value;
                }
            }

            public double temper_alarm {
                get {
                    try {
                        return ((double)(this[this.tableBanks.temper_alarmColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'temper_alarm\' in table \'Banks\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableBanks.temper_alarmColumn] = value;
                }
            }

            public double Imped_Standard {
                get {
                    try {
                        return ((double)(this[this.tableBanks.Imped_StandardColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'Imped_Standard\' in table \'Banks\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableBanks.Imped_StandardColumn] = value;
                }
            }

            public int SiteID {
                get {
                    try {
                        return ((int)(this[this.tableBanks.SiteIDColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'SiteID\' in table \'Banks\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableBanks.SiteIDColumn] = value;
                }
            }

            public double SGOverAlarm {
                get {
                    try {
                        return ((double)(this[this.tableBanks.SGOverAlarmColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'SGOverAlarm\' in table \'Banks\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableBanks.SGOverAlarmColumn] = value;
                }
            }

            public double SGUnderAlarm {
                get {
                    try {
                        return ((double)(this[this.tableBanks.SGUnderAlarmColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'SGUnderAlarm\' in table \'Banks\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableBanks.SGUnderAlarmColumn] = value;
                }
            }

            public int State {
                get {
                    try {
                        return ((int)(this[this.tableBanks.StateColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'State\' in table \'Banks\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableBanks.StateColumn] = value;
                }
            }

            public SitesRow SitesRow {
                get {
                    return ((SitesRow)(this.GetParentRow(this.Table.ParentRelations["SiteBanks"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["SiteBanks"]);
                }
            }

            public bool IsPlaceNull() {
                return this.IsNull(this.tableBanks.PlaceColumn);
            }

            public bool IsMakerNull() {
                return this.IsNull(this.tableBanks.MakerColumn);
            }

            public bool IsModelNull() {
                return this.IsNull(this.tableBanks.ModelColumn);
            }

            public bool IsQuantityNull() {
                return this.IsNull(this.tableBanks.QuantityColumn);
            }

            public bool IsMemosNull() {
                return this.IsNull(this.tableBanks.MemosColumn);
            }

            public bool IsCellNull() {
                return this.IsNull(this.tableBanks.CellColumn);
            }

            public bool IsImped_unitNull() {
                return this.IsNull(this.tableBanks.Imped_unitColumn);
            }

            public bool IsImped_alarm1Null() {
                return this.IsNull(this.tableBanks.Imped_alarm1Column);
            }

            public bool Isimped_alarm2Null() {
                return this.IsNull(this.tableBanks.imped_alarm2Column);
            }

            public bool Isbottom_volt_alarmNull() {
                return this.IsNull(this.tableBanks.bottom_volt_alarmColumn);
            }

            public bool Istop_volt_alarmNull() {
                return this.IsNull(this.tableBanks.top_volt_alarmColumn);
            }

            public bool Istemper_alarmNull() {
                return this.IsNull(this.tableBanks.temper_alarmColumn);
            }

            public bool IsImped_StandardNull() {
                return this.IsNull(this.tableBanks.Imped_StandardColumn);
            }

            public bool IsSGOverAlarmNull() {
                return this.IsNull(this.tableBanks.SGOverAlarmColumn);
            }

            public bool IsSGUnderAlarmNull() {
                return this.IsNull(this.tableBanks.SGUnderAlarmColumn);
            }

            public bool IsStateNull() {
                return this.IsNull(this.tableBanks.StateColumn);
            }

            public DatesRow[] GetDatesRows() {
                if ((this.Table.ChildRelations["BankDates"] == null)) {
                    return new DatesRow[0];
                }
                else {
                    return ((DatesRow[])(base.GetChildRows(this.Table.ChildRelations["BankDates"])));
                }
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class DatesRow : DataRow {

            private DatesDataTable tableDates;

            internal DatesRow(DataRowBuilder rb) :
                    base(rb) {
                this.tableDates = ((DatesDataTable)(this.Table));
            }

            public int DateID {
                get {
                    return ((int)(this[this.tableDates.DateIDColumn]));
                }
                set {
                    this[this.tableDates.DateIDColumn] = value;
                }
            }

            public DateTime MeasureDate {
                get {
                    try {
                        return ((DateTime)(this[this.tableDates.MeasureDateColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'MeasureDate\' in table \'Dates\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDates.MeasureDateColumn] = value;
                }
            }

            public int BankID {
                get {
                    try {
                        return ((int)(this[this.tableDates.BankIDColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'BankID\' in table \'Dates\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDates.BankIDColumn] = value;
                }
            }

            public string Tester {
                get {
                    try {
                        return ((string)(this[this.tableDates.TesterColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'Tester\' in table \'Dates\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDates.TesterColumn] = value;
                }
            }

            public BanksRow BanksRow {
                get {
                    return ((BanksRow)(this.GetParentRow(this.Table.ParentRelations["BankDates"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["BankDates"]);
                }
            }

            public bool IsMeasureDateNull() {
                return this.IsNull(this.tableDates.MeasureDateColumn);
            }

            public bool IsTesterNull() {
                return this.IsNull(this.tableDates.TesterColumn);
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class ConProjectsRow : DataRow {

            private ConProjectsDataTable tableConProjects;

            internal ConProjectsRow(DataRowBuilder rb) :
                    base(rb) {
                this.tableConProjects = ((ConProjectsDataTable)(this.Table));
            }

            public int ProjectID {
                get {
                    return ((int)(this[this.tableConProjects.ProjectIDColumn]));
                }
                set {
                    this[this.tableConProjects.ProjectIDColumn] = value;
                }
            }

            public string Name {
                get {
                    try {
                        return ((string)(this[this.tableConProjects.NameColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'Name\' in table \'ConProjects\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableConProjects.NameColumn] = value;
                }
            }

            public int ParentID {
                get {
                    try {
                        return ((int)(this[this.tableConProjects.ParentIDColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'ParentID\' in table \'ConProjects\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableConProjects.ParentIDColumn] = value;
                }
            }

            public bool IsParentIDNull() {
                return this.IsNull(this.tableConProjects.ParentIDColumn);
            }

            public ConProjectsRow[] GetConProjectsRows() {
                if ((this.Table.ChildRelations["ConProjectsConProjects"] == null)) {
                    return new ConProjectsRow[0];
                }
                else {
                    return ((ConProjectsRow[])(base.GetChildRows(this.Table.ChildRelations["ConProjectsConProjects"])));
                }
            }

            public ConSitesRow[] GetConSitesRows() {
                if ((this.Table.ChildRelations["ConProjSites"] == null)) {
                    return new ConSitesRow[0];
                }
                else {
                    return ((ConSitesRow[])(base.GetChildRows(this.Table.ChildRelations["ConProjSites"])));
                }
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class ConSitesRow : DataRow {

            private ConSitesDataTable tableConSites;

            internal ConSitesRow(DataRowBuilder rb) :
                    base(rb) {
                this.tableConSites = ((ConSitesDataTable)(this.Table));
            }

            public int SiteID {
                get {
                    return ((int)(this[this.tableConSites.SiteIDColumn]));
                }
                set {
                    this[this.tableConSites.SiteIDColumn] = value;
                }
            }

            public string Name {
                get {
                    try {
                        return ((string)(this[this.tableConSites.NameColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'Name\' in table \'ConSites\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableConSites.NameColumn] = value;
                }
            }

            public string Person {
                get {
                    try {
                        return ((string)(this[this.tableConSites.PersonColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'Person\' in table \'ConSites\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableConSites.PersonColumn] = value;
                }
            }

            public string Mobile {
                get {
                    try {
                        return ((string)(this[this.tableConSites.MobileColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'Mobile\' in table \'ConSites\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableConSites.MobileColumn] = value;
                }
            }

            public string Telephone {
                get {
                    try {
                        return ((string)(this[this.tableConSites.TelephoneColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'Telephone\' in table \'ConSites\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableConSites.TelephoneColumn] = value;
                }
            }

            public string Fax {
                get {
                    try {
                        return ((string)(this[this.tableConSites.FaxColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'Fax\' in table \'ConSites\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableConSites.FaxColumn] = value;
                }
            }

            public string Address {
                get {
                    try {
                        return ((string)(this[this.tableConSites.AddressColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'Address\' in table \'ConSites\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableConSites.AddressColumn] = value;
                }
            }

            public string Memos {
                get {
                    try {
                        return ((string)(this[this.tableConSites.MemosColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'Memos\' in table \'ConSites\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableConSites.MemosColumn] = value;
                }
            }

            public int ProjectID {
                get {
                    try {
                        return ((int)(this[this.tableConSites.ProjectIDColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'ProjectID\' in table \'ConSites\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableConSites.ProjectIDColumn] = value;
                }
            }

            public bool IsPersonNull() {
                return this.IsNull(this.tableConSites.PersonColumn);
            }

            public bool IsMobileNull() {
                return this.IsNull(this.tableConSites.MobileColumn);
            }

            public bool IsTelephoneNull() {
                return this.IsNull(this.tableConSites.TelephoneColumn);
            }

            public bool IsFaxNull() {
                return this.IsNull(this.tableConSites.FaxColumn);
            }

            public bool IsAddressNull() {
                return this.IsNull(this.tableConSites.AddressColumn);
            }

            public bool IsMemosNull() {
                return this.IsNull(this.tableConSites.MemosColumn);
            }

            public ConBanksRow[] GetConBanksRows() {
                if ((this.Table.ChildRelations["ConSiteBanks"] == null)) {
                    return new ConBanksRow[0];
                }
                else {
                    return ((ConBanksRow[])(base.GetChildRows(this.Table.ChildRelations["ConSiteBanks"])));
                }
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class ConBanksRow : DataRow {

            private ConBanksDataTable tableConBanks;

            internal ConBanksRow(DataRowBuilder rb) :
                    base(rb) {
                this.tableConBanks = ((ConBanksDataTable)(this.Table));
            }

            public int BankID {
                get {
                    return ((int)(this[this.tableConBanks.BankIDColumn]));
                }
                set {
                    this[this.tableConBanks.BankIDColumn] = value;
                }
            }

            public string Name {
                get {
                    try {
                        return ((string)(this[this.tableConBanks.NameColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'Name\' in table \'ConBanks\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableConBanks.NameColumn] = value;
                }
            }

            public string Place {
                get {
                    try {
                        return ((string)(this[this.tableConBanks.PlaceColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'Place\' in table \'ConBanks\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableConBanks.PlaceColumn] = value;
                }
            }

            public string Maker {
                get {
                    try {
                        return ((string)(this[this.tableConBanks.MakerColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'Maker\' in table \'ConBanks\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableConBanks.MakerColumn] = value;
                }
            }

            public string Model {
                get {
                    try {
                        return ((string)(this[this.tableConBanks.ModelColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'Model\' in table \'ConBanks\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableConBanks.ModelColumn] = value;
                }
            }

            public string Quantity {
                get {
                    try {
                        return ((string)(this[this.tableConBanks.QuantityColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'Quantity\' in table \'ConBanks\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableConBanks.QuantityColumn] = value;
                }
            }

            public string Memos {
                get {
                    try {
                        return ((string)(this[this.tableConBanks.MemosColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'Memos\' in table \'ConBanks\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableConBanks.MemosColumn] = value;
                }
            }

            public int Cell {
                get {
                    try {
                        return ((int)(this[this.tableConBanks.CellColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'Cell\' in table \'ConBanks\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableConBanks.CellColumn] = value;
                }
            }

            public double Imped_unit {
                get {
                    try {
                        return ((double)(this[this.tableConBanks.Imped_unitColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'Imped_unit\' in table \'ConBanks\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableConBanks.Imped_unitColumn] = value;
                }
            }

            public double Imped_alarm1 {
                get {
                    try {
                        return ((double)(this[this.tableConBanks.Imped_alarm1Column]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'Imped_alarm1\' in table \'ConBanks\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableConBanks.Imped_alarm1Column] = value;
                }
            }

            public double Imped_alarm2 {
                get {
                    try {
                        return ((double)(this[this.tableConBanks.Imped_alarm2Column]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'Imped_alarm2\' in table \'ConBanks\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableConBanks.Imped_alarm2Column] = value;
                }
            }

            public double bottom_volt_alarm {
                get {
                    try {
                        return ((double)(this[this.tableConBanks.bottom_volt_alarmColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'bottom_volt_alarm\' in table \'ConBanks\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableConBanks.bottom_volt_alarmColumn] = value;
                }
            }

            public double top_volt_alarm {
                get {
                    try {
                        return ((double)(this[this.tableConBanks.top_volt_alarmColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'top_volt_alarm\' in table \'ConBanks\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableConBanks.top_volt_alarmColumn] = value;
                }
            }

            public double temper_alarm {
                get {
                    try {
                        return ((double)(this[this.tableConBanks.temper_alarmColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'temper_alarm\' in table \'ConBanks\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableConBanks.temper_alarmColumn] = value;
                }
            }

            public double Imped_Standard {
                get {
                    try {
                        return ((double)(this[this.tableConBanks.Imped_StandardColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'Imped_Standard\' in table \'ConBanks\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableConBanks.Imped_StandardColumn] = value;
                }
            }

            public int SiteID {
                get {
                    try {
                        return ((int)(this[this.tableConBanks.SiteIDColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'SiteID\' in table \'ConBanks\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableConBanks.SiteIDColumn] = value;
                }
            }

            public ConSitesRow ConSitesRow {
                get {
                    return ((ConSitesRow)(this.GetParentRow(this.Table.ParentRelations["ConSiteBanks"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["ConSiteBanks"]);
                }
            }

            public bool IsPlaceNull() {
                return this.IsNull(this.tableConBanks.PlaceColumn);
            }

            public bool IsMakerNull() {
                return this.IsNull(this.tableConBanks.MakerColumn);
            }

            public bool IsModelNull() {
                return this.IsNull(this.tableConBanks.ModelColumn);
            }

            public bool IsQuantityNull() {
                return this.IsNull(this.tableConBanks.QuantityColumn);
            }

            public bool IsMemosNull() {
                return this.IsNull(this.tableConBanks.MemosColumn);
            }

            public bool IsCellNull() {
                return this.IsNull(this.tableConBanks.CellColumn);
            }

            public bool IsImped_unitNull() {
                return this.IsNull(this.tableConBanks.Imped_unitColumn);
            }

            public bool IsImped_alarm1Null() {
                return this.IsNull(this.tableConBanks.Imped_alarm1Column);
            }

            public bool IsImped_alarm2Null() {
                return this.IsNull(this.tableConBanks.Imped_alarm2Column);
            }

            public bool Isbottom_volt_alarmNull() {
                return this.IsNull(this.tableConBanks.bottom_volt_alarmColumn);
            }

            public bool Istop_volt_alarmNull() {
                return this.IsNull(this.tableConBanks.top_volt_alarmColumn);
            }

            public bool Istemper_alarmNull() {
                return this.IsNull(this.tableConBanks.temper_alarmColumn);
            }

            public bool IsImped_StandardNull() {
                return this.IsNull(this.tableConBanks.Imped_StandardColumn);
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class ConDatesRow : DataRow {

            private ConDatesDataTable tableConDates;

            internal ConDatesRow(DataRowBuilder rb) :
                    base(rb) {
                this.tableConDates = ((ConDatesDataTable)(this.Table));
            }

            public int DateID {
                get {
                    return ((int)(this[this.tableConDates.DateIDColumn]));
                }
                set {
                    this[this.tableConDates.DateIDColumn] = value;
                }
            }

            public DateTime MeasureDate {
                get {
                    try {
                        return ((DateTime)(this[this.tableConDates.MeasureDateColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'MeasureDate\' in table \'ConDates\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableConDates.MeasureDateColumn] = value;
                }
            }

            public int BankID {
                get {
                    try {
                        return ((int)(this[this.tableConDates.BankIDColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'BankID\' in table \'ConDates\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableConDates.BankIDColumn] = value;
                }
            }

            public string Tester {
                get {
                    try {
                        return ((string)(this[this.tableConDates.TesterColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'Tester\' in table \'ConDates\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableConDates.TesterColumn] = value;
                }
            }

            public bool IsMeasureDateNull() {
                return this.IsNull(this.tableConDates.MeasureDateColumn);
            }

            public bool IsTesterNull() {
                return this.IsNull(this.tableConDates.TesterColumn);
            }
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        public class ConSitesRowChangeEvent : EventArgs {
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        public class DatesRowChangeEvent : EventArgs {
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        public class ExmonsInfomationRowChangeEvent : EventArgs {
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        public class ProjectsRowChangeEvent : EventArgs {
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        public class SitesRowChangeEvent : EventArgs {
        }
    }
}

namespace NorbeMex._2008.core.dataBase.RepositoryDataSetTableAdapters {

    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [DesignerCategoryAttribute("code")]
    [ToolboxItem(true)]
    public partial class ExmonsInfomationTableAdapter : Component {

        private OleDbDataAdapter _adapter;

        private OleDbConnection _connection;

        private OleDbCommand[] _commandCollection;

        private bool _clearBeforeFill;

        public ExmonsInfomationTableAdapter() {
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

        private void InitAdapter() {
            this._adapter = new OleDbDataAdapter();
            this._adapter.InsertCommand = new OleDbCommand();
            this._adapter.InsertCommand.Connection = this.Connection;
            this._adapter.InsertCommand.CommandText = "INSERT INTO [ExmonsInfomation] ([Version]) VALUES (?)";
            this._adapter.InsertCommand.CommandType = CommandType.Text;
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("Version", OleDbType.Double, 0, "Version"));
        }

        private void InitCommandCollection() {
            this._commandCollection = new OleDbCommand[1];
            this._commandCollection[0] = new OleDbCommand();
            this._commandCollection[0].Connection = this.Connection;
            this._commandCollection[0].CommandText = "SELECT Version FROM ExmonsInfomation";
            this._commandCollection[0].CommandType = CommandType.Text;
        }

        public virtual int Fill(RepositoryDataSet.ExmonsInfomationDataTable dataTable) {
            this.Adapter.SelectCommand = this.CommandCollection[0];
            if ((this.ClearBeforeFill == true)) {
                dataTable.Clear();
            }
            int returnValue = this.Adapter.Fill(dataTable);
            return returnValue;
        }

        public virtual int Update(RepositoryDataSet.ExmonsInfomationDataTable dataTable) {
            return this.Adapter.Update(dataTable);
        }
    }

    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    [DesignerCategoryAttribute("code")]
    [ToolboxItem(true)]
    public partial class ProjectsTableAdapter : Component {

        private OleDbDataAdapter _adapter;

        private OleDbConnection _connection;

        private OleDbCommand[] _commandCollection;

        private bool _clearBeforeFill;

        public ProjectsTableAdapter() {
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

        private void InitAdapter() {
            this._adapter = new OleDbDataAdapter();
            this._adapter.InsertCommand = new OleDbCommand();
            this._adapter.InsertCommand.Connection = this.Connection;
            this._adapter.InsertCommand.CommandText = "INSERT INTO [Projects] ([Name], [ParentID], [State]) VALUES (?, ?, ?)";
            this._adapter.InsertCommand.CommandType = CommandType.Text;
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("Name", OleDbType.WChar, 0, "Name"));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("ParentID", OleDbType.Integer, 0, "ParentID"));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("State", OleDbType.Integer, 0, "State"));
        }

        private void InitCommandCollection() {
            this._commandCollection = new OleDbCommand[4];
            this._commandCollection[0] = new OleDbCommand();
            this._commandCollection[0].Connection = this.Connection;
            this._commandCollection[0].CommandText = "SELECT ProjectID, Name, ParentID, IIF(State IS NULL, -1, State) AS State FROM Projects";
            this._commandCollection[0].CommandType = CommandType.Text;
            this._commandCollection[1] = new OleDbCommand();
            this._commandCollection[1].Connection = this.Connection;
            this._commandCollection[1].CommandText = "SELECT ProjectID, Name, 0 AS ParentID, IIF(State IS NULL, -1, State) AS State FROM Projects";
            this._commandCollection[1].CommandType = CommandType.Text;
            this._commandCollection[2] = new OleDbCommand();
            this._commandCollection[2].Connection = this.Connection;
            this._commandCollection[2].CommandText = "UPDATE [Projects] SET [Name] = ?, [ParentID] = ?, [State] = ? WHERE ([ProjectID] = ?)";
            this._commandCollection[2].CommandType = CommandType.Text;
            this._commandCollection[2].Parameters.Add(new OleDbParameter("Name", OleDbType.WChar, 0, "Name"));
            this._commandCollection[2].Parameters.Add(new OleDbParameter("ParentID", OleDbType.Integer, 0, "ParentID"));
            this._commandCollection[2].Parameters.Add(new OleDbParameter("State", OleDbType.Integer, 0, "State"));
            this._commandCollection[2].Parameters.Add(new OleDbParameter("Original_ProjectID", OleDbType.Integer, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "ProjectID", DataRowVersion.Original, false, null));
            this._commandCollection[3] = new OleDbCommand();
            this._commandCollection[3].Connection = this.Connection;
            this._commandCollection[3].CommandText = "UPDATE [Projects] SET [State] = ? WHERE ([ProjectID] = ?)";
            this._commandCollection[3].CommandType = CommandType.Text;
            this._commandCollection[3].Parameters.Add(new OleDbParameter("State", OleDbType.Integer, 0, "State"));
            this._commandCollection[3].Parameters.Add(new OleDbParameter("Original_ProjectID", OleDbType.Integer, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "ProjectID", DataRowVersion.Original, false, null));
        }

        public virtual int FillBySafety(RepositoryDataSet.ProjectsDataTable dataTable) {
            this.Adapter.SelectCommand = this.CommandCollection[0];
            if ((this.ClearBeforeFill == true)) {
                dataTable.Clear();
            }
            int returnValue = this.Adapter.Fill(dataTable);
            return returnValue;
        }

        public virtual int FillByWithoutParent(RepositoryDataSet.ProjectsDataTable dataTable) {
            this.Adapter.SelectCommand = this.CommandCollection[1];
            if ((this.ClearBeforeFill == true)) {
                dataTable.Clear();
            }
            int returnValue = this.Adapter.Fill(dataTable);
            return returnValue;
        }

        public virtual int Insert(string Name, int? ParentID, int? State) {
            OleDbCommand command = this.Adapter.InsertCommand;
            if ((Name == null)) {
                command.Parameters[0].Value = DBNull.Value;
            }
            else {
                command.Parameters[0].Value = ((string)(Name));
            }
            if ((ParentID.HasValue == true)) {
                command.Parameters[1].Value = ((int)(ParentID.Value));
            }
            else {
                command.Parameters[1].Value = DBNull.Value;
            }
            if ((State.HasValue == true)) {
                command.Parameters[2].Value = ((int)(State.Value));
            }
            else {
                command.Parameters[2].Value = DBNull.Value;
            }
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

        public virtual int UpdateQuery(string Name, int? ParentID, int? State, int Original_ProjectID) {
            OleDbCommand command = this.CommandCollection[2];
            if ((Name == null)) {
                command.Parameters[0].Value = DBNull.Value;
            }
            else {
                command.Parameters[0].Value = ((string)(Name));
            }
            if ((ParentID.HasValue == true)) {
                command.Parameters[1].Value = ((int)(ParentID.Value));
            }
            else {
                command.Parameters[1].Value = DBNull.Value;
            }
            if ((State.HasValue == true)) {
                command.Parameters[2].Value = ((int)(State.Value));
            }
            else {
                command.Parameters[2].Value = DBNull.Value;
            }
            command.Parameters[3].Value = ((int)(Original_ProjectID));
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

        public virtual int UpdateProjectStateQuery(int? State, int Original_ProjectID) {
            OleDbCommand command = this.CommandCollection[3];
            if ((State.HasValue == true)) {
                command.Parameters[0].Value = ((int)(State.Value));
            }
            else {
                command.Parameters[0].Value = DBNull.Value;
            }
            command.Parameters[1].Value = ((int)(Original_ProjectID));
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
    public partial class SitesTableAdapter : Component {

        private OleDbDataAdapter _adapter;

        private OleDbConnection _connection;

        private OleDbCommand[] _commandCollection;

        private bool _clearBeforeFill;

        public SitesTableAdapter() {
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

        private void InitAdapter() {
            this._adapter = new OleDbDataAdapter();
            this._adapter.InsertCommand = new OleDbCommand();
            this._adapter.InsertCommand.Connection = this.Connection;
            this._adapter.InsertCommand.CommandText = "INSERT INTO [Sites] ([Name], [Person], [Mobile], [Telephone], [Fax], [Address], [Memos], [ProjectID], [State]) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?)";
            this._adapter.InsertCommand.CommandType = CommandType.Text;
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("Name", OleDbType.WChar, 0, "Name"));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("Person", OleDbType.WChar, 0, "Person"));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("Mobile", OleDbType.WChar, 0, "Mobile"));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("Telephone", OleDbType.WChar, 0, "Telephone"));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("Fax", OleDbType.WChar, 0, "Fax"));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("Address", OleDbType.WChar, 0, "Address"));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("Memos", OleDbType.WChar, 0, "Memos"));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("ProjectID", OleDbType.Integer, 0, "ProjectID"));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("State", OleDbType.Integer, 0, "State"));
        }

        private void InitCommandCollection() {
            this._commandCollection = new OleDbCommand[4];
            this._commandCollection[0] = new OleDbCommand();
            this._commandCollection[0].Connection = this.Connection;
            this._commandCollection[0].CommandText = "SELECT SiteID, Name, Person, Mobile, Telephone, Fax, Address, Memos, ProjectID, IIF(State IS NULL, -1, State) AS State FROM Sites";
            this._commandCollection[0].CommandType = CommandType.Text;
            this._commandCollection[1] = new OleDbCommand();
            this._commandCollection[1].Connection = this.Connection;
            this._commandCollection[1].CommandText = "SELECT SiteID, Name, Person, Mobile, Telephone, Fax, Address, Memos, ProjectID, IIF(State IS NULL, -1, State) AS State FROM Sites WHERE (SiteID = ?)";
            this._commandCollection[1].CommandType = CommandType.Text;
            this._commandCollection[1].Parameters.Add(new OleDbParameter("SiteID", OleDbType.Integer, 0, "SiteID"));
            this._commandCollection[2] = new OleDbCommand();
            this._commandCollection[2].Connection = this.Connection;
            this._commandCollection[2].CommandText = "UPDATE [Sites] SET [Name] = ?, [Person] = ?, [Mobile] = ?, [Telephone] = ?, [Fax] = ?, [Address] = ?, [Memos] = ?, [ProjectID] = ?, [State] = ? WHERE ([SiteID] = ?)";
            this._commandCollection[2].CommandType = CommandType.Text;
            this._commandCollection[2].Parameters.Add(new OleDbParameter("Name", OleDbType.WChar, 0, "Name"));
            this._commandCollection[2].Parameters.Add(new OleDbParameter("Person", OleDbType.WChar, 0, "Person"));
            this._commandCollection[2].Parameters.Add(new OleDbParameter("Mobile", OleDbType.WChar, 0, "Mobile"));
            this._commandCollection[2].Parameters.Add(new OleDbParameter("Telephone", OleDbType.WChar, 0, "Telephone"));
            this._commandCollection[2].Parameters.Add(new OleDbParameter("Fax", OleDbType.WChar, 0, "Fax"));
            this._commandCollection[2].Parameters.Add(new OleDbParameter("Address", OleDbType.WChar, 0, "Address"));
            this._commandCollection[2].Parameters.Add(new OleDbParameter("Memos", OleDbType.WChar, 0, "Memos"));
            this._commandCollection[2].Parameters.Add(new OleDbParameter("ProjectID", OleDbType.Integer, 0, "ProjectID"));
            this._commandCollection[2].Parameters.Add(new OleDbParameter("State", OleDbType.Integer, 0, "State"));
            this._commandCollection[2].Parameters.Add(new OleDbParameter("Original_SiteID", OleDbType.Integer, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "SiteID", DataRowVersion.Original, false, null));
            this._commandCollection[3] = new OleDbCommand();
            this._commandCollection[3].Connection = this.Connection;
            this._commandCollection[3].CommandText = "UPDATE [Sites] SET [State] = ? WHERE ([SiteID] = ?)";
            this._commandCollection[3].CommandType = CommandType.Text;
            this._commandCollection[3].Parameters.Add(new OleDbParameter("State", OleDbType.Integer, 0, "State"));
            this._commandCollection[3].Parameters.Add(new OleDbParameter("Original_SiteID", OleDbType.Integer, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "SiteID", DataRowVersion.Original, false, null));
        }

        public virtual int FillBySafety(RepositoryDataSet.SitesDataTable dataTable) {
            this.Adapter.SelectCommand = this.CommandCollection[0];
            if ((this.ClearBeforeFill == true)) {
                dataTable.Clear();
            }
            int returnValue = this.Adapter.Fill(dataTable);
            return returnValue;
        }

        public virtual int FillBySiteID(RepositoryDataSet.SitesDataTable dataTable, int SiteID) {
            this.Adapter.SelectCommand = this.CommandCollection[1];
            this.Adapter.SelectCommand.Parameters[0].Value = ((int)(SiteID));
            if ((this.ClearBeforeFill == true)) {
                dataTable.Clear();
            }
            int returnValue = this.Adapter.Fill(dataTable);
            return returnValue;
        }

        public virtual int Insert(string Name, string Person, string Mobile, string Telephone, string Fax, string Address, string Memos, int? ProjectID, int? State) {
            OleDbCommand command = this.Adapter.InsertCommand;
            if ((Name == null)) {
                command.Parameters[0].Value = DBNull.Value;
            }
            else {
                command.Parameters[0].Value = ((string)(Name));
            }
            if ((Person == null)) {
                command.Parameters[1].Value = DBNull.Value;
            }
            else {
                command.Parameters[1].Value = ((string)(Person));
            }
            if ((Mobile == null)) {
                command.Parameters[2].Value = DBNull.Value;
            }
            else {
                command.Parameters[2].Value = ((string)(Mobile));
            }
            if ((Telephone == null)) {
                command.Parameters[3].Value = DBNull.Value;
            }
            else {
                command.Parameters[3].Value = ((string)(Telephone));
            }
            if ((Fax == null)) {
                command.Parameters[4].Value = DBNull.Value;
            }
            else {
                command.Parameters[4].Value = ((string)(Fax));
            }
            if ((Address == null)) {
                command.Parameters[5].Value = DBNull.Value;
            }
            else {
                command.Parameters[5].Value = ((string)(Address));
            }
            if ((Memos == null)) {
                command.Parameters[6].Value = DBNull.Value;
            }
            else {
                command.Parameters[6].Value = ((string)(Memos));
            }
            if ((ProjectID.HasValue == true)) {
                command.Parameters[7].Value = ((int)(ProjectID.Value));
            }
            else {
                command.Parameters[7].Value = DBNull.Value;
            }
            if ((State.HasValue == true)) {
                command.Parameters[8].Value = ((int)(State.Value));
            }
            else {
                command.Parameters[8].Value = DBNull.Value;
            }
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

        public virtual int UpdateQuery(string Name, string Person, string Mobile, string Telephone, string Fax, string Address, string Memos, int? ProjectID, int? State, int Original_SiteID) {
            OleDbCommand command = this.CommandCollection[2];
            if ((Name == null)) {
                command.Parameters[0].Value = DBNull.Value;
            }
            else {
                command.Parameters[0].Value = ((string)(Name));
            }
            if ((Person == null)) {
                command.Parameters[1].Value = DBNull.Value;
            }
            else {
                command.Parameters[1].Value = ((string)(Person));
            }
            if ((Mobile == null)) {
                command.Parameters[2].Value = DBNull.Value;
            }
            else {
                command.Parameters[2].Value = ((string)(Mobile));
            }
            if ((Telephone == null)) {
                command.Parameters[3].Value = DBNull.Value;
            }
            else {
                command.Parameters[3].Value = ((string)(Telephone));
            }
            if ((Fax == null)) {
                command.Parameters[4].Value = DBNull.Value;
            }
            else {
                command.Parameters[4].Value = ((string)(Fax));
            }
            if ((Address == null)) {
                command.Parameters[5].Value = DBNull.Value;
            }
            else {
                command.Parameters[5].Value = ((string)(Address));
            }
            if ((Memos == null)) {
                command.Parameters[6].Value = DBNull.Value;
            }
            else {
                command.Parameters[6].Value = ((string)(Memos));
            }
            if ((ProjectID.HasValue == true)) {
                command.Parameters[7].Value = ((int)(ProjectID.Value));
            }
            else {
                command.Parameters[7].Value = DBNull.Value;
            }
            if ((State.HasValue == true)) {
                command.Parameters[8].Value = ((int)(State.Value));
            }
            else {
                command.Parameters[8].Value = DBNull.Value;
            }
            command.Parameters[9].Value = ((int)(Original_SiteID));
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

        public virtual int UpdateSiteStateQuery(int? State, int Original_SiteID) {
            OleDbCommand command = this.CommandCollection[3];
            if ((State.HasValue == true)) {
                command.Parameters[0].Value = ((int)(State.Value));
            }
            else {
                command.Parameters[0].Value = DBNull.Value;
            }
            command.Parameters[1].Value = ((int)(Original_SiteID));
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
    public partial class BanksTableAdapter : Component {

        private OleDbDataAdapter _adapter;

        private OleDbConnection _connection;

        private OleDbCommand[] _commandCollection;

        private bool _clearBeforeFill;

        public BanksTableAdapter() {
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

        private void InitAdapter() {
            this._adapter = new OleDbDataAdapter();
            this._adapter.InsertCommand = new OleDbCommand();
            this._adapter.InsertCommand.Connection = this.Connection;
            this._adapter.InsertCommand.CommandText = "INSERT INTO [Banks] ([Name], [Place], [Maker], [Model], [Quantity], [Memos], [Cell], [Imped_unit], [Imped_alarm1], [imped_alarm2], [bottom_volt_alarm], [top_volt_alarm], [temper_alarm], [Imped_Standard], [SiteID], [SGOverAlarm], [SGUnderAlarm], [State]) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";
            this._adapter.InsertCommand.CommandType = CommandType.Text;
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("Name", OleDbType.WChar, 0, "Name"));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("Place", OleDbType.WChar, 0, "Place"));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("Maker", OleDbType.WChar, 0, "Maker"));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("Model", OleDbType.WChar, 0, "Model"));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("Quantity", OleDbType.WChar, 0, "Quantity"));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("Memos", OleDbType.WChar, 0, "Memos"));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("Cell", OleDbType.Integer, 0, "Cell"));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("Imped_unit", OleDbType.Double, 0, "Imped_unit"));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("Imped_alarm1", OleDbType.Double, 0, "Imped_alarm1"));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("imped_alarm2", OleDbType.Double, 0, "imped_alarm2"));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("bottom_volt_alarm", OleDbType.Double, 0, "bottom_volt_alarm"));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("top_volt_alarm", OleDbType.Double, 0, "top_volt_alarm"));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("temper_alarm", OleDbType.Double, 0, "temper_alarm"));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("Imped_Standard", OleDbType.Double, 0, "Imped_Standard"));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("SiteID", OleDbType.Integer, 0, "SiteID"));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("SGOverAlarm", OleDbType.Double, 0, "SGOverAlarm"));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("SGUnderAlarm", OleDbType.Double, 0, "SGUnderAlarm"));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("State", OleDbType.Integer, 0, "State"));
        }

        private void InitCommandCollection() {
            this._commandCollection = new OleDbCommand[4];
            this._commandCollection[0] = new OleDbCommand();
            this._commandCollection[0].Connection = this.Connection;
            this._commandCollection[0].CommandText = "SELECT BankID, Name, Place, Maker, Model, Quantity, Memos, Cell, Imped_unit, Imped_alarm1, imped_alarm2, bottom_volt_alarm, top_volt_alarm, temper_alarm, Imped_Standard, SiteID, SGOverAlarm, SGUnderAlarm, IIF(State IS NULL, -1, State) AS State FROM Banks";
            this._commandCollection[0].CommandType = CommandType.Text;
            this._commandCollection[1] = new OleDbCommand();
            this._commandCollection[1].Connection = this.Connection;
            this._commandCollection[1].CommandText = "SELECT BankID, Name, Place, Maker, Model, Quantity, Memos, Cell, Imped_unit, Imped_alarm1, imped_alarm2, bottom_volt_alarm, top_volt_alarm, temper_alarm, Imped_Standard, SiteID, SGOverAlarm, SGUnderAlarm, IIF(State IS NULL, -1, State) AS State FROM Banks WHERE (BankID = ?)";
            this._commandCollection[1].CommandType = CommandType.Text;
            this._commandCollection[1].Parameters.Add(new OleDbParameter("BankID", OleDbType.Integer, 0, "BankID"));
            this._commandCollection[2] = new OleDbCommand();
            this._commandCollection[2].Connection = this.Connection;
            this._commandCollection[2].CommandText = "UPDATE [Banks] SET [Name] = ?, [Place] = ?, [Maker] = ?, [Model] = ?, [Quantity] = ?, [Memos] = ?, [Cell] = ?, [Imped_unit] = ?, [Imped_alarm1] = ?, [imped_alarm2] = ?, [bottom_volt_alarm] = ?, [top_volt_alarm] = ?, [temper_alarm] = ?, [Imped_Standard] = ?, [SiteID] = ?, [SGOverAlarm] = ?, [SGUnderAlarm] = ?, [State] = ? WHERE ([BankID] = ?)";
            this._commandCollection[2].CommandType = CommandType.Text;
            this._commandCollection[2].Parameters.Add(new OleDbParameter("Name", OleDbType.WChar, 0, "Name"));
            this._commandCollection[2].Parameters.Add(new OleDbParameter("Place", OleDbType.WChar, 0, "Place"));
            this._commandCollection[2].Parameters.Add(new OleDbParameter("Maker", OleDbType.WChar, 0, "Maker"));
            this._commandCollection[2].Parameters.Add(new OleDbParameter("Model", OleDbType.WChar, 0, "Model"));
            this._commandCollection[2].Parameters.Add(new OleDbParameter("Quantity", OleDbType.WChar, 0, "Quantity"));
            this._commandCollection[2].Parameters.Add(new OleDbParameter("Memos", OleDbType.WChar, 0, "Memos"));
            this._commandCollection[2].Parameters.Add(new OleDbParameter("Cell", OleDbType.Integer, 0, "Cell"));
            this._commandCollection[2].Parameters.Add(new OleDbParameter("Imped_unit", OleDbType.Double, 0, "Imped_unit"));
            this._commandCollection[2].Parameters.Add(new OleDbParameter("Imped_alarm1", OleDbType.Double, 0, "Imped_alarm1"));
            this._commandCollection[2].Parameters.Add(new OleDbParameter("imped_alarm2", OleDbType.Double, 0, "imped_alarm2"));
            this._commandCollection[2].Parameters.Add(new OleDbParameter("bottom_volt_alarm", OleDbType.Double, 0, "bottom_volt_alarm"));
            this._commandCollection[2].Parameters.Add(new OleDbParameter("top_volt_alarm", OleDbType.Double, 0, "top_volt_alarm"));
            this._commandCollection[2].Parameters.Add(new OleDbParameter("temper_alarm", OleDbType.Double, 0, "temper_alarm"));
            this._commandCollection[2].Parameters.Add(new OleDbParameter("Imped_Standard", OleDbType.Double, 0, "Imped_Standard"));
            this._commandCollection[2].Parameters.Add(new OleDbParameter("SiteID", OleDbType.Integer, 0, "SiteID"));
            this._commandCollection[2].Parameters.Add(new OleDbParameter("SGOverAlarm", OleDbType.Double, 0, "SGOverAlarm"));
            this._commandCollection[2].Parameters.Add(new OleDbParameter("SGUnderAlarm", OleDbType.Double, 0, "SGUnderAlarm"));
            this._commandCollection[2].Parameters.Add(new OleDbParameter("State", OleDbType.Integer, 0, "State"));
            this._commandCollection[2].Parameters.Add(new OleDbParameter("Original_BankID", OleDbType.Integer, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "BankID", DataRowVersion.Original, false, null));
            this._commandCollection[3] = new OleDbCommand();
            this._commandCollection[3].Connection = this.Connection;
            this._commandCollection[3].CommandText = "UPDATE [Banks] SET [State] = ? WHERE ([BankID] = ?)";
            this._commandCollection[3].CommandType = CommandType.Text;
            this._commandCollection[3].Parameters.Add(new OleDbParameter("State", OleDbType.Integer, 0, "State"));
            this._commandCollection[3].Parameters.Add(new OleDbParameter("Original_BankID", OleDbType.Integer, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "BankID", DataRowVersion.Original, false, null));
        }

        public virtual int FillBySafety(RepositoryDataSet.BanksDataTable dataTable) {
            this.Adapter.SelectCommand = this.CommandCollection[0];
            if ((this.ClearBeforeFill == true)) {
                dataTable.Clear();
            }
            int returnValue = this.Adapter.Fill(dataTable);
            return returnValue;
        }

        public virtual int FillByBankID(RepositoryDataSet.BanksDataTable dataTable, int BankID) {
            this.Adapter.SelectCommand = this.CommandCollection[1];
            this.Adapter.SelectCommand.Parameters[0].Value = ((int)(BankID));
            if ((this.ClearBeforeFill == true)) {
                dataTable.Clear();
            }
            int returnValue = this.Adapter.Fill(dataTable);
            return returnValue;
        }

        public virtual int Insert(string Name, string Place, string Maker, string Model, string Quantity, string Memos, int? Cell, double? Imped_unit, double? Imped_alarm1, double? imped_alarm2, double? bottom_volt_alarm, double? top_volt_alarm, double? temper_alarm, double? Imped_Standard, int? SiteID, double? SGOverAlarm, double? SGUnderAlarm, int? State) {
            OleDbCommand command = this.Adapter.InsertCommand;
            if ((Name == null)) {
                command.Parameters[0].Value = DBNull.Value;
            }
            else {
                command.Parameters[0].Value = ((string)(Name));
            }
            if ((Place == null)) {
                command.Parameters[1].Value = DBNull.Value;
            }
            else {
                command.Parameters[1].Value = ((string)(Place));
            }
            if ((Maker == null)) {
                command.Parameters[2].Value = DBNull.Value;
            }
            else {
                command.Parameters[2].Value = ((string)(Maker));
            }
            if ((Model == null)) {
                command.Parameters[3].Value = DBNull.Value;
            }
            else {
                command.Parameters[3].Value = ((string)(Model));
            }
            if ((Quantity == null)) {
                command.Parameters[4].Value = DBNull.Value;
            }
            else {
                command.Parameters[4].Value = ((string)(Quantity));
            }
            if ((Memos == null)) {
                command.Parameters[5].Value = DBNull.Value;
            }
            else {
                command.Parameters[5].Value = ((string)(Memos));
            }
            if ((Cell.HasValue == true)) {
                command.Parameters[6].Value = ((int)(Cell.Value));
            }
            else {
                command.Parameters[6].Value = DBNull.Value;
            }
            if ((Imped_unit.HasValue == true)) {
                command.Parameters[7].Value = ((double)(Imped_unit.Value));
            }
            else {
                command.Parameters[7].Value = DBNull.Value;
            }
            if ((Imped_alarm1.HasValue == true)) {
                command.Parameters[8].Value = ((double)(Imped_alarm1.Value));
            }
            else {
                command.Parameters[8].Value = DBNull.Value;
            }
            if ((imped_alarm2.HasValue == true)) {
                command.Parameters[9].Value = ((double)(imped_alarm2.Value));
            }
            else {
                command.Parameters[9].Value = DBNull.Value;
            }
            if ((bottom_volt_alarm.HasValue == true)) {
                command.Parameters[10].Value = ((double)(bottom_volt_alarm.Value));
            }
            else {
                command.Parameters[10].Value = DBNull.Value;
            }
            if ((top_volt_alarm.HasValue == true)) {
                command.Parameters[11].Value = ((double)(top_volt_alarm.Value));
            }
            else {
                command.Parameters[11].Value = DBNull.Value;
            }
            if ((temper_alarm.HasValue == true)) {
                command.Parameters[12].Value = ((double)(temper_alarm.Value));
            }
            else {
                command.Parameters[12].Value = DBNull.Value;
            }
            if ((Imped_Standard.HasValue == true)) {
                command.Parameters[13].Value = ((double)(Imped_Standard.Value));
            }
            else {
                command.Parameters[13].Value = DBNull.Value;
            }
            if ((SiteID.HasValue == true)) {
                command.Parameters[14].Value = ((int)(SiteID.Value));
            }
            else {
                command.Parameters[14].Value = DBNull.Value;
            }
            if ((SGOverAlarm.HasValue == true)) {
                command.Parameters[15].Value = ((double)(SGOverAlarm.Value));
            }
            else {
                command.Parameters[15].Value = DBNull.Value;
            }
            if ((SGUnderAlarm.HasValue == true)) {
                command.Parameters[16].Value = ((double)(SGUnderAlarm.Value));
            }
            else {
                command.Parameters[16].Value = DBNull.Value;
            }
            if ((State.HasValue == true)) {
                command.Parameters[17].Value = ((int)(State.Value));
            }
            else {
                command.Parameters[17].Value = DBNull.Value;
            }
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

        public virtual int UpdateQuery(string Name, string Place, string Maker, string Model, string Quantity, string Memos, int? Cell, double? Imped_unit, double? Imped_alarm1, double? imped_alarm2, double? bottom_volt_alarm, double? top_volt_alarm, double? temper_alarm, double? Imped_Standard, int? SiteID, double? SGOverAlarm, double? SGUnderAlarm, int? State, int Original_BankID) {
            OleDbCommand command = this.CommandCollection[2];
            if ((Name == null)) {
                command.Parameters[0].Value = DBNull.Value;
            }
            else {
                command.Parameters[0].Value = ((string)(Name));
            }
            if ((Place == null)) {
                command.Parameters[1].Value = DBNull.Value;
            }
            else {
                command.Parameters[1].Value = ((string)(Place));
            }
            if ((Maker == null)) {
                command.Parameters[2].Value = DBNull.Value;
            }
            else {
                command.Parameters[2].Value = ((string)(Maker));
            }
            if ((Model == null)) {
                command.Parameters[3].Value = DBNull.Value;
            }
            else {
                command.Parameters[3].Value = ((string)(Model));
            }
            if ((Quantity == null)) {
                command.Parameters[4].Value = DBNull.Value;
            }
            else {
                command.Parameters[4].Value = ((string)(Quantity));
            }
            if ((Memos == null)) {
                command.Parameters[5].Value = DBNull.Value;
            }
            else {
                command.Parameters[5].Value = ((string)(Memos));
            }
            if ((Cell.HasValue == true)) {
                command.Parameters[6].Value = ((int)(Cell.Value));
            }
            else {
                command.Parameters[6].Value = DBNull.Value;
            }
            if ((Imped_unit.HasValue == true)) {
                command.Parameters[7].Value = ((double)(Imped_unit.Value));
            }
            else {
                command.Parameters[7].Value = DBNull.Value;
            }
            if ((Imped_alarm1.HasValue == true)) {
                command.Parameters[8].Value = ((double)(Imped_alarm1.Value));
            }
            else {
                command.Parameters[8].Value = DBNull.Value;
            }
            if ((imped_alarm2.HasValue == true)) {
                command.Parameters[9].Value = ((double)(imped_alarm2.Value));
            }
            else {
                command.Parameters[9].Value = DBNull.Value;
            }
            if ((bottom_volt_alarm.HasValue == true)) {
                command.Parameters[10].Value = ((double)(bottom_volt_alarm.Value));
            }
            else {
                command.Parameters[10].Value = DBNull.Value;
            }
            if ((top_volt_alarm.HasValue == true)) {
                command.Parameters[11].Value = ((double)(top_volt_alarm.Value));
            }
            else {
                command.Parameters[11].Value = DBNull.Value;
            }
            if ((temper_alarm.HasValue == true)) {
                command.Parameters[12].Value = ((double)(temper_alarm.Value));
            }
            else {
                command.Parameters[12].Value = DBNull.Value;
            }
            if ((Imped_Standard.HasValue == true)) {
                command.Parameters[13].Value = ((double)(Imped_Standard.Value));
            }
            else {
                command.Parameters[13].Value = DBNull.Value;
            }
            if ((SiteID.HasValue == true)) {
                command.Parameters[14].Value = ((int)(SiteID.Value));
            }
            else {
                command.Parameters[14].Value = DBNull.Value;
            }
            if ((SGOverAlarm.HasValue == true)) {
                command.Parameters[15].Value = ((double)(SGOverAlarm.Value));
            }
            else {
                command.Parameters[15].Value = DBNull.Value;
            }
            if ((SGUnderAlarm.HasValue == true)) {
                command.Parameters[16].Value = ((double)(SGUnderAlarm.Value));
            }
            else {
                command.Parameters[16].Value = DBNull.Value;
            }
            if ((State.HasValue == true)) {
                command.Parameters[17].Value = ((int)(State.Value));
            }
            else {
                command.Parameters[17].Value = DBNull.Value;
            }
            command.Parameters[18].Value = ((int)(Original_BankID));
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

        public virtual int UpdateBankStateQuery(int? State, int Original_BankID) {
            OleDbCommand command = this.CommandCollection[3];
            if ((State.HasValue == true)) {
                command.Parameters[0].Value = ((int)(State.Value));
            }
            else {
                command.Parameters[0].Value = DBNull.Value;
            }
            command.Parameters[1].Value = ((int)(Original_BankID));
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
    public partial class DatesTableAdapter : Component {

        private OleDbDataAdapter _adapter;

        private OleDbConnection _connection;

        private OleDbCommand[] _commandCollection;

        private bool _clearBeforeFill;

        public DatesTableAdapter() {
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

        private void InitAdapter() {
            this._adapter = new OleDbDataAdapter();
            this._adapter.InsertCommand = new OleDbCommand();
            this._adapter.InsertCommand.Connection = this.Connection;
            this._adapter.InsertCommand.CommandText = "INSERT INTO [Dates] ([MeasureDate], [BankID], [Tester]) VALUES (?, ?, ?)";
            this._adapter.InsertCommand.CommandType = CommandType.Text;
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("MeasureDate", OleDbType.Date, 0, "MeasureDate"));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("BankID", OleDbType.Integer, 0, "BankID"));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("Tester", OleDbType.WChar, 0, "Tester"));
        }

        private void InitCommandCollection() {
            this._commandCollection = new OleDbCommand[3];
            this._commandCollection[0] = new OleDbCommand();
            this._commandCollection[0].Connection = this.Connection;
            this._commandCollection[0].CommandText = "SELECT DateID, MeasureDate, BankID, Tester FROM Dates";
            this._commandCollection[0].CommandType = CommandType.Text;
            this._commandCollection[1] = new OleDbCommand();
            this._commandCollection[1].Connection = this.Connection;
            this._commandCollection[1].CommandText = "SELECT DateID, MeasureDate, BankID, Tester FROM Dates WHERE (BankID = ?)";
            this._commandCollection[1].CommandType = CommandType.Text;
            this._commandCollection[1].Parameters.Add(new OleDbParameter("BankID", OleDbType.Integer, 0, "BankID"));
            this._commandCollection[2] = new OleDbCommand();
            this._commandCollection[2].Connection = this.Connection;
            this._commandCollection[2].CommandText = "UPDATE [Dates] SET [MeasureDate] = ?, [BankID] = ?, [Tester] = ? WHERE ([DateID] = ?)";
            this._commandCollection[2].CommandType = CommandType.Text;
            this._commandCollection[2].Parameters.Add(new OleDbParameter("MeasureDate", OleDbType.Date, 0, "MeasureDate"));
            this._commandCollection[2].Parameters.Add(new OleDbParameter("BankID", OleDbType.Integer, 0, "BankID"));
            this._commandCollection[2].Parameters.Add(new OleDbParameter("Tester", OleDbType.WChar, 0, "Tester"));
            this._commandCollection[2].Parameters.Add(new OleDbParameter("Original_DateID", OleDbType.Integer, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "DateID", DataRowVersion.Original, false, null));
        }

        public virtual int Fill(RepositoryDataSet.DatesDataTable dataTable) {
            this.Adapter.SelectCommand = this.CommandCollection[0];
            if ((this.ClearBeforeFill == true)) {
                dataTable.Clear();
            }
            int returnValue = this.Adapter.Fill(dataTable);
            return returnValue;
        }

        public virtual int FillByBankID(RepositoryDataSet.DatesDataTable dataTable, int BankID) {
            this.Adapter.SelectCommand = this.CommandCollection[1];
            this.Adapter.SelectCommand.Parameters[0].Value = ((int)(BankID));
            if ((this.ClearBeforeFill == true)) {
                dataTable.Clear();
            }
            int returnValue = this.Adapter.Fill(dataTable);
            return returnValue;
        }

        public virtual int Insert(DateTime? MeasureDate, int? BankID, string Tester) {
            OleDbCommand command = this.Adapter.InsertCommand;
            if ((MeasureDate.HasValue == true)) {
                command.Parameters[0].Value = ((DateTime)(MeasureDate.Value));
            }
            else {
                command.Parameters[0].Value = DBNull.Value;
            }
            if ((BankID.HasValue == true)) {
                command.Parameters[1].Value = ((int)(BankID.Value));
            }
            else {
                command.Parameters[1].Value = DBNull.Value;
            }
            if ((Tester == null)) {
                command.Parameters[2].Value = DBNull.Value;
            }
            else {
                command.Parameters[2].Value = ((string)(Tester));
            }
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

        public virtual int UpdateQuery(DateTime? MeasureDate, int? BankID, string Tester, int Original_DateID) {
            OleDbCommand command = this.CommandCollection[2];
            if ((MeasureDate.HasValue == true)) {
                command.Parameters[0].Value = ((DateTime)(MeasureDate.Value));
            }
            else {
                command.Parameters[0].Value = DBNull.Value;
            }
            if ((BankID.HasValue == true)) {
                command.Parameters[1].Value = ((int)(BankID.Value));
            }
            else {
                command.Parameters[1].Value = DBNull.Value;
            }
            if ((Tester == null)) {
                command.Parameters[2].Value = DBNull.Value;
            }
            else {
                command.Parameters[2].Value = ((string)(Tester));
            }
            command.Parameters[3].Value = ((int)(Original_DateID));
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
    public partial class ConProjectsTableAdapter : Component {

        private OleDbDataAdapter _adapter;

        private OleDbConnection _connection;

        private OleDbCommand[] _commandCollection;

        private bool _clearBeforeFill;

        public ConProjectsTableAdapter() {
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

        private void InitAdapter() {
            this._adapter = new OleDbDataAdapter();
            this._adapter.DeleteCommand = new OleDbCommand();
            this._adapter.DeleteCommand.Connection = this.Connection;
            this._adapter.DeleteCommand.CommandText = "DELETE FROM [ConProjects] WHERE ([ProjectID] = ?)";
            this._adapter.DeleteCommand.CommandType = CommandType.Text;
            this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("Original_ProjectID", OleDbType.Integer, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "ProjectID", DataRowVersion.Original, false, null));
            this._adapter.InsertCommand = new OleDbCommand();
            this._adapter.InsertCommand.Connection = this.Connection;
            this._adapter.InsertCommand.CommandText = "INSERT INTO [ConProjects] ([Name], [ParentID]) VALUES (?, ?)";
            this._adapter.InsertCommand.CommandType = CommandType.Text;
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("Name", OleDbType.WChar, 0, "Name"));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("ParentID", OleDbType.Integer, 0, "ParentID"));
            this._adapter.UpdateCommand = new OleDbCommand();
            this._adapter.UpdateCommand.Connection = this.Connection;
            this._adapter.UpdateCommand.CommandText = "UPDATE [ConProjects] SET [Name] = ?, [ParentID] = ? WHERE ([ProjectID] = ?)";
            this._adapter.UpdateCommand.CommandType = CommandType.Text;
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Name", OleDbType.WChar, 0, "Name"));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("ParentID", OleDbType.Integer, 0, "ParentID"));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Original_ProjectID", OleDbType.Integer, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "ProjectID", DataRowVersion.Original, false, null));
        }

        private void InitCommandCollection() {
            this._commandCollection = new OleDbCommand[2];
            this._commandCollection[0] = new OleDbCommand();
            this._commandCollection[0].Connection = this.Connection;
            this._commandCollection[0].CommandText = "SELECT ProjectID, Name, ParentID FROM ConProjects";
            this._commandCollection[0].CommandType = CommandType.Text;
            this._commandCollection[1] = new OleDbCommand();
            this._commandCollection[1].Connection = this.Connection;
            this._commandCollection[1].CommandText = "UPDATE [ConProjects] SET [Name] = ?, [ParentID] = ? WHERE ([ProjectID] = ?)";
            this._commandCollection[1].CommandType = CommandType.Text;
            this._commandCollection[1].Parameters.Add(new OleDbParameter("Name", OleDbType.WChar, 0, "Name"));
            this._commandCollection[1].Parameters.Add(new OleDbParameter("ParentID", OleDbType.Integer, 0, "ParentID"));
            this._commandCollection[1].Parameters.Add(new OleDbParameter("Original_ProjectID", OleDbType.Integer, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "ProjectID", DataRowVersion.Original, false, null));
        }

        public virtual int Fill(RepositoryDataSet.ConProjectsDataTable dataTable) {
            this.Adapter.SelectCommand = this.CommandCollection[0];
            if ((this.ClearBeforeFill == true)) {
                dataTable.Clear();
            }
            int returnValue = this.Adapter.Fill(dataTable);
            return returnValue;
        }

        public virtual int Update(RepositoryDataSet.ConProjectsDataTable dataTable) {
            return this.Adapter.Update(dataTable);
        }

        public virtual int UpdateQuery(string Name, int? ParentID, int Original_ProjectID) {
            OleDbCommand command = this.CommandCollection[1];
            if ((Name == null)) {
                command.Parameters[0].Value = DBNull.Value;
            }
            else {
                command.Parameters[0].Value = ((string)(Name));
            }
            if ((ParentID.HasValue == true)) {
                command.Parameters[1].Value = ((int)(ParentID.Value));
            }
            else {
                command.Parameters[1].Value = DBNull.Value;
            }
            command.Parameters[2].Value = ((int)(Original_ProjectID));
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
    public partial class ConSitesTableAdapter : Component {

        private OleDbDataAdapter _adapter;

        private OleDbConnection _connection;

        private OleDbCommand[] _commandCollection;

        private bool _clearBeforeFill;

        public ConSitesTableAdapter() {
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

        private void InitAdapter() {
            this._adapter = new OleDbDataAdapter();
            this._adapter.DeleteCommand = new OleDbCommand();
            this._adapter.DeleteCommand.Connection = this.Connection;
            this._adapter.DeleteCommand.CommandText = "DELETE FROM [ConSites] WHERE ([SiteID] = ?)";
            this._adapter.DeleteCommand.CommandType = CommandType.Text;
            this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("Original_SiteID", OleDbType.Integer, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "SiteID", DataRowVersion.Original, false, null));
            this._adapter.InsertCommand = new OleDbCommand();
            this._adapter.InsertCommand.Connection = this.Connection;
            this._adapter.InsertCommand.CommandText = "INSERT INTO [ConSites] ([Name], [Person], [Mobile], [Telephone], [Fax], [Address], [Memos], [ProjectID]) VALUES (?, ?, ?, ?, ?, ?, ?, ?)";
            this._adapter.InsertCommand.CommandType = CommandType.Text;
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("Name", OleDbType.WChar, 0, "Name"));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("Person", OleDbType.WChar, 0, "Person"));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("Mobile", OleDbType.WChar, 0, "Mobile"));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("Telephone", OleDbType.WChar, 0, "Telephone"));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("Fax", OleDbType.WChar, 0, "Fax"));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("Address", OleDbType.WChar, 0, "Address"));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("Memos", OleDbType.WChar, 0, "Memos"));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("ProjectID", OleDbType.Integer, 0, "ProjectID"));
            this._adapter.UpdateCommand = new OleDbCommand();
            this._adapter.UpdateCommand.Connection = this.Connection;
            this._adapter.UpdateCommand.CommandText = "UPDATE [ConSites] SET [Name] = ?, [Person] = ?, [Mobile] = ?, [Telephone] = ?, [Fax] = ?, [Address] = ?, [Memos] = ?, [ProjectID] = ? WHERE ([SiteID] = ?)";
            this._adapter.UpdateCommand.CommandType = CommandType.Text;
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Name", OleDbType.WChar, 0, "Name"));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Person", OleDbType.WChar, 0, "Person"));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Mobile", OleDbType.WChar, 0, "Mobile"));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Telephone", OleDbType.WChar, 0, "Telephone"));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Fax", OleDbType.WChar, 0, "Fax"));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Address", OleDbType.WChar, 0, "Address"));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Memos", OleDbType.WChar, 0, "Memos"));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("ProjectID", OleDbType.Integer, 0, "ProjectID"));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Original_SiteID", OleDbType.Integer, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "SiteID", DataRowVersion.Original, false, null));
        }

        private void InitCommandCollection() {
            this._commandCollection = new OleDbCommand[2];
            this._commandCollection[0] = new OleDbCommand();
            this._commandCollection[0].Connection = this.Connection;
            this._commandCollection[0].CommandText = "SELECT SiteID, Name, Person, Mobile, Telephone, Fax, Address, Memos, ProjectID FROM ConSites";
            this._commandCollection[0].CommandType = CommandType.Text;
            this._commandCollection[1] = new OleDbCommand();
            this._commandCollection[1].Connection = this.Connection;
            this._commandCollection[1].CommandText = "UPDATE [ConSites] SET [Name] = ?, [Person] = ?, [Mobile] = ?, [Telephone] = ?, [Fax] = ?, [Address] = ?, [Memos] = ?, [ProjectID] = ? WHERE ([SiteID] = ?)";
            this._commandCollection[1].CommandType = CommandType.Text;
            this._commandCollection[1].Parameters.Add(new OleDbParameter("Name", OleDbType.WChar, 0, "Name"));
            this._commandCollection[1].Parameters.Add(new OleDbParameter("Person", OleDbType.WChar, 0, "Person"));
            this._commandCollection[1].Parameters.Add(new OleDbParameter("Mobile", OleDbType.WChar, 0, "Mobile"));
            this._commandCollection[1].Parameters.Add(new OleDbParameter("Telephone", OleDbType.WChar, 0, "Telephone"));
            this._commandCollection[1].Parameters.Add(new OleDbParameter("Fax", OleDbType.WChar, 0, "Fax"));
            this._commandCollection[1].Parameters.Add(new OleDbParameter("Address", OleDbType.WChar, 0, "Address"));
            this._commandCollection[1].Parameters.Add(new OleDbParameter("Memos", OleDbType.WChar, 0, "Memos"));
            this._commandCollection[1].Parameters.Add(new OleDbParameter("ProjectID", OleDbType.Integer, 0, "ProjectID"));
            this._commandCollection[1].Parameters.Add(new OleDbParameter("Original_SiteID", OleDbType.Integer, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "SiteID", DataRowVersion.Original, false, null));
        }

        public virtual int Fill(RepositoryDataSet.ConSitesDataTable dataTable) {
            this.Adapter.SelectCommand = this.CommandCollection[0];
            if ((this.ClearBeforeFill == true)) {
                dataTable.Clear();
            }
            int returnValue = this.Adapter.Fill(dataTable);
            return returnValue;
        }

        public virtual int Update(RepositoryDataSet.ConSitesDataTable dataTable) {
            return this.Adapter.Update(dataTable);
        }

        public virtual int UpdateQuery(string Name, string Person, string Mobile, string Telephone, string Fax, string Address, string Memos, int? ProjectID, int Original_SiteID) {
            OleDbCommand command = this.CommandCollection[1];
            if ((Name == null)) {
                command.Parameters[0].Value = DBNull.Value;
            }
            else {
                command.Parameters[0].Value = ((string)(Name));
            }
            if ((Person == null)) {
                command.Parameters[1].Value = DBNull.Value;
            }
            else {
                command.Parameters[1].Value = ((string)(Person));
            }
            if ((Mobile == null)) {
                command.Parameters[2].Value = DBNull.Value;
            }
            else {
                command.Parameters[2].Value = ((string)(Mobile));
            }
            if ((Telephone == null)) {
                command.Parameters[3].Value = DBNull.Value;
            }
            else {
                command.Parameters[3].Value = ((string)(Telephone));
            }
            if ((Fax == null)) {
                command.Parameters[4].Value = DBNull.Value;
            }
            else {
                command.Parameters[4].Value = ((string)(Fax));
            }
            if ((Address == null)) {
                command.Parameters[5].Value = DBNull.Value;
            }
            else {
                command.Parameters[5].Value = ((string)(Address));
            }
            if ((Memos == null)) {
                command.Parameters[6].Value = DBNull.Value;
            }
            else {
                command.Parameters[6].Value = ((string)(Memos));
            }
            if ((ProjectID.HasValue == true)) {
                command.Parameters[7].Value = ((int)(ProjectID.Value));
            }
            else {
                command.Parameters[7].Value = DBNull.Value;
            }
            command.Parameters[8].Value = ((int)(Original_SiteID));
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
    public partial class ConBanksTableAdapter : Component {

        private OleDbDataAdapter _adapter;

        private OleDbConnection _connection;

        private OleDbCommand[] _commandCollection;

        private bool _clearBeforeFill;

        public ConBanksTableAdapter() {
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

        private void InitAdapter() {
            this._adapter = new OleDbDataAdapter();
            this._adapter.DeleteCommand = new OleDbCommand();
            this._adapter.DeleteCommand.Connection = this.Connection;
            this._adapter.DeleteCommand.CommandText = "DELETE FROM [ConBanks] WHERE ([BankID] = ?)";
            this._adapter.DeleteCommand.CommandType = CommandType.Text;
            this._adapter.DeleteCommand.Parameters.Add(new OleDbParameter("Original_BankID", OleDbType.Integer, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "BankID", DataRowVersion.Original, false, null));
            this._adapter.InsertCommand = new OleDbCommand();
            this._adapter.InsertCommand.Connection = this.Connection;
            this._adapter.InsertCommand.CommandText = "INSERT INTO [ConBanks] ([Name], [Place], [Maker], [Model], [Quantity], [Memos], [Cell], [Imped_unit], [Imped_alarm1], [Imped_alarm2], [bottom_volt_alarm], [top_volt_alarm], [temper_alarm], [Imped_Standard], [SiteID]) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";
            this._adapter.InsertCommand.CommandType = CommandType.Text;
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("Name", OleDbType.WChar, 0, "Name"));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("Place", OleDbType.WChar, 0, "Place"));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("Maker", OleDbType.WChar, 0, "Maker"));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("Model", OleDbType.WChar, 0, "Model"));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("Quantity", OleDbType.WChar, 0, "Quantity"));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("Memos", OleDbType.WChar, 0, "Memos"));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("Cell", OleDbType.Integer, 0, "Cell"));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("Imped_unit", OleDbType.Double, 0, "Imped_unit"));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("Imped_alarm1", OleDbType.Double, 0, "Imped_alarm1"));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("Imped_alarm2", OleDbType.Double, 0, "Imped_alarm2"));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("bottom_volt_alarm", OleDbType.Double, 0, "bottom_volt_alarm"));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("top_volt_alarm", OleDbType.Double, 0, "top_volt_alarm"));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("temper_alarm", OleDbType.Double, 0, "temper_alarm"));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("Imped_Standard", OleDbType.Double, 0, "Imped_Standard"));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("SiteID", OleDbType.Integer, 0, "SiteID"));
            this._adapter.UpdateCommand = new OleDbCommand();
            this._adapter.UpdateCommand.Connection = this.Connection;
            this._adapter.UpdateCommand.CommandText = "UPDATE [ConBanks] SET [Name] = ?, [Place] = ?, [Maker] = ?, [Model] = ?, [Quantity] = ?, [Memos] = ?, [Cell] = ?, [Imped_unit] = ?, [Imped_alarm1] = ?, [Imped_alarm2] = ?, [bottom_volt_alarm] = ?, [top_volt_alarm] = ?, [temper_alarm] = ?, [Imped_Standard] = ?, [SiteID] = ? WHERE ([BankID] = ?)";
            this._adapter.UpdateCommand.CommandType = CommandType.Text;
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Name", OleDbType.WChar, 0, "Name"));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Place", OleDbType.WChar, 0, "Place"));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Maker", OleDbType.WChar, 0, "Maker"));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Model", OleDbType.WChar, 0, "Model"));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Quantity", OleDbType.WChar, 0, "Quantity"));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Memos", OleDbType.WChar, 0, "Memos"));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Cell", OleDbType.Integer, 0, "Cell"));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Imped_unit", OleDbType.Double, 0, "Imped_unit"));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Imped_alarm1", OleDbType.Double, 0, "Imped_alarm1"));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Imped_alarm2", OleDbType.Double, 0, "Imped_alarm2"));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("bottom_volt_alarm", OleDbType.Double, 0, "bottom_volt_alarm"));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("top_volt_alarm", OleDbType.Double, 0, "top_volt_alarm"));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("temper_alarm", OleDbType.Double, 0, "temper_alarm"));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Imped_Standard", OleDbType.Double, 0, "Imped_Standard"));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("SiteID", OleDbType.Integer, 0, "SiteID"));
            this._adapter.UpdateCommand.Parameters.Add(new OleDbParameter("Original_BankID", OleDbType.Integer, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "BankID", DataRowVersion.Original, false, null));
        }

        private void InitCommandCollection() {
            this._commandCollection = new OleDbCommand[2];
            this._commandCollection[0] = new OleDbCommand();
            this._commandCollection[0].Connection = this.Connection;
            this._commandCollection[0].CommandText = "SELECT BankID, Name, Place, Maker, Model, Quantity, Memos, Cell, Imped_unit, Imped_alarm1, Imped_alarm2, bottom_volt_alarm, top_volt_alarm, temper_alarm, Imped_Standard, SiteID FROM ConBanks";
            this._commandCollection[0].CommandType = CommandType.Text;
            this._commandCollection[1] = new OleDbCommand();
            this._commandCollection[1].Connection = this.Connection;
            this._commandCollection[1].CommandText = "UPDATE [ConBanks] SET [Name] = ?, [Place] = ?, [Maker] = ?, [Model] = ?, [Quantity] = ?, [Memos] = ?, [Cell] = ?, [Imped_unit] = ?, [Imped_alarm1] = ?, [Imped_alarm2] = ?, [bottom_volt_alarm] = ?, [top_volt_alarm] = ?, [temper_alarm] = ?, [Imped_Standard] = ?, [SiteID] = ? WHERE ([BankID] = ?)";
            this._commandCollection[1].CommandType = CommandType.Text;
            this._commandCollection[1].Parameters.Add(new OleDbParameter("Name", OleDbType.WChar, 0, "Name"));
            this._commandCollection[1].Parameters.Add(new OleDbParameter("Place", OleDbType.WChar, 0, "Place"));
            this._commandCollection[1].Parameters.Add(new OleDbParameter("Maker", OleDbType.WChar, 0, "Maker"));
            this._commandCollection[1].Parameters.Add(new OleDbParameter("Model", OleDbType.WChar, 0, "Model"));
            this._commandCollection[1].Parameters.Add(new OleDbParameter("Quantity", OleDbType.WChar, 0, "Quantity"));
            this._commandCollection[1].Parameters.Add(new OleDbParameter("Memos", OleDbType.WChar, 0, "Memos"));
            this._commandCollection[1].Parameters.Add(new OleDbParameter("Cell", OleDbType.Integer, 0, "Cell"));
            this._commandCollection[1].Parameters.Add(new OleDbParameter("Imped_unit", OleDbType.Numeric, 0, "Imped_unit"));
            this._commandCollection[1].Parameters.Add(new OleDbParameter("Imped_alarm1", OleDbType.Numeric, 0, "Imped_alarm1"));
            this._commandCollection[1].Parameters.Add(new OleDbParameter("Imped_alarm2", OleDbType.Numeric, 0, "Imped_alarm2"));
            this._commandCollection[1].Parameters.Add(new OleDbParameter("bottom_volt_alarm", OleDbType.Numeric, 0, "bottom_volt_alarm"));
            this._commandCollection[1].Parameters.Add(new OleDbParameter("top_volt_alarm", OleDbType.Numeric, 0, "top_volt_alarm"));
            this._commandCollection[1].Parameters.Add(new OleDbParameter("temper_alarm", OleDbType.Numeric, 0, "temper_alarm"));
            this._commandCollection[1].Parameters.Add(new OleDbParameter("Imped_Standard", OleDbType.Numeric, 0, "Imped_Standard"));
            this._commandCollection[1].Parameters.Add(new OleDbParameter("SiteID", OleDbType.Integer, 0, "SiteID"));
            this._commandCollection[1].Parameters.Add(new OleDbParameter("Original_BankID", OleDbType.Integer, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "BankID", DataRowVersion.Original, false, null));
        }

        public virtual int Fill(RepositoryDataSet.ConBanksDataTable dataTable) {
            this.Adapter.SelectCommand = this.CommandCollection[0];
            if ((this.ClearBeforeFill == true)) {
                dataTable.Clear();
            }
            int returnValue = this.Adapter.Fill(dataTable);
            return returnValue;
        }

        public virtual int Update(RepositoryDataSet.ConBanksDataTable dataTable) {
            return this.Adapter.Update(dataTable);
        }

        public virtual int UpdateQuery(string Name, string Place, string Maker, string Model, string Quantity, string Memos, int? Cell, decimal? Imped_unit, decimal? Imped_alarm1, decimal? Imped_alarm2, decimal? bottom_volt_alarm, decimal? top_volt_alarm, decimal? temper_alarm, decimal? Imped_Standard, int? SiteID, int Original_BankID) {
            OleDbCommand command = this.CommandCollection[1];
            if ((Name == null)) {
                command.Parameters[0].Value = DBNull.Value;
            }
            else {
                command.Parameters[0].Value = ((string)(Name));
            }
            if ((Place == null)) {
                command.Parameters[1].Value = DBNull.Value;
            }
            else {
                command.Parameters[1].Value = ((string)(Place));
            }
            if ((Maker == null)) {
                command.Parameters[2].Value = DBNull.Value;
            }
            else {
                command.Parameters[2].Value = ((string)(Maker));
            }
            if ((Model == null)) {
                command.Parameters[3].Value = DBNull.Value;
            }
            else {
                command.Parameters[3].Value = ((string)(Model));
            }
            if ((Quantity == null)) {
                command.Parameters[4].Value = DBNull.Value;
            }
            else {
                command.Parameters[4].Value = ((string)(Quantity));
            }
            if ((Memos == null)) {
                command.Parameters[5].Value = DBNull.Value;
            }
            else {
                command.Parameters[5].Value = ((string)(Memos));
            }
            if ((Cell.HasValue == true)) {
                command.Parameters[6].Value = ((int)(Cell.Value));
            }
            else {
                command.Parameters[6].Value = DBNull.Value;
            }
            if ((Imped_unit.HasValue == true)) {
                command.Parameters[7].Value = ((decimal)(Imped_unit.Value));
            }
            else {
                command.Parameters[7].Value = DBNull.Value;
            }
            if ((Imped_alarm1.HasValue == true)) {
                command.Parameters[8].Value = ((decimal)(Imped_alarm1.Value));
            }
            else {
                command.Parameters[8].Value = DBNull.Value;
            }
            if ((Imped_alarm2.HasValue == true)) {
                command.Parameters[9].Value = ((decimal)(Imped_alarm2.Value));
            }
            else {
                command.Parameters[9].Value = DBNull.Value;
            }
            if ((bottom_volt_alarm.HasValue == true)) {
                command.Parameters[10].Value = ((decimal)(bottom_volt_alarm.Value));
            }
            else {
                command.Parameters[10].Value = DBNull.Value;
            }
            if ((top_volt_alarm.HasValue == true)) {
                command.Parameters[11].Value = ((decimal)(top_volt_alarm.Value));
            }
            else {
                command.Parameters[11].Value = DBNull.Value;
            }
            if ((temper_alarm.HasValue == true)) {
                command.Parameters[12].Value = ((decimal)(temper_alarm.Value));
            }
            else {
                command.Parameters[12].Value = DBNull.Value;
            }
            if ((Imped_Standard.HasValue == true)) {
                command.Parameters[13].Value = ((decimal)(Imped_Standard.Value));
            }
            else {
                command.Parameters[13].Value = DBNull.Value;
            }
            if ((SiteID.HasValue == true)) {
                command.Parameters[14].Value = ((int)(SiteID.Value));
            }
            else {
                command.Parameters[14].Value = DBNull.Value;
            }
            command.Parameters[15].Value = ((int)(Original_BankID));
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
    public partial class ConDatesTableAdapter : Component {

        private OleDbDataAdapter _adapter;

        private OleDbConnection _connection;

        private OleDbCommand[] _commandCollection;

        private bool _clearBeforeFill;

        public ConDatesTableAdapter() {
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

        private void InitAdapter() {
            this._adapter = new OleDbDataAdapter();
            this._adapter.InsertCommand = new OleDbCommand();
            this._adapter.InsertCommand.Connection = this.Connection;
            this._adapter.InsertCommand.CommandText = "INSERT INTO [ConDates] ([MeasureDate], [BankID], [Tester]) VALUES (?, ?, ?)";
            this._adapter.InsertCommand.CommandType = CommandType.Text;
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("MeasureDate", OleDbType.Date, 0, "MeasureDate"));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("BankID", OleDbType.Integer, 0, "BankID"));
            this._adapter.InsertCommand.Parameters.Add(new OleDbParameter("Tester", OleDbType.WChar, 0, "Tester"));
        }

        private void InitCommandCollection() {
            this._commandCollection = new OleDbCommand[2];
            this._commandCollection[0] = new OleDbCommand();
            this._commandCollection[0].Connection = this.Connection;
            this._commandCollection[0].CommandText = "SELECT DateID, MeasureDate, BankID, Tester FROM ConDates";
            this._commandCollection[0].CommandType = CommandType.Text;
            this._commandCollection[1] = new OleDbCommand();
            this._commandCollection[1].Connection = this.Connection;
            this._commandCollection[1].CommandText = "UPDATE [ConDates] SET [MeasureDate] = ?, [BankID] = ?, [Tester] = ? WHERE ([DateID] = ?)";
            this._commandCollection[1].CommandType = CommandType.Text;
            this._commandCollection[1].Parameters.Add(new OleDbParameter("MeasureDate", OleDbType.Date, 0, "MeasureDate"));
            this._commandCollection[1].Parameters.Add(new OleDbParameter("BankID", OleDbType.Integer, 0, "BankID"));
            this._commandCollection[1].Parameters.Add(new OleDbParameter("Tester", OleDbType.WChar, 0, "Tester"));
            this._commandCollection[1].Parameters.Add(new OleDbParameter("Original_DateID", OleDbType.Integer, 0, ParameterDirection.Input, ((byte)(0)), ((byte)(0)), "DateID", DataRowVersion.Original, false, null));
        }

        public virtual int Fill(RepositoryDataSet.ConDatesDataTable dataTable) {
            this.Adapter.SelectCommand = this.CommandCollection[0];
            if ((this.ClearBeforeFill == true)) {
                dataTable.Clear();
            }
            int returnValue = this.Adapter.Fill(dataTable);
            return returnValue;
        }

        public virtual int Insert(DateTime? MeasureDate, int? BankID, string Tester) {
            OleDbCommand command = this.Adapter.InsertCommand;
            if ((MeasureDate.HasValue == true)) {
                command.Parameters[0].Value = ((DateTime)(MeasureDate.Value));
            }
            else {
                command.Parameters[0].Value = DBNull.Value;
            }
            if ((BankID.HasValue == true)) {
                command.Parameters[1].Value = ((int)(BankID.Value));
            }
            else {
                command.Parameters[1].Value = DBNull.Value;
            }
            if ((Tester == null)) {
                command.Parameters[2].Value = DBNull.Value;
            }
            else {
                command.Parameters[2].Value = ((string)(Tester));
            }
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

        public virtual int UpdateQuery(DateTime? MeasureDate, int? BankID, string Tester, int Original_DateID) {
            OleDbCommand command = this.CommandCollection[1];
            if ((MeasureDate.HasValue == true)) {
                command.Parameters[0].Value = ((DateTime)(MeasureDate.Value));
            }
            else {
                command.Parameters[0].Value = DBNull.Value;
            }
            if ((BankID.HasValue == true)) {
                command.Parameters[1].Value = ((int)(BankID.Value));
            }
            else {
                command.Parameters[1].Value = DBNull.Value;
            }
            if ((Tester == null)) {
                command.Parameters[2].Value = DBNull.Value;
            }
            else {
                command.Parameters[2].Value = ((string)(Tester));
            }
            command.Parameters[3].Value = ((int)(Original_DateID));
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
    ///TableAdapterManager holds the table adapters of RepositoryDataSet.
    ///</summary>
    [DesignerCategoryAttribute("code")]
    [ToolboxItem(true)]
    public partial class TableAdapterManager : Component {

        private ExmonsInfomationTableAdapter _exmonsInfomationTableAdapter;

        private ProjectsTableAdapter _projectsTableAdapter;

        private SitesTableAdapter _sitesTableAdapter;

        private BanksTableAdapter _banksTableAdapter;

        private DatesTableAdapter _datesTableAdapter;

        private ConProjectsTableAdapter _conProjectsTableAdapter;

        private ConSitesTableAdapter _conSitesTableAdapter;

        private ConBanksTableAdapter _conBanksTableAdapter;

        private ConDatesTableAdapter _conDatesTableAdapter;

        public ExmonsInfomationTableAdapter ExmonsInfomationTableAdapter {
            get {
                return this._exmonsInfomationTableAdapter;
            }
            set {
                this._exmonsInfomationTableAdapter = value;
            }
        }

        public ProjectsTableAdapter ProjectsTableAdapter {
            get {
                return this._projectsTableAdapter;
            }
            set {
                this._projectsTableAdapter = value;
            }
        }

        public SitesTableAdapter SitesTableAdapter {
            get {
                return this._sitesTableAdapter;
            }
            set {
                this._sitesTableAdapter = value;
            }
        }

        public BanksTableAdapter BanksTableAdapter {
            get {
                return this._banksTableAdapter;
            }
            set {
                this._banksTableAdapter = value;
            }
        }

        public DatesTableAdapter DatesTableAdapter {
            get {
                return this._datesTableAdapter;
            }
            set {
                this._datesTableAdapter = value;
            }
        }

        public ConProjectsTableAdapter ConProjectsTableAdapter {
            get {
                return this._conProjectsTableAdapter;
            }
            set {
                this._conProjectsTableAdapter = value;
            }
        }

        public ConSitesTableAdapter ConSitesTableAdapter {
            get {
                return this._conSitesTableAdapter;
            }
            set {
                this._conSitesTableAdapter = value;
            }
        }

        public ConBanksTableAdapter ConBanksTableAdapter {
            get {
                return this._conBanksTableAdapter;
            }
            set {
                this._conBanksTableAdapter = value;
            }
        }

        public ConDatesTableAdapter ConDatesTableAdapter {
            get {
                return this._conDatesTableAdapter;
            }
            set {
                this._conDatesTableAdapter = value;
            }
        }
    }
}
