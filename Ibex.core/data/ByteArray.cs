/*
 * A forward-only read cursor over a byte array, shared by the buildBySelf methods so each one
 * reads where the previous one stopped. The Index setter can move the cursor back or skip ahead.
 */
using System;
using NorbeMex._2008.core.data;

namespace Ibex.core.data
{
    public class ByteArray
    {
        int _index;
        byte[] _bytes;
        public ByteArray(byte[] bytes)
        {
            _bytes = bytes;        
        }
        /// <summary>
        /// Returns the byte at the cursor and advances by one. Reading past the end throws
        /// IndexOutOfRangeException.
        /// </summary>
        public byte next()
        {
            return _bytes[_index++];
        }
        public byte[] nextArr(int size)
        {
            byte[] buff = new byte[size];
            for (int i = 0; i < buff.Length; i++)
            {
                buff[i] = _bytes[_index];
                _index++;
            }
            return buff;
        }
        /// <summary>
        /// Widens each byte to a char with the same value, so 0x41 becomes 'A'. No text decoding is
        /// applied.
        /// </summary>
        public char[] nextCharArr(int size)
        {
            char[] buff = new char[size];
            for (int i = 0; i < buff.Length; i++)
            {
                buff[i] = (char)_bytes[_index];
                _index++;
            }
            return buff;
        }

        public int Index
        {
            get { return _index; }
            set { _index = value; }
        }
    }
}
