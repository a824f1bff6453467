
using Ibex.core.data;
using Ibex.core.serial;
using System.IO;

namespace IBEX3000.data
{
    /// <summary>
    /// The IBEX3000 memory image: the common record (Ibex.core CommonData), then the bank records, then
    /// the cell records bank by bank, as in Ibex2000Data. The count code after the header selects
    /// the bank and cell counts from the same tables as the IBEX2000 (Ibex2000Data.BankInfo /
    /// CellInfo); the rest of the larger memory is unused.
    /// </summary>
    public class Ibex3000Data : IbexData
    {
        private CommonData commonData = new CommonData();

        private BankData[] bankDatas = new BankData[0];

        public BankData[] BankDatas
        {
            get { return bankDatas; }
        }

        public CommonData CommonData
        {
            get { return commonData; }
        }

        public void buildSelfFromMemStream(MemoryStream mem)
        {
            ByteArray ba = new ByteArray(mem.GetBuffer());
            commonData.buildBySelf(ba);

            int tIndex = commonData._countInfo - 'A';
            if (tIndex < 0 || tIndex >= Ibex2000Data.BankInfo.Length)
            {
                throw new CannotSupportDeviceException(IBEX3000.Properties.Resources.exceptionStringCannotSupportDevice);
            }
            uint bankCount = Ibex2000Data.BankInfo[tIndex];
            uint cellCount = Ibex2000Data.CellInfo[tIndex];

            bankDatas = new BankData[bankCount];
            for (int i = 0; i < bankDatas.Length; i++)
            {
                bankDatas[i] = new BankData(cellCount);
                bankDatas[i].buildBySelf(ba);
            }
            foreach (BankData bankData in bankDatas)
            {
                foreach (CellData cellData in bankData.CellDatas)
                {
                    cellData.buildBySelf(ba);
                }
            }
        }

        /// <summary>
        /// Header, common, banks and cells, in the order buildSelfFromMemStream reads them.
        /// </summary>
        public MemoryStream exportMemmoryStream()
        {
            MemoryStream mem = new MemoryStream();
            commonData.ExportHeader(mem);
            exportCommonStream(mem);
            exportBankDatasStream(mem);
            exportCellDatasStream(mem);
            return mem;
        }

        public void exportCommonStream(MemoryStream mem)
        {
            commonData.Export(mem);
        }

        public void exportBankDatasStream(MemoryStream mem)
        {
            foreach (BankData bankData in bankDatas)
            {
                bankData.Export(mem);
            }
        }

        public void exportCellDatasStream(MemoryStream mem)
        {
            foreach (BankData bankData in bankDatas)
            {
                foreach (CellData cellData in bankData.CellDatas)
                {
                    cellData.Export(mem);
                }
            }
        }
    }
}
