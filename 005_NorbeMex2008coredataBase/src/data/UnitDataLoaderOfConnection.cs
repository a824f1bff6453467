using System;
using System.Data;
using NorbeMex._2008.core.constants;

namespace NorbeMex._2008.core.data
{
    /// <summary>
    /// Loads a connection bank. Connections have only a resistance reading: it fails at the fail
    /// limit and warns at the warning limit of the bank.
    /// </summary>
    public class UnitDataLoaderOfConnection : AbsUnitDataLoader
    {
        protected override DataCategory Category
        {
            get { return DataCategory.CONNECTION; }
        }

        protected override void setCellStates(UnitDataSet.CellsRow cell, UnitDataSet.BanksRow bank, DataRow source)
        {
            double fail = bank.IsOverImpedNull() ? 0 : bank.OverImped;
            double warning = bank.IsWarnningImpedNull() ? 0 : bank.WarnningImped;
            cell.VoltageState = 0;
            cell.TemperatureState = 0;
            cell.SGState = 0;
            cell.ResistanceState = 0;
            if (!cell.IsResistanceNull())
            {
                double resistance = Math.Round(cell.Resistance, RoundPlace.CONNECTION);
                cell.ResistanceState = resistance >= fail ? 2 : (resistance >= warning ? 1 : 0);
            }
        }
    }
}
