/*
 * Holds one bank's record: six fixed text fields, a date, alarm data and 12 reserved bytes, plus
 * an array of per-cell records. buildBySelf reads the fields from a shared ByteArray cursor and
 * Export writes them in the same order, so the two must stay in step for a record to round-trip.
 * The constructor sizes the cell array, and neither of those two methods reads or writes it.
 * hasDatas reports whether any cell holds data.
 */
using System;
using System.IO;
using NorbeMex._2008.core.data;

namespace Ibex.core.data
{
    public class BankData : IIBEXData
    {
        private ByteString _name;
        private ByteDateTime _date;
        private ByteString _place;
        private ByteString _maker;
        private ByteString _model;
        private ByteString _capacity;
        private ByteString _memo;
        private byte[] reserved = new byte[12];
        private AlramData _alramData;
        private CellData[] _cellDatas;
        


        /// <summary>
        /// Every field object is created here because buildBySelf fills the existing objects in
        /// place. cellCount sets the cell array length, and zero gives an empty array.
        /// </summary>
        public BankData(UInt32 cellCount)
        {
            _name = new ByteString(10);
            _date = new ByteDateTime();
            _place = new ByteString(10);
            _maker = new ByteString(10);
            _model = new ByteString(10);
            _capacity = new ByteString(10);
            _memo = new ByteString(10);
            _alramData = new AlramData();
            reserved = new byte[12];
            _cellDatas = new CellData[cellCount];
            for (int i = 0; i < cellCount; i++)
            {
                _cellDatas[i] = new CellData();
            }
        }

        /// <summary>
        /// Reads the fields in declared order and moves the shared cursor past each one, so the
        /// next reader starts right after the 12 reserved bytes.
        /// </summary>
        public void buildBySelf(ByteArray ba)
        {
            _name.buildBySelf(ba);
            _date.buildBySelf(ba);
            _place.buildBySelf(ba);
            _maker.buildBySelf(ba);
            _model.buildBySelf(ba);
            _capacity.buildBySelf(ba);
            _memo.buildBySelf(ba);
            _alramData.buildBySelf(ba);
            reserved = ba.nextArr(12);
        }

        /// <summary>
        /// Writes in the same order buildBySelf reads. The reserved bytes go out as they were last
        /// read, or as the constructor's zeros if nothing was read.
        /// </summary>
        public void Export(MemoryStream mem)
        {
            _name.Export(mem);
            _date.Export(mem);
            _place.Export(mem);
            _maker.Export(mem);
            _model.Export(mem);
            _capacity.Export(mem);
            _memo.Export(mem);
            _alramData.Export(mem);
            mem.Write(reserved, 0, reserved.Length);
        }

        public ByteString Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public ByteDateTime Date
        {
            get { return _date; }
            set { _date = value; }
        }

        public ByteString Place
        {
            get { return _place; }
            set { _place = value; }
        }

        public ByteString Maker
        {
            get { return _maker; }
            set { _maker = value; }
        }

        public ByteString Model
        {
            get { return _model; }
            set { _model = value; }
        }

        public ByteString Capacity
        {
            get { return _capacity; }
            set { _capacity = value; }
        }

        public ByteString Memo
        {
            get { return _memo; }
            set { _memo = value; }
        }

        /// <summary>
        /// Returns the same object as the read-only AlramData property below, but this one also
        /// allows replacing it.
        /// </summary>
        public AlramData AlramData1
        {
            get { return _alramData; }
            set { _alramData = value; }
        }

        public CellData[] CellDatas
        {
            get { return _cellDatas; }
        }





        /// <summary>
        /// Asks every cell and returns true if any one reports data. An empty cell array gives
        /// false.
        /// </summary>
        public bool hasDatas()
        {
            bool retval = false;
            foreach (CellData item in _cellDatas)
            {
                if (item.hasDatas())
                {
                    retval = true;
                }
            }
            return retval;
        }

        public AlramData AlramData
        {
            get { return _alramData; }
        }
    }
}
