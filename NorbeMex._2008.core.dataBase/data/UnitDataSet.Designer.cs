//------------------------------------------------------------------------------
// Typed DataSet of one bank as the bank views, charts, reports and the Excel export show it
// (sites, banks, dates, cells), in the shape of Visual Studio's generated code. Filled by the
// unit data loaders from the repository file.
//------------------------------------------------------------------------------
using System;
using System.ComponentModel;
using System.Data;

namespace NorbeMex._2008.core.data {

    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [Serializable()]
    [DesignerCategoryAttribute("code")]
    [ToolboxItem(true)]
    public partial class UnitDataSet : DataSet {
        private SitesDataTable tableSites;
        private BanksDataTable tableBanks;
        private DatesDataTable tableDates;
        private CellsDataTable tableCells;
        private DataRelation relationSites_Banks;
        private DataRelation relationBanks_Dates;
        private DataRelation relationDates_Cells;

        public UnitDataSet() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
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
        public CellsDataTable Cells {
            get {
                return this.tableCells;
            }
        }

        private void InitClass() {
            this.DataSetName = "UnitDataSet";
            this.Prefix = "";
            this.EnforceConstraints = true;
            this.tableSites = new SitesDataTable();
            base.Tables.Add(this.tableSites);
            this.tableBanks = new BanksDataTable();
            base.Tables.Add(this.tableBanks);
            this.tableDates = new DatesDataTable();
            base.Tables.Add(this.tableDates);
            this.tableCells = new CellsDataTable();
            base.Tables.Add(this.tableCells);
            this.relationSites_Banks = new DataRelation("Sites_Banks", new DataColumn[] {
                        this.tableSites.SiteIDColumn}, new DataColumn[] {
                        this.tableBanks.SiteIDColumn}, false);
            this.Relations.Add(this.relationSites_Banks);
            this.relationBanks_Dates = new DataRelation("Banks_Dates", new DataColumn[] {
                        this.tableBanks.BankIDColumn}, new DataColumn[] {
                        this.tableDates.BankIDColumn}, false);
            this.Relations.Add(this.relationBanks_Dates);
            this.relationDates_Cells = new DataRelation("Dates_Cells", new DataColumn[] {
                        this.tableDates.DateIDColumn}, new DataColumn[] {
                        this.tableCells.DateIDColumn}, false);
            this.Relations.Add(this.relationDates_Cells);
        }

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [Serializable()]
        public partial class SitesDataTable : TypedTableBase<SitesRow> {
            private DataColumn columnSiteID;
            private DataColumn columnName;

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

