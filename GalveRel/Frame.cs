using System;

namespace GalveRel
{
    /// <summary>
    /// One received IrLAP frame: a fixed buffer that IrSerial unwraps the serial bytes into, and
    /// the number of bytes of it that belong to the frame (the FCS left out).
    /// </summary>
    public class Frame
    {
        /// <summary> Largest frame data plus address, control and the two FCS bytes. </summary>
        public const int MAX_SIZE = 1027;

        private byte[] _data = new byte[MAX_SIZE];
        private int _length;

        public byte[] Data
        {
            get { return _data; }
        }

        public int Length
        {
            get { return _length; }
            set { _length = value; }
        }
    }
}
