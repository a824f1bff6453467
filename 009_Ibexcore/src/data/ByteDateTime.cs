using System;
using System.IO;

namespace Ibex.core.data
{
    /// <summary>
    /// A date field of the device memory, 6 bytes: year - 2000, month, day, hour, minute, second.
    /// Erased memory (0xFF) or any impossible date reads as no date (IsValid false); the bytes are
    /// kept as read, so Export writes them back unchanged.
    /// </summary>
    public class ByteDateTime : IIBEXData
    {
        public static readonly int SIZE = 6;
        public static readonly int BASE_YEAR = 2000;

        private byte[] _bytes;

        public ByteDateTime()
        {
            _bytes = new byte[SIZE];
            for (int i = 0; i < SIZE; i++)
            {
                _bytes[i] = 0xFF;
            }
        }

        public ByteDateTime(DateTime dateTime)
            : this()
        {
            Value = dateTime;
        }

        public void buildBySelf(ByteArray ba)
        {
            _bytes = ba.nextArr(SIZE);
        }

        public void Export(MemoryStream mem)
        {
            mem.Write(_bytes, 0, _bytes.Length);
        }

        public bool IsValid
        {
            get
            {
                DateTime dummy;
                return tryGetValue(out dummy);
            }
        }

        /// <summary>
        /// DateTime.MinValue when the field holds no valid date. Setting keeps whole seconds of
        /// years 2000 to 2254.
        /// </summary>
        public DateTime Value
        {
            get
            {
                DateTime value;
                return tryGetValue(out value) ? value : DateTime.MinValue;
            }
            set
            {
                int year = Math.Min(Math.Max(value.Year - BASE_YEAR, 0), 254);
                _bytes[0] = (byte)year;
                _bytes[1] = (byte)value.Month;
                _bytes[2] = (byte)value.Day;
                _bytes[3] = (byte)value.Hour;
                _bytes[4] = (byte)value.Minute;
                _bytes[5] = (byte)value.Second;
            }
        }

        private bool tryGetValue(out DateTime value)
        {
            value = DateTime.MinValue;
            int year = BASE_YEAR + _bytes[0];
            int month = _bytes[1];
            int day = _bytes[2];
            if (_bytes[0] == 0xFF || month < 1 || month > 12 || day < 1 || day > DateTime.DaysInMonth(year, month)
                || _bytes[3] > 23 || _bytes[4] > 59 || _bytes[5] > 59)
            {
                return false;
            }
            value = new DateTime(year, month, day, _bytes[3], _bytes[4], _bytes[5]);
            return true;
        }

        public override string ToString()
        {
            DateTime value;
            return tryGetValue(out value) ? value.ToString("yyyy-MM-dd HH:mm:ss") : "";
        }
    }
}
