using System.IO;

namespace Ibex.core.data
{
    /// <summary>
    /// A date field of the device memory, 6 bytes: year - 2000, month, day, hour, minute, second.
    /// The bytes are kept as read, so Export writes them back unchanged; a new field is erased
    /// memory (0xFF).
    /// </summary>
    public class ByteDateTime : IIBEXData
    {
        public static readonly int SIZE = 6;

        private byte[] _bytes;

        public ByteDateTime()
        {
            _bytes = new byte[SIZE];
            for (int i = 0; i < SIZE; i++)
            {
                _bytes[i] = 0xFF;
            }
        }

        public void buildBySelf(ByteArray ba)
        {
            _bytes = ba.nextArr(SIZE);
        }

        public void Export(MemoryStream mem)
        {
            mem.Write(_bytes, 0, _bytes.Length);
        }
    }
}