            [Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public SitesRow this[int index] {
                get {
                    return ((SitesRow)(this.Rows[index]));
                }
            }

            public void AddSitesRow(SitesRow row) {
                this.Rows.Add(row);
            }

            public SitesRow NewSitesRow() {
                return ((SitesRow)(this.NewRow()));
            }

            private void InitClass() {
                this.columnSiteID = new DataColumn("SiteID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnSiteID);
                this.columnName = new DataColumn("Name", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnName);
                this.Constraints.Add(new UniqueConstraint("Constraint1", new DataColumn[] {
                                this.columnSiteID}, true));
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
            private DataColumn columnSiteID;
            private DataColumn columnName;
            private DataColumn columnMaker;
            private DataColumn columnModel;
            private DataColumn columnQuantity;
            private DataColumn columnPlace;
            private DataColumn columnMemos;
            private DataColumn columnState;
            private DataColumn columnOriginalImed;
            private DataColumn columnStandardImped;
            private DataColumn columnWarnningImped;
            private DataColumn columnWarnningImpedPer;
            private DataColumn columnOverImped;
            private DataColumn columnOverImpedPer;
            private DataColumn columnOverVoltage;
            private DataColumn columnUnderVoltage;
            private DataColumn columnOverTemp;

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

            public DataColumn PlaceColumn {
                get {
                    return this.columnPlace;
                }
            }

            public DataColumn MemosColumn {
                get {
                    return this.columnMemos;
                }
            }

            public DataColumn StateColumn {
                get {
                    return this.columnState;
                }
            }

            public DataColumn OriginalImedColumn {
                get {
                    return this.columnOriginalImed;
                }
            }

            public DataColumn StandardImpedColumn {
                get {
                    return this.columnStandardImped;
                }
            }

            public DataColumn WarnningImpedColumn {
                get {
                    return this.columnWarnningImped;
                }
            }

            public DataColumn WarnningImpedPerColumn {
                get {
                    return this.columnWarnningImpedPer;
                }
            }

            public DataColumn OverImpedColumn {
                get {
                    return this.columnOverImped;
                }
            }

            public DataColumn OverImpedPerColumn {
                get {
                    return this.columnOverImpedPer;
                }
            }

            public DataColumn OverVoltageColumn {
                get {
                    return this.columnOverVoltage;
                }
            }

            public DataColumn UnderVoltageColumn {
                get {
                    return this.columnUnderVoltage;
                }
            }

            public DataColumn OverTempColumn {
                get {
                    return this.columnOverTemp;
                }
            }

            [Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public BanksRow this[int index] {
                get {
                    return ((BanksRow)(this.Rows[index]));
                }
            }

            public void AddBanksRow(BanksRow row) {
                this.Rows.Add(row);
            }

            public BanksRow NewBanksRow() {
                return ((BanksRow)(this.NewRow()));
            }

            private void InitClass() {
                this.columnBankID = new DataColumn("BankID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnBankID);
                this.columnSiteID = new DataColumn("SiteID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnSiteID);
                this.columnName = new DataColumn("Name", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnMaker = new DataColumn("Maker", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnMaker);
                this.columnModel = new DataColumn("Model", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnModel);
                this.columnQuantity = new DataColumn("Quantity", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnQuantity);
                this.columnPlace = new DataColumn("Place", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnPlace);
                this.columnMemos = new DataColumn("Memos", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnMemos);
                this.columnState = new DataColumn("State", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnState);
                this.columnOriginalImed = new DataColumn("OriginalImed", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.columnOriginalImed);
                this.columnStandardImped = new DataColumn("StandardImped", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.columnStandardImped);
                this.columnWarnningImped = new DataColumn("WarnningImped", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.columnWarnningImped);
                this.columnWarnningImpedPer = new DataColumn("WarnningImpedPer", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.columnWarnningImpedPer);
                this.columnOverImped = new DataColumn("OverImped", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.columnOverImped);
                this.columnOverImpedPer = new DataColumn("OverImpedPer", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.columnOverImpedPer);
                this.columnOverVoltage = new DataColumn("OverVoltage", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.columnOverVoltage);
                this.columnUnderVoltage = new DataColumn("UnderVoltage", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.columnUnderVoltage);
                this.columnOverTemp = new DataColumn("OverTemp", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.columnOverTemp);
                this.Constraints.Add(new UniqueConstraint("Constraint1", new DataColumn[] {
                                this.columnBankID}, true));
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
            private DataColumn columnBankID;
            private DataColumn columnMesurementDate;
            private DataColumn columnTester;
            private DataColumn columnMaxResistance;
            private DataColumn columnMaxResistancePer;
            private DataColumn columnMaxVoltage;
            private DataColumn columnMaxTemp;
            private DataColumn columnMinTemp;
            private DataColumn columnAvgVoltage;
            private DataColumn columnAvgResistance;
            private DataColumn columnAvgTemp;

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

            public DataColumn BankIDColumn {
                get {
                    return this.columnBankID;
                }
            }

            public DataColumn MesurementDateColumn {
                get {
                    return this.columnMesurementDate;
                }
            }

            public DataColumn TesterColumn {
                get {
                    return this.columnTester;
                }
            }

            public DataColumn MaxResistanceColumn {
                get {
                    return this.columnMaxResistance;
                }
            }

            public DataColumn MaxResistancePerColumn {
                get {
                    return this.columnMaxResistancePer;
                }
            }

            public DataColumn MaxVoltageColumn {
                get {
                    return this.columnMaxVoltage;
                }
            }

            public DataColumn MaxTempColumn {
                get {
                    return this.columnMaxTemp;
                }
            }

            public DataColumn MinTempColumn {
                get {
                    return this.columnMinTemp;
                }
            }

            public DataColumn AvgVoltageColumn {
                get {
                    return this.columnAvgVoltage;
                }
            }

            public DataColumn AvgResistanceColumn {
                get {
                    return this.columnAvgResistance;
                }
            }

            public DataColumn AvgTempColumn {
                get {
                    return this.columnAvgTemp;
                }
            }

            [Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }

            public DatesRow this[int index] {
                get {
                    return ((DatesRow)(this.Rows[index]));
                }
            }

            public void AddDatesRow(DatesRow row) {
                this.Rows.Add(row);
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
                this.columnBankID = new DataColumn("BankID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnBankID);
                this.columnMesurementDate = new DataColumn("MesurementDate", typeof(DateTime), null, MappingType.Element);
                base.Columns.Add(this.columnMesurementDate);
                this.columnTester = new DataColumn("Tester", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnTester);
                this.columnMaxResistance = new DataColumn("MaxResistance", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.columnMaxResistance);
                this.columnMaxResistancePer = new DataColumn("MaxResistancePer", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.columnMaxResistancePer);
                this.columnMaxVoltage = new DataColumn("MaxVoltage", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.columnMaxVoltage);
                this.columnMaxTemp = new DataColumn("MaxTemp", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.columnMaxTemp);
                this.columnMinTemp = new DataColumn("MinTemp", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.columnMinTemp);
                this.columnAvgVoltage = new DataColumn("AvgVoltage", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.columnAvgVoltage);
                this.columnAvgResistance = new DataColumn("AvgResistance", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.columnAvgResistance);
                this.columnAvgTemp = new DataColumn("AvgTemp", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.columnAvgTemp);
                this.Constraints.Add(new UniqueConstraint("Constraint1", new DataColumn[] {
                                this.columnDateID}, true));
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
        public partial class CellsDataTable : TypedTableBase<CellsRow> {
            private DataColumn columnCellID;
            private DataColumn columnDateID;
            private DataColumn columnCellNo;
            private DataColumn columnVoltage;
            private DataColumn columnResistance;
            private DataColumn columnResistPer;
            private DataColumn columnTemperature;
            private DataColumn columnSgValue;
            private DataColumn columnSgUnit;
            private DataColumn columnSgTemp;
            private DataColumn columnSgTempUnit;
            private DataColumn columnResistanceState;
            private DataColumn columnVoltageState;
            private DataColumn columnTemperatureState;
            private DataColumn columnSGState;
            private DataColumn columnStatus;

            public CellsDataTable() {
                this.TableName = "Cells";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            public DataColumn CellIDColumn {
                get {
                    return this.columnCellID;
                }
            }

            public DataColumn DateIDColumn {
                get {
                    return this.columnDateID;
                }
            }

            public DataColumn CellNoColumn {
                get {
                    return this.columnCellNo;
                }
            }

            public DataColumn VoltageColumn {
                get {
                    return this.columnVoltage;
                }
            }

            public DataColumn ResistanceColumn {
                get {
                    return this.columnResistance;
                }
            }

            public DataColumn ResistPerColumn {
                get {
                    return this.columnResistPer;
                }
            }

            public DataColumn TemperatureColumn {
                get {
                    return this.columnTemperature;
                }
            }

            public DataColumn SgValueColumn {
                get {
                    return this.columnSgValue;
                }
            }

            public DataColumn SgTempColumn {
                get {
                    return this.columnSgTemp;
                }
            }

            public DataColumn SgTempUnitColumn {
                get {
                    return this.columnSgTempUnit;
                }
            }

            public DataColumn ResistanceStateColumn {
                get {
                    return this.columnResistanceState;
                }
            }

            public DataColumn VoltageStateColumn {
                get {
                    return this.columnVoltageState;
                }
            }

            public DataColumn TemperatureStateColumn {
                get {
                    return this.columnTemperatureState;
                }
            }

            public DataColumn SGStateColumn {
                get {
                    return this.columnSGState;
                }
            }

            public DataColumn StatusColumn {
                get {
                    return this.columnStatus;
                }
            }

            public void AddCellsRow(CellsRow row) {
                this.Rows.Add(row);
            }

            public CellsRow NewCellsRow() {
                return ((CellsRow)(this.NewRow()));
            }

            public CellsRow FindByCellID(int CellID) {
                return ((CellsRow)(this.Rows.Find(new object[] {
                            CellID})));
            }

            private void InitClass() {
                this.columnCellID = new DataColumn("CellID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnCellID);
                this.columnDateID = new DataColumn("DateID", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnDateID);
                this.columnCellNo = new DataColumn("CellNo", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnCellNo);
                this.columnVoltage = new DataColumn("Voltage", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.columnVoltage);
                this.columnResistance = new DataColumn("Resistance", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.columnResistance);
                this.columnResistPer = new DataColumn("ResistPer", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.columnResistPer);
                this.columnTemperature = new DataColumn("Temperature", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.columnTemperature);
                this.columnSgValue = new DataColumn("SgValue", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.columnSgValue);
                this.columnSgUnit = new DataColumn("SgUnit", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnSgUnit);
                this.columnSgTemp = new DataColumn("SgTemp", typeof(double), null, MappingType.Element);
                base.Columns.Add(this.columnSgTemp);
                this.columnSgTempUnit = new DataColumn("SgTempUnit", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnSgTempUnit);
                this.columnResistanceState = new DataColumn("ResistanceState", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnResistanceState);
                this.columnVoltageState = new DataColumn("VoltageState", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnVoltageState);
                this.columnTemperatureState = new DataColumn("TemperatureState", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnTemperatureState);
                this.columnSGState = new DataColumn("SGState", typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnSGState);
                this.columnStatus = new DataColumn("Status", typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnStatus);
                this.Constraints.Add(new UniqueConstraint("Constraint1", new DataColumn[] {
                                this.columnCellID}, true));
                this.columnCellID.AllowDBNull = false;
                this.columnCellID.Unique = true;
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new CellsRow(builder);
            }

            protected override Type GetRowType() {
                return typeof(CellsRow);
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

            public bool IsNameNull() {
                return this.IsNull(this.tableSites.NameColumn);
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

            public double OriginalImed {
                get {
                    try {
                        return ((double)(this[this.tableBanks.OriginalImedColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'OriginalImed\' in table \'Banks\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableBanks.OriginalImedColumn] = value;
                }
            }

            public double StandardImped {
                get {
                    try {
                        return ((double)(this[this.tableBanks.StandardImpedColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'StandardImped\' in table \'Banks\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableBanks.StandardImpedColumn] = value;
                }
            }

            public double WarnningImped {
                get {
                    try {
                        return ((double)(this[this.tableBanks.WarnningImpedColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'WarnningImped\' in table \'Banks\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableBanks.WarnningImpedColumn] = value;
                }
            }

            public double WarnningImpedPer {
                get {
                    try {
                        return ((double)(this[this.tableBanks.WarnningImpedPerColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'WarnningImpedPer\' in table \'Banks\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableBanks.WarnningImpedPerColumn] = value;
                }
            }

            public double OverImped {
                get {
                    try {
                        return ((double)(this[this.tableBanks.OverImpedColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'OverImped\' in table \'Banks\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableBanks.OverImpedColumn] = value;
                }
            }

            public double OverImpedPer {
                get {
                    try {
                        return ((double)(this[this.tableBanks.OverImpedPerColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'OverImpedPer\' in table \'Banks\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableBanks.OverImpedPerColumn] = value;
                }
            }

            public double OverVoltage {
                get {
                    try {
                        return ((double)(this[this.tableBanks.OverVoltageColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'OverVoltage\' in table \'Banks\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableBanks.OverVoltageColumn] = value;
                }
            }

            public double UnderVoltage {
                get {
                    try {
                        return ((double)(this[this.tableBanks.UnderVoltageColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'UnderVoltage\' in table \'Banks\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableBanks.UnderVoltageColumn] = value;
                }
            }

            public double OverTemp {
                get {
                    try {
                        return ((double)(this[this.tableBanks.OverTempColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'OverTemp\' in table \'Banks\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableBanks.OverTempColumn] = value;
                }
            }

            public SitesRow SitesRow {
                get {
                    return ((SitesRow)(this.GetParentRow(this.Table.ParentRelations["Sites_Banks"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["Sites_Banks"]);
                }
            }

            public bool IsNameNull() {
                return this.IsNull(this.tableBanks.NameColumn);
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

            public bool IsPlaceNull() {
                return this.IsNull(this.tableBanks.PlaceColumn);
            }

            public bool IsMemosNull() {
                return this.IsNull(this.tableBanks.MemosColumn);
            }

            public bool IsOriginalImedNull() {
                return this.IsNull(this.tableBanks.OriginalImedColumn);
            }

            public bool IsStandardImpedNull() {
                return this.IsNull(this.tableBanks.StandardImpedColumn);
            }

            public bool IsWarnningImpedNull() {
                return this.IsNull(this.tableBanks.WarnningImpedColumn);
            }

            public bool IsWarnningImpedPerNull() {
                return this.IsNull(this.tableBanks.WarnningImpedPerColumn);
            }

            public bool IsOverImpedNull() {
                return this.IsNull(this.tableBanks.OverImpedColumn);
            }

            public bool IsOverImpedPerNull() {
                return this.IsNull(this.tableBanks.OverImpedPerColumn);
            }

            public bool IsOverVoltageNull() {
                return this.IsNull(this.tableBanks.OverVoltageColumn);
            }

            public bool IsUnderVoltageNull() {
                return this.IsNull(this.tableBanks.UnderVoltageColumn);
            }

            public bool IsOverTempNull() {
                return this.IsNull(this.tableBanks.OverTempColumn);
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

            public DateTime MesurementDate {
                get {
                    try {
                        return ((DateTime)(this[this.tableDates.MesurementDateColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'MesurementDate\' in table \'Dates\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDates.MesurementDateColumn] = value;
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

            public double MaxResistance {
                get {
                    try {
                        return ((double)(this[this.tableDates.MaxResistanceColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'MaxResistance\' in table \'Dates\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDates.MaxResistanceColumn] = value;
                }
            }

            public double MaxResistancePer {
                get {
                    try {
                        return ((double)(this[this.tableDates.MaxResistancePerColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'MaxResistancePer\' in table \'Dates\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDates.MaxResistancePerColumn] = value;
                }
            }

            public double MaxVoltage {
                get {
                    try {
                        return ((double)(this[this.tableDates.MaxVoltageColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'MaxVoltage\' in table \'Dates\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDates.MaxVoltageColumn] = value;
                }
            }

            public double MaxTemp {
                get {
                    try {
                        return ((double)(this[this.tableDates.MaxTempColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'MaxTemp\' in table \'Dates\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDates.MaxTempColumn] = value;
                }
            }

            public double MinTemp {
                get {
                    try {
                        return ((double)(this[this.tableDates.MinTempColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'MinTemp\' in table \'Dates\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDates.MinTempColumn] = value;
                }
            }

            public double AvgVoltage {
                get {
                    try {
                        return ((double)(this[this.tableDates.AvgVoltageColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'AvgVoltage\' in table \'Dates\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDates.AvgVoltageColumn] = value;
                }
            }

            public double AvgResistance {
                get {
                    try {
                        return ((double)(this[this.tableDates.AvgResistanceColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'AvgResistance\' in table \'Dates\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDates.AvgResistanceColumn] = value;
                }
            }

            public double AvgTemp {
                get {
                    try {
                        return ((double)(this[this.tableDates.AvgTempColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'AvgTemp\' in table \'Dates\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableDates.AvgTempColumn] = value;
                }
            }

            public BanksRow BanksRow {
                get {
                    return ((BanksRow)(this.GetParentRow(this.Table.ParentRelations["Banks_Dates"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["Banks_Dates"]);
                }
            }

            public bool IsMesurementDateNull() {
                return this.IsNull(this.tableDates.MesurementDateColumn);
            }

            public bool IsTesterNull() {
                return this.IsNull(this.tableDates.TesterColumn);
            }

            public bool IsMaxResistanceNull() {
                return this.IsNull(this.tableDates.MaxResistanceColumn);
            }

            public bool IsMaxResistancePerNull() {
                return this.IsNull(this.tableDates.MaxResistancePerColumn);
            }

            public bool IsMaxVoltageNull() {
                return this.IsNull(this.tableDates.MaxVoltageColumn);
            }

            public bool IsMaxTempNull() {
                return this.IsNull(this.tableDates.MaxTempColumn);
            }

            public bool IsMinTempNull() {
                return this.IsNull(this.tableDates.MinTempColumn);
            }

            public bool IsAvgVoltageNull() {
                return this.IsNull(this.tableDates.AvgVoltageColumn);
            }

            public bool IsAvgResistanceNull() {
                return this.IsNull(this.tableDates.AvgResistanceColumn);
            }

            public bool IsAvgTempNull() {
                return this.IsNull(this.tableDates.AvgTempColumn);
            }

            public CellsRow[] GetCellsRows() {
                if ((this.Table.ChildRelations["Dates_Cells"] == null)) {
                    return new CellsRow[0];
                }
                else {
                    return ((CellsRow[])(base.GetChildRows(this.Table.ChildRelations["Dates_Cells"])));
                }
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class CellsRow : DataRow {

            private CellsDataTable tableCells;

            internal CellsRow(DataRowBuilder rb) :
                    base(rb) {
                this.tableCells = ((CellsDataTable)(this.Table));
            }

            public int CellID {
                get {
                    return ((int)(this[this.tableCells.CellIDColumn]));
                }
                set {
                    this[this.tableCells.CellIDColumn] = value;
                }
            }

            public int DateID {
                get {
                    try {
                        return ((int)(this[this.tableCells.DateIDColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'DateID\' in table \'Cells\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCells.DateIDColumn] = value;
                }
            }

            public int CellNo {
                get {
                    try {
                        return ((int)(this[this.tableCells.CellNoColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'CellNo\' in table \'Cells\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCells.CellNoColumn] = value;
                }
            }

            public double Voltage {
                get {
                    try {
                        return ((double)(this[this.tableCells.VoltageColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'Voltage\' in table \'Cells\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCells.VoltageColumn] = value;
                }
            }

            public double Resistance {
                get {
                    try {
                        return ((double)(this[this.tableCells.ResistanceColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'Resistance\' in table \'Cells\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCells.ResistanceColumn] = value;
                }
            }

            public double ResistPer {
                get {
                    try {
                        return ((double)(this[this.tableCells.ResistPerColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'ResistPer\' in table \'Cells\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCells.ResistPerColumn] = value;
                }
            }

            public double Temperature {
                get {
                    try {
                        return ((double)(this[this.tableCells.TemperatureColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'Temperature\' in table \'Cells\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCells.TemperatureColumn] = value;
                }
            }

            public double SgValue {
                get {
                    try {
                        return ((double)(this[this.tableCells.SgValueColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'SgValue\' in table \'Cells\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCells.SgValueColumn] = value;
                }
            }

            public double SgTemp {
                get {
                    try {
                        return ((double)(this[this.tableCells.SgTempColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'SgTemp\' in table \'Cells\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCells.SgTempColumn] = value;
                }
            }

            public string SgTempUnit {
                get {
                    try {
                        return ((string)(this[this.tableCells.SgTempUnitColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'SgTempUnit\' in table \'Cells\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCells.SgTempUnitColumn] = value;
                }
            }

            public int ResistanceState {
                get {
                    try {
                        return ((int)(this[this.tableCells.ResistanceStateColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'ResistanceState\' in table \'Cells\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCells.ResistanceStateColumn] = value;
                }
            }

            public int VoltageState {
                get {
                    try {
                        return ((int)(this[this.tableCells.VoltageStateColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'VoltageState\' in table \'Cells\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCells.VoltageStateColumn] = value;
                }
            }

            public int TemperatureState {
                get {
                    try {
                        return ((int)(this[this.tableCells.TemperatureStateColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'TemperatureState\' in table \'Cells\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCells.TemperatureStateColumn] = value;
                }
            }

            public int SGState {
                get {
                    try {
                        return ((int)(this[this.tableCells.SGStateColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'SGState\' in table \'Cells\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCells.SGStateColumn] = value;
                }
            }

            public string Status {
                get {
                    try {
                        return ((string)(this[this.tableCells.StatusColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'Status\' in table \'Cells\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCells.StatusColumn] = value;
                }
            }

            public bool IsVoltageNull() {
                return this.IsNull(this.tableCells.VoltageColumn);
            }

            public bool IsResistanceNull() {
                return this.IsNull(this.tableCells.ResistanceColumn);
            }

            public bool IsResistPerNull() {
                return this.IsNull(this.tableCells.ResistPerColumn);
            }

            public bool IsTemperatureNull() {
                return this.IsNull(this.tableCells.TemperatureColumn);
            }

            public bool IsSgValueNull() {
                return this.IsNull(this.tableCells.SgValueColumn);
            }

            public bool IsSgTempNull() {
                return this.IsNull(this.tableCells.SgTempColumn);
            }

            public bool IsSgTempUnitNull() {
                return this.IsNull(this.tableCells.SgTempUnitColumn);
            }

            public bool IsSGStateNull() {
                return this.IsNull(this.tableCells.SGStateColumn);
            }

            public bool IsStatusNull() {
                return this.IsNull(this.tableCells.StatusColumn);
            }
        }
    }
}
