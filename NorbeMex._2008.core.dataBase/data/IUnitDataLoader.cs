using NorbeMex._2008.core.dataBase;

namespace NorbeMex._2008.core.data
{
    /// <summary>
    /// Fills a UnitDataSet with one bank of a repository file: its site, the bank with its alarm
    /// limits, every measured date and the cells of each date.
    /// </summary>
    public interface IUnitDataLoader
    {
        UnitDataSet UnitDataSet { set; }
        MDBManager MdbManager { set; }

        /// <summary> info is the bank, or one of its dates. </summary>
        void loadAll(DataInfo info);
    }
}
