using System;
using System.Text;
using GalveRel;
using GalveRel.OBEX;
using GalveRel.TTP;

namespace GalveRel {
    
    /// <summary>
    /// IAP frame class
    /// </summary>
    class IapFrame {
        /// <summary>
        /// Opcode, result codes and value-type tags for IAP frames. Byte 0 holds the Last flag (bit
        /// 7), the Ack flag (bit 6) and the opcode (low 6 bits).
        /// </summary>
        public const byte LMGETVALUEBYCLASS = 0x04;
        public const byte SUCCESS = 0x00;
        public const byte NO_CLASS = 0x01;
        public const byte NO_ATTR = 0x02;
        public const byte RES_MISSING = 0x00;
        public const byte RES_INT = 0x01;
        public const byte RES_OCTET = 0x02;
        public const byte RES_STRING = 0x03;
        private byte[] frame;

        /// <summary>
        /// Create an IAP frame from a byte array
        /// </summary>
        /// <param name="iframe"></param>
        public IapFrame(byte[] iframe) {
            frame = iframe;
        }

        /// <summary>
        /// Create a new IAP frame from scratch
        /// </summary>
        /// <param name="size"></param>
        public IapFrame(int size) {
            frame = new byte[size];
            frame[0] = 0;
        }

        /// <summary>
        /// Check if this frame is the last one
        /// </summary>
        /// <returns></returns>
        public bool isLast() {
            return ((frame[0] & 0x80) == 0x80);
        }

        /// <summary>
        /// Check if this is an acknowledge
        /// </summary>
        /// <returns></returns>
        public bool isAck() {
            return ((frame[0] & 0x40) == 0x40);
        }

        /// <summary>
        /// Set the Last field
        /// </summary>
        public void setLast() {
            frame[0] |= 0x80;
        }
		
        /// <summary>
        /// Set the Acknowledge field
        /// </summary>
        public void setAck() {
            frame[0] |= 0x40;
        }
	 
        public byte getOpcode() {
            return (byte)(frame[0] & 0x3f);
        }

        public void setOpcode(byte opcode) {
            // The 0xd0 mask keeps the Last and Ack bits already set. The opcode is not masked, so
            // it must fit in the low bits.
            frame[0] = (byte)((frame[0] & 0xd0) | opcode);
        }
		
        public byte getResultcode() {
            return frame[1];
        }
		
        public void setResultcode(byte result) {
            frame[1] = result;
        }
		
        public int getNrResults() {
            // This mirrors setNrResults. A count below 256 lives entirely in byte 3, for example 2
            // is stored as 00 02.
            return (frame[2] << 16) + frame[3];
        }
		
        public void setNrResults(int number) {
            frame[2] = (byte)((number >> 16) & 0xff);
            frame[3] = (byte)(number & 0xff);
        }
		
        public string getClassName() {
            // The request layout is byte 1 = class name length, then the class name, then the
            // attribute length byte, then the attribute name. For example "Dev","Name" gives
            // op,3,D,e,v,4,N,a,m,e.
            int slen = frame[1];
            return Encoding.ASCII.GetString(frame, 2, slen);
        }
		
        public string getAttrName() {
            int slen = frame[1];
            // The offset 3 skips the opcode, the class length byte and the attribute length byte.
            // That length byte sits just before pos.
            int pos = 3 + slen;
            slen = frame[pos - 1];
            return Encoding.ASCII.GetString(frame, pos, slen);
        }
		
        /// <summary>
        /// The frame must hold 3 + both name lengths or Array.Copy throws. Each length is stored in
        /// one byte, so names over 255 bytes get a wrong length.
        /// </summary>
        public void setClassAttrNames(string className, string attrName) {
            byte[] buf = Encoding.ASCII.GetBytes(className);
            frame[1] = (byte)buf.Length;
            Array.Copy(buf, 0, frame, 2, buf.Length);
            int pos = 2 + buf.Length;
            buf = Encoding.ASCII.GetBytes(attrName);
            frame[pos] = (byte)buf.Length;
            ++pos;
            Array.Copy(buf, 0, frame, pos, buf.Length);
        }

        /// <summary>
        /// Return the underlying byte array
        /// </summary>
        /// <returns></returns>
        public byte[] getFrame() {
            return frame;
        }
    }
}
