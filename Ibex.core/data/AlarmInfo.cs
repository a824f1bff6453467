using System.IO;

namespace Ibex.core.data
{
    /// <summary>
    /// One entry of the device's stored alarm tables: size bytes kept as read and written back
    /// unchanged (2 bytes per entry in the IBEX3000 common record, 4 tables of 20; 12 bytes per
    /// entry in the IBEX2000 common record, 4 entries).
    /// </summary>
    public class AlarmInfo : IIBEXData
    {
        private byte[] _values;

        public AlarmInfo(int size)
        {
            _values = new byte[size];
        }

        public void buildBySelf(ByteArray ba)
        {
            _values = ba.nextArr(_values.Length);
        }

        public void Export(MemoryStream mem)
        {
            mem.Write(_values, 0, _values.Length);
        }

        /// <summary>
        /// The raw bytes. A replacement must keep the length, or the record size changes.
        /// </summary>
        public byte[] Values
        {
            get { return _values; }
        }
    }
}
