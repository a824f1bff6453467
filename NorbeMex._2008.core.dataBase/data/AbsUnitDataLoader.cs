using System;
using System.Data;
using System.Linq;
using NorbeMex._2008.core.constants;
using NorbeMex._2008.core.dataBase;
using NorbeMex._2008.core.option;

namespace NorbeMex._2008.core.data
{
    /// <summary>
    /// Loads one bank of one category into the UnitDataSet and works out what the views show:
    /// the percentage of each cell's resistance against the bank's standard, the state of each
    /// reading against the alarm limits (0 normal, 1 warning, 2 fail, as the file's state query
    /// gives them), the cell's status text, the figures of each date and the bank's state, which
    /// is the worst cell of its latest date.
    /// </summary>
    public abstract class AbsUnitDataLoader : IUnitDataLoader
    {
        public static readonly string FailString = "Fail";
        public static readonly string WarnString = "Warning";
        public static readonly string NormalString = "Normal";

        protected UnitDataSet _unitDataSet;
        protected MDBManager _mdbManager;

        public UnitDataSet UnitDataSet
        {
            set { _unitDataSet = value; }
        }

        public MDBManager MdbManager
        {
            set { _mdbManager = value; }
        }

        protected abstract DataCategory Category { get; }

        /// <summary> Sets ResistanceState, VoltageState, TemperatureState and SGState of the cell. </summary>
        protected abstract void setCellStates(UnitDataSet.CellsRow cell, UnitDataSet.BanksRow bank);

        public void loadAll(DataInfo info)
        {
            int bankID = info.DataType == DataType.DATE ? info.ParentKeyID : info.KeyID;
            DataRow bankSource = _mdbManager.getDataRow(Category, DataType.BANK, bankID);
            int siteID = (int)bankSource["SiteID"];
            DataRow siteSource = _mdbManager.getDataRow(Category, DataType.SITE, siteID);

            _unitDataSet.Clear();
            UnitDataSet.SitesRow site = _unitDataSet.Sites.NewSitesRow();
            site.SiteID = siteID;
            site["Name"] = siteSource["Name"];
            _unitDataSet.Sites.AddSitesRow(site);

            UnitDataSet.BanksRow bank = this.newBank(bankSource, siteID);

            // The cell table is read again so that rows written since it was loaded have their keys.
            _mdbManager.fillCells(Category, siteID);
            DataTable cellSource = _mdbManager.getCellTable(Category, siteID);
            string prefix = Category == DataCategory.CONNECTION ? "Con" : "";
            DataRow[] dateSources = _mdbManager.RepositoryDataSet.Tables[prefix + "Dates"].Select("BankID=" + bankID, "MeasureDate DESC");

            int bankState = (int)NodeState.HasNotChild;
            foreach (DataRow dateSource in dateSources)
            {
                UnitDataSet.DatesRow date = _unitDataSet.Dates.NewDatesRow();
                date.DateID = (int)dateSource["DateID"];
                date.BankID = bankID;
                date["MesurementDate"] = dateSource["MeasureDate"];
                date["Tester"] = dateSource["Tester"];
                _unitDataSet.Dates.AddDatesRow(date);

                DataRow[] cellSources = cellSource.Select("DateID=" + date.DateID);
                int position = 1;
                foreach (DataRow source in cellSources.OrderBy(r => cellNumber(r, 0)))
                {
                    this.addCell(date, bank, source, position++);
                }
                this.setDateFigures(date);
                if (date == _unitDataSet.Dates[0])
                {
                    bankState = date.GetCellsRows().Select(statusLevel).DefaultIfEmpty((int)NodeState.HasNotChild).Max();
                }
            }
            bank.State = bankState;
        }

        UnitDataSet.BanksRow newBank(DataRow source, int siteID)
        {
            UnitDataSet.BanksRow bank = _unitDataSet.Banks.NewBanksRow();
            bank.BankID = (int)source["BankID"];
            bank.SiteID = siteID;
            foreach (string column in new[] { "Name", "Maker", "Model", "Quantity", "Place", "Memos" })
            {
                bank[column] = source[column];
            }
            bank["OriginalImed"] = source["Imped_Standard"];
            bank["StandardImped"] = source["Imped_unit"];
            bank["WarnningImpedPer"] = source["Imped_alarm1"];
            bank["OverImpedPer"] = source["imped_alarm2"];
            if (!bank.IsStandardImpedNull() && !bank.IsWarnningImpedPerNull())
            {
                bank.WarnningImped = bank.StandardImped * bank.WarnningImpedPer / 100;
            }
            if (!bank.IsStandardImpedNull() && !bank.IsOverImpedPerNull())
            {
                bank.OverImped = bank.StandardImped * bank.OverImpedPer / 100;
            }
            bank["OverVoltage"] = source["top_volt_alarm"];
            bank["UnderVoltage"] = source["bottom_volt_alarm"];
            bank["OverTemp"] = displayTemperature(source["temper_alarm"]);
            _unitDataSet.Banks.AddBanksRow(bank);
            return bank;
        }

