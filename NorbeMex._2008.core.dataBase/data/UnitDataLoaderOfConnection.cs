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

        protected override void setCellStates(UnitDataSet.CellsRow cell, UnitDataSet.BanksRow bank)
        {
            cell.VoltageState = 0;
            cell.TemperatureState = 0;
            cell.SGState = 0;
            cell.ResistanceState = resistanceState(cell, bank, RoundPlace.CONNECTION);
        }
    }
}
