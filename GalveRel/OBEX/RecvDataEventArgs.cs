/*
 * Carries the bytes of one incoming packet to RecvOBEX handlers, together with a string made of
 * its printable characters.
 */
using System;
using System.Text;

namespace GalveRel.OBEX
{
    public class RecvDataEventArgs : EventArgs
    {
        private byte[] _data;
        private string _stringData;

        public RecvDataEventArgs(byte[] data)
        {
            _data = data;
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < data.Length; i++)
            {
                char c = (char)data[i];
                // Only bytes above 20 and below 0x7E are kept, and the rest are dropped without a
                // placeholder, so positions in StringData do not line up with Data.
                if ((c > 20) && (c < 0x7E))
                {
                    sb.Append(c);
                }
            }
            _stringData = sb.ToString();
        }

        public byte[] Data
        {
            get
            {
                return _data;
            }
        }
        public string StringData
        {
            get
            {
                return _stringData;
            }
        }
    }
}
