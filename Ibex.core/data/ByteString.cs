using System;
using System.IO;
using System.Text;

namespace Ibex.core.data
{
    /// <summary>
    /// A fixed-width text field of the device memory: one byte per character (codes 0 to 255),
    /// padded at the end with NUL, space or 0xFF (erased memory).
    /// </summary>
    public class ByteString : IIBEXData
    {
        /// <summary> Byte written after the text up to the field width. </summary>
        public static readonly byte PADDING = 0x20;

        private byte[] _bytes;

        public ByteString(int len)
        {
            _bytes = new byte[len];
            for (int i = 0; i < len; i++)
            {
                _bytes[i] = PADDING;
            }
        }

        public int Length
        {
            get { return _bytes.Length; }
        }

        public void buildBySelf(ByteArray ba)
        {
            char[] chars = ba.nextCharArr(_bytes.Length);
            for (int i = 0; i < chars.Length; i++)
            {
                _bytes[i] = (byte)chars[i];
            }
        }

        public void Export(MemoryStream mem)
        {
            mem.Write(_bytes, 0, _bytes.Length);
        }

        /// <summary>
        /// The text without its padding. A field that is all padding gives "".
        /// </summary>
        public string Text
        {
            get
            {
                int end = _bytes.Length;
                while (end > 0 && isPadding(_bytes[end - 1]))
                {
                    end--;
                }
                StringBuilder sb = new StringBuilder(end);
                for (int i = 0; i < end; i++)
                {
                    // A NUL inside the text ends it, as on the device display.
                    if (_bytes[i] == 0) break;
                    sb.Append((char)_bytes[i]);
                }
                return sb.ToString();
            }
            set
            {
                // Text longer than the field is cut; characters above 255 become '?'.
                string text = value == null ? "" : value;
                for (int i = 0; i < _bytes.Length; i++)
                {
                    if (i < text.Length)
                    {
                        _bytes[i] = text[i] > 0xFF ? (byte)'?' : (byte)text[i];
                    }
                    else
                    {
                        _bytes[i] = PADDING;
                    }
                }
            }
        }

        private static bool isPadding(byte b)
        {
            return b == 0x00 || b == 0x20 || b == 0xFF;
        }

        public override string ToString()
        {
            return Text;
        }
    }
}
