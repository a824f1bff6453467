using System;
using System.Data;
using NorbeMex._2008.core.constants;

namespace NorbeMex._2008.core.data
{
    /// <summary>
    /// Loads a resistance bank. A cell fails when its voltage is at or beyond a voltage limit, its
    /// resistance (rounded to 3 places) reaches the fail limit or its temperature reaches the
    /// temperature limit, and warns when its resistance reaches the warning limit; a missing limit
    /// counts as 0, as in CellDataAdapter.GetCellState. The S.G. reading fails outside the bank's
    /// S.G. limits when they are set.
    /// </summary>
    public class UnitDataLoaderOfResistance : AbsUnitDataLoader
    {
        protected override DataCategory Category
        {
            get { return DataCategory.RESISTANCE; }
        }

        protected override void setCellStates(UnitDataSet.CellsRow cell, UnitDataSet.BanksRow bank)
        {
            double top = bank.IsOverVoltageNull() ? 0 : bank.OverVoltage;
            double bottom = bank.IsUnderVoltageNull() ? 0 : bank.UnderVoltage;
            double temperature = bank.IsOverTempNull() ? 0 : bank.OverTemp;

            cell.VoltageState = !cell.IsVoltageNull() && (cell.Voltage >= top || cell.Voltage <= bottom) ? 2 : 0;
            cell.ResistanceState = resistanceState(cell, bank, 3);
            cell.TemperatureState = atOrAbove(cell, "Temperature", temperature);

            cell.SGState = 0;
            DataRow bankSource = _mdbManager.RepositoryDataSet.Banks.FindByBankID(bank.BankID);
            if (!cell.IsSgValueNull() && bankSource != null
                && bankSource["SGOverAlarm"] != DBNull.Value && bankSource["SGUnderAlarm"] != DBNull.Value)
            {
                double over = Convert.ToDouble(bankSource["SGOverAlarm"]);
                double under = Convert.ToDouble(bankSource["SGUnderAlarm"]);
                cell.SGState = cell.SgValue >= over || cell.SgValue <= under ? 2 : 0;
            }
        }
    }
}
