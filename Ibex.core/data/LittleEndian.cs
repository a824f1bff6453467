using System;

namespace Ibex.core.data
{
    /// <summary>
    /// The device stores multi-byte numbers low byte first. These helpers do not depend on the
    /// byte order of the machine, unlike BitConverter.
    /// </summary>
    public static class LittleEndian
    {
        /// <summary>
        /// Reads up to four bytes, low byte first: 10 27 00 00 gives 10000, and the three bytes
        /// 40 E2 01 give 123456.
        /// </summary>
        public static int ToInt32(byte[] bytes)
        {
            int value = 0;
            int count = Math.Min(bytes.Length, 4);
            for (int i = count - 1; i >= 0; i--)
            {
                value = (value << 8) | bytes[i];
            }
            return value;
        }

        public static UInt16 ToUint16(byte[] bytes)
        {
            return (UInt16)(bytes[0] | (bytes[1] << 8));
        }

        public static byte[] GetBytes(int value)
        {
            return GetBytes(value, 4);
        }

        public static byte[] GetBytes(UInt16 value)
        {
            return GetBytes(value, 2);
        }

        /// <summary>
        /// The low size bytes of value, low byte first (size 3 for the impedance fields).
        /// </summary>
        public static byte[] GetBytes(int value, int size)
        {
            byte[] bytes = new byte[size];
            for (int i = 0; i < size; i++)
            {
                bytes[i] = (byte)(value >> (8 * i));
            }
            return bytes;
        }
    }
}
