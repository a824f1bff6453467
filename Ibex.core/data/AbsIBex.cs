using System.Collections.Generic;
using System.IO;
using Ibex.core.serial;

namespace Ibex.core.data
{
    /// <summary>
    /// What every device model shares: the received memory image, its parsing into IbexData, and
    /// the list of banks that hold connection (inter-cell) resistance readings.
    /// </summary>
    public abstract class AbsIBex : IBex
    {
        private MemoryStream _memory;
        private List<BankData> _connectionBankDataList = new List<BankData>();

        public abstract IbexData IbexData { get; }

        public abstract void sendDatasToDevice(SerialTranslator translator);

        public MemoryStream Memory
        {
            get { return _memory; }
            set { _memory = value; }
        }

        public List<BankData> ConnectionBankDataList
        {
            get { return _connectionBankDataList; }
        }

        /// <summary>
        /// Parses Memory and sorts out the connection banks.
        /// </summary>
        public virtual void buildData()
        {
            IbexData.buildSelfFromMemStream(Memory);
            _connectionBankDataList.Clear();
            foreach (BankData bank in IbexData.BankDatas)
            {
                if (isConnectionBank(bank))
                {
                    _connectionBankDataList.Add(bank);
                }
            }
        }

        /// <summary>
        /// A connection reading is taken across the strap between two cells, so it has a
        /// resistance but no cell voltage (the Excel connection sheets carry no voltage either).
        /// A bank holds connection readings when some of its cells have an impedance and none has a
        /// voltage; a resistance bank always stores the cell voltage with the impedance.
        /// </summary>
        public static bool isConnectionBank(BankData bank)
        {
            bool hasImped = false;
            foreach (CellData cell in bank.CellDatas)
            {
                if (cell.hasVolt())
                {
                    return false;
                }
                if (cell.hasImped())
                {
                    hasImped = true;
                }
            }
            return hasImped;
        }

        /// <summary>
        /// True when the memory held at least one connection bank (buildData first).
        /// </summary>
        public bool checkConnection()
        {
            return _connectionBankDataList.Count > 0;
        }

        /// <summary>
        /// The memory image again, from the (possibly edited) data.
        /// </summary>
        public MemoryStream createMemstreamFromData()
        {
            return IbexData.exportMemmoryStream();
        }
    }
}