        void addCell(UnitDataSet.DatesRow date, UnitDataSet.BanksRow bank, DataRow source, int position)
        {
            UnitDataSet.CellsRow cell = _unitDataSet.Cells.NewCellsRow();
            cell.CellID = (int)source["CellID"];
            cell.DateID = date.DateID;
            cell.CellNo = cellNumber(source, position);
            cell["Voltage"] = source["Voltage"];
            cell["Resistance"] = source["InternalResist"];
            if (!cell.IsResistanceNull() && !bank.IsStandardImpedNull() && bank.StandardImped != 0)
            {
                cell.ResistPer = Math.Round(cell.Resistance / bank.StandardImped * 100, RoundPlace.OHM);
            }
            cell["Temperature"] = displayTemperature(source["Temperature"]);
            if (source.Table.Columns.Contains("SgValue"))
            {
                cell["SgValue"] = source["SgValue"];
                cell["SgUnit"] = source["SgUnit"];
                cell["SgTemp"] = source["SgtValue"];
                cell["SgTempUnit"] = source["SgtUnit"];
            }
            this.setCellStates(cell, bank);
            int level = statusLevel(cell);
            cell.Status = level == 2 ? FailString : (level == 1 ? WarnString : NormalString);
            _unitDataSet.Cells.AddCellsRow(cell);
        }

        void setDateFigures(UnitDataSet.DatesRow date)
        {
            UnitDataSet.CellsRow[] cells = date.GetCellsRows();
            double[] resistances = cells.Where(c => !c.IsResistanceNull()).Select(c => c.Resistance).ToArray();
            double[] percents = cells.Where(c => !c.IsResistPerNull()).Select(c => c.ResistPer).ToArray();
            double[] voltages = cells.Where(c => !c.IsVoltageNull()).Select(c => c.Voltage).ToArray();
            double[] temperatures = cells.Where(c => !c.IsTemperatureNull()).Select(c => c.Temperature).ToArray();
            if (resistances.Length > 0)
            {
                date.MaxResistance = resistances.Max();
                date.AvgResistance = Math.Round(resistances.Average(), RoundPlace.IMPEDANCE);
            }
            if (percents.Length > 0)
            {
                date.MaxResistancePer = percents.Max();
            }
            if (voltages.Length > 0)
            {
                date.MaxVoltage = voltages.Max();
                date.AvgVoltage = Math.Round(voltages.Average(), RoundPlace.VOLT);
            }
            if (temperatures.Length > 0)
            {
                date.MaxTemp = temperatures.Max();
                date.MinTemp = temperatures.Min();
                date.AvgTemp = Math.Round(temperatures.Average(), RoundPlace.TEMP);
            }
        }

        /// <summary> The worst of the resistance, voltage and temperature states. </summary>
        static int statusLevel(UnitDataSet.CellsRow cell)
        {
            return Math.Max(cell.ResistanceState, Math.Max(cell.VoltageState, cell.TemperatureState));
        }

        /// <summary> The cell's number from its name ("12" or "12-13"), else its position. </summary>
        static int cellNumber(DataRow source, int position)
        {
            int number;
            string name = Convert.ToString(source["CellName"]).Split('-')[0].Trim();
            return int.TryParse(name, out number) ? number : position;
        }

        /// <summary> Temperatures are stored in Celsius and shown in the unit the options choose. </summary>
        static object displayTemperature(object celsius)
        {
            if (celsius == DBNull.Value || !CommonOption.Instance.IsFahrenheitTemp)
            {
                return celsius;
            }
            return TempMath.ToFahrenheit(Convert.ToDouble(celsius));
        }

        /// <summary>
        /// The resistance rounded to the places given: 2 at the bank's fail limit, 1 at its warning
        /// limit, else 0; a missing limit counts as 0, a missing resistance is never past a limit.
        /// </summary>
        protected static int resistanceState(UnitDataSet.CellsRow cell, UnitDataSet.BanksRow bank, int places)
        {
            if (cell.IsResistanceNull())
            {
                return 0;
            }
            double fail = bank.IsOverImpedNull() ? 0 : bank.OverImped;
            double warning = bank.IsWarnningImpedNull() ? 0 : bank.WarnningImped;
            double resistance = Math.Round(cell.Resistance, places);
            return resistance >= fail ? 2 : (resistance >= warning ? 1 : 0);
        }

        /// <summary> 2 at or past the limit, else 0; a missing value is never past a limit. </summary>
        protected static int atOrAbove(DataRow row, string column, double limit)
        {
            return row[column] != DBNull.Value && Convert.ToDouble(row[column]) >= limit ? 2 : 0;
        }
    }
}
