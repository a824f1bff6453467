using System;
using GalveRel.OBEX;

namespace GalveRel.TTP {
    /// <summary>
    /// TTP frame handling
    /// </summary>
    class TtpFrame {
	    // A-Bit according to the standard
	    // P-bit indicates, if credit is in this frame;
	    //
	    // Parameters are:
	    // byte 0: type (1=SDUsize)
	    // byte 1: len
	    // bytes 2+: value (network order, MSB first)
        private byte[] frame;

        /// <summary>
        /// Crerate TTP frame from byte array
        /// </summary>
        /// <param name="iframe"></param>
        public TtpFrame(byte[] iframe) {
            frame = iframe;
        }

        /// <summary>
        /// Create new buffer with given length
        /// </summary>
        /// <param name="size"></param>
        public TtpFrame(int size) {
            // One extra leading byte holds the flag bit and the credit.
            frame = new byte[size + 1];
            frame[0] = 0;
        }

        /// <summary>
        /// Verify if this frame has parameters
        /// </summary>
        /// <returns></returns>
        public bool isParameters() {
            // isParameters and isMore both test bit 7 of byte 0. Which meaning applies depends on
            // the kind of frame.
            return ((frame[0] & 0x80) == 0x80);
        }

        /// <summary>
        /// Check if more frames will follow
        /// </summary>
        /// <returns></returns>
        public bool isMore() {
            return ((frame[0] & 0x80) == 0x80);
        }

        /// <summary>
        /// Set the more bit
        /// </summary>
        public void setMore() {
            byte z = (byte)(frame[0] & 0x7f);
            z |= 0x80;
            frame[0] = z;
        }

        /// <summary>
        /// Return the frame as byte array 
        /// </summary>
        /// <returns></returns>
        public byte[] getFrame() {
            return frame;
        }

        /// <summary>
        /// Get the data part separately
        /// </summary>
        /// <returns></returns>
        public byte[] getData() {
            byte[] ret = new byte[frame.Length - 1];
            Array.Copy(frame, 1, ret, 0, frame.Length - 1);
            return ret;
        }

        /// <summary>
        /// Copy data into frame
        /// </summary>
        /// <param name="data"></param>
        public void putData(byte[] data) {
            Array.Copy(data, 0, frame, 1, data.Length);
        }

        /// <summary>
        /// Get the control data as byte array
        /// </summary>
        /// <returns></returns>
        public byte[] getControlData() {
            int pos = 1;
            if (isParameters())
                pos = frame[1] + 2;
            byte[] ret = new byte[frame.Length - pos];
            Array.Copy(frame, pos, ret, 0, frame.Length - pos);
            return ret;
        }

        //
        // Accessors
        //
        public int getCredit() {
            return frame[0] & 0x7f;
        }

        public void setCredit(int credit) {
            // The credit is 0 to 127. Higher bits are dropped, and bit 7 is kept.
            frame[0] = (byte)((frame[0] & 0x80) | (credit & 0x7f));
        }

        /// <summary>
        /// This returns 0 when the frame has no parameters or no SDU entry.
        /// </summary>
        public int getSduParam() {
            if (!isParameters()) // has no parameters
                return 0;
            int len = frame[1] + 2;
            // Each entry is type, length, value. For example 80 05 xx 01 02 01 00 has len 7, and p
            // = 3 finds type 1 with the 2-byte value 0x0100 = 256.
            int p = 3; // ttp header + parameter count + parameter Type
            while (p < len) {
                int plen = frame[p + 1];
                if (frame[p] == 1) { // sdu parameter
					int ret = 0;
					// Value bytes are combined MSB first.
					for (int i = p + 2; i < (p + 2 + plen); ++i) {
						ret = (ret << 8) | frame[i];
					}
					return ret;
                }
                p += plen + 2; // next parameter
            }
            return 0;
        }
    }
}
