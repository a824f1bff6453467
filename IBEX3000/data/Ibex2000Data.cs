/*
 * Holds a device's memory image parsed into common data, a bank array and each bank's cells. All
 * of these are read in order through one ByteArray cursor and exported in that same order. The
 * number of banks and the cells per bank come from commonData._countInfo, which selects one index
 * into the paired BankInfo and CellInfo tables.
 */
using NorbeMex._2008.core;

using Ibex.core.data;
using System.IO;
using Ibex.core;

namespace IBEX3000.data
{
    public class Ibex2000Data : IbexData
    {
        private static readonly TraceHelper trace = new TraceHelper("Ibex2000Data");

        /// <summary>
        /// These tables are paired by index: index 0 gives 30 banks with 6 cells each, and index 14
        /// gives 1 bank with 600 cells.
        /// </summary>
        public static readonly uint[] BankInfo = { 30, 28, 24, 22, 20, 18, 16, 14, 12, 10, 8, 6, 4, 3, 1 };
        public static readonly uint[] CellInfo = { 6, 8, 10, 12, 16, 20, 24, 30, 36, 48, 64, 90, 144, 196, 600 };

        private CommonDataOfIbex2000 commonData = new CommonDataOfIbex2000();

        private BankData[] bankDatas;
        
        public BankData[] BankDatas
        {
            get { return bankDatas; }
        }

        public void buildSelfFromMemStream(MemoryStream mem)
        {
            ByteArray ba = new ByteArray(mem.GetBuffer());
            commonData.buildBySelf(ba);

            // _countInfo must lie between 65 and 79 so the index stays inside the 15-entry tables.
            // For example, 67 gives index 2, which means 24 banks of 10 cells.
            uint tIndex = (uint)(commonData._countInfo - 65);
            uint bankCount = BankInfo[tIndex];
            uint cellCount = CellInfo[tIndex];
            // The reads advance through ba in sequence, so all bank records come before any cell
            // records, and cells are read bank by bank.
            initBanksDatas(bankCount, cellCount, ba);
            initCellsDatas(ba);

        }

        private void initBanksDatas(uint count,uint cellCount, ByteArray ba)
        {
            bankDatas = new BankData[count];
            for (int i = 0; i < bankDatas.Length; i++)
            {
                // Each bank is built with the cell count from the table, which sets how many cells
                // initCellsDatas later reads into it.
                BankData tmpBankData = new BankData(cellCount);
                tmpBankData.buildBySelf(ba);

                bankDatas[i] = tmpBankData;
            }
        }

        private void initCellsDatas(ByteArray ba)
        {
            int tempBank = 0;
            int tempcell;
            foreach (BankData bankData in bankDatas)
            {
                tempcell = 0;
                foreach (CellData cellData in bankData.CellDatas)
                {
                    cellData.buildBySelf(ba);
                    tempcell++;
                }
                tempBank++;
            }
        }

        public MemoryStream exportMemmoryStream()
        {
            MemoryStream mem = new MemoryStream();
            // The header is written only in this full image; the device sends call
            // exportCommonStream and exportBankDatasStream directly, without the header or cell
            // data.
            commonData.ExportHeader(mem);
            exportCommonStream(mem);
            exportBankDatasStream(mem);
            exportCellDatasStream(mem);
            return mem;
        }

        //共有データ


        public void exportCommonStream(MemoryStream mem)
        {
            commonData.Export(mem);
        }
        //bankデータ
        public void exportBankDatasStream(MemoryStream mem)
        {
            foreach (var tmpBankdata in bankDatas)
            {
                tmpBankdata.Export(mem);
            }
        }

        public void exportCellDatasStream(MemoryStream mem)
        {
            int tempBank = 0;
            int tempcell;
            foreach (BankData bankData in bankDatas)
            {
                tempcell = 0;
                foreach (CellData cellData in bankData.CellDatas)
                {
                    cellData.Export(mem);
                    tempcell++;
                }
                tempBank++;
            }
        }

        public AlarmInfo[] AlarmInfo1
        {
            get { return commonData.AlramInfo1; }
        }


    }
}
