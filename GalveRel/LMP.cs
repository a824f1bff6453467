using System;
using GalveRel;

namespace GalveRel {
	/// <summary>
	/// LMP control Frame properties
	/// </summary>
	class LmpFrame {
		/// <summary>
		/// Opcodes for LMP control frames.
		/// </summary>
		public const byte LMPCONNECT = 1;
		public const byte LMPDISCONNECT = 2;
		public const byte LMPACCESSMODE = 3;
		/// <summary>
		/// The LMP header starts at byte 2. Byte 2 holds the control bit and DLSAP, byte 3 the
		/// SLSAP, and byte 4 the A bit and opcode.
		/// </summary>
		protected byte[] frame;

		/// <summary>
		/// Initialize frame from byte array
		/// </summary>
		/// <param name="iframe"></param>
		public LmpFrame(byte[] iframe) {
			frame = iframe;
		}

		/// <summary>
		/// Initialize frame with given size
		/// </summary>
		/// <param name="size"></param>
		public LmpFrame(int size) {
			// Two extra bytes in front of the LMP header. LmpControlFrame(int) adds two more.
			frame = new byte[size + 2];
		}

		/// <summary>
		/// Verify, if this frame is a control frame or data frame
		/// </summary>
		/// <returns></returns>
		public bool isControl() {
			return ((frame[2] & 0x80) == 0x80);
		}

		/// <summary>
		/// Set the control bit in the byte array
		/// </summary>
		public void setControl() {
			frame[2] |= 0x80;
		}

		/// <summary>
		/// Verify, if this frame is a first segment (A-bit set)
		/// </summary>
		/// <returns></returns>
		public bool isABit() {
			return ((frame[4] & 0x80) == 0x80);
		}

		/// <summary>
		/// Set the A-Bit indicating that this is the first segment
		/// </summary>
		public void setABit() {
			// Clearing then setting bit 7 keeps the opcode bits intact.
			byte z = (byte)(frame[4] & 0x7f);
			z |= 0x80;
			frame[4] = (byte)z;
		}

		/// <summary>
		/// Get the destination LSAP
		/// </summary>
		/// <returns></returns>
		public byte getDlsap() {
			return (byte)(frame[2] & 0x7f);
		}

		/// <summary>
		/// Set the destination LSAP
		/// </summary>
		/// <param name="lsap"></param>
		public void setDlsap(byte lsap) {
			byte z = (byte)(frame[2] & 0x80);
			// lsap must be below 0x80. Its bit 7 is not masked and would set the control bit.
			z |= lsap;
			frame[2] = z;
		}

		/// <summary>
		/// Get the source LSAP
		/// </summary>
		/// <returns></returns>
		public byte getSlsap() {
			return (byte)(frame[3] & 0x7f);
		}

		/// <summary>
		/// Set the source LSAP
		/// </summary>
		/// <param name="lsap"></param>
		public void setSlsap(byte lsap) {
			byte z = (byte)(frame[3] & 0x80);
			z |= lsap;
			frame[3] = z;
		}

		/// <summary>
		/// Get the operational code
		/// </summary>
		/// <returns></returns>
		public byte getOpcode() {
			return (byte)(frame[4] & 0x7f);
		}

		/// <summary>
		/// Set the operational code
		/// </summary>
		/// <param name="opcode"></param>
		public void setOpcode(byte opcode) {
			byte z = frame[4];
			z &= 0x80;
			z |= (byte)(opcode & 0x7f);
			frame[4] = z;
		}

		/// <summary>
		/// Get the optional parameters
		/// </summary>
		/// <param name="nr"></param>
		/// <returns></returns>
		public byte getParameter(int nr) {
			// nr 1 is byte 5, the first byte after the opcode. nr 0 returns the opcode byte
			// itself.
			return (frame[4 + nr]);
		}

		/// <summary>
		/// Set the optional parameters
		/// </summary>
		/// <param name="nr"></param>
		/// <param name="value"></param>
		public void setParameter(int nr, int value) {
			frame[4 + nr] = (byte)value;
		}

		/// <summary>
		/// Get this frame as byte array
		/// </summary>
		/// <returns></returns>
		public byte[] getFrame() {
			return frame;
		}

		/// <summary>
		/// Return only the data part as byte array
		/// </summary>
		/// <returns></returns>
		public byte[] getData() {
			// For data frames the payload starts at byte 4, right after the two LSAP bytes.
			byte[] ret = new byte[frame.Length - 4];
			Array.Copy(frame, 4, ret, 0, frame.Length - 4);
			return ret;
		}

		/// <summary>
		/// Copy data into frame
		/// </summary>
		/// <param name="data"></param>
		public void putData(byte[] data) {
			Array.Copy(data, 0, frame, 4, data.Length);
		}

		/// <summary>
		/// Get the control data
		/// </summary>
		/// <returns></returns>
		public byte[] getControlData() {
			// Skips the opcode at byte 4 and the byte at 5. Frames under 6 bytes give an empty
			// array instead of a negative length.
			if (frame.Length < 6) {
				return new byte[0];
			}
			byte[] ret = new byte[frame.Length - 6];
			Array.Copy(frame, 6, ret, 0, frame.Length - 6);
			return ret;
		}
	}

	/// <summary>
	/// Specialized class for control frames
	/// </summary>
	class LmpControlFrame : LmpFrame {
		/// <summary>
		/// Decode frame from byte array
		/// </summary>
		/// <param name="iframe"></param>
		public LmpControlFrame(byte[] iframe) : base(iframe) { }

		/// <summary>
		/// Initialize Frame with given size
		/// </summary>
		/// <param name="size"></param>
		public LmpControlFrame(int size) : base(size + 2) { }

		/// <summary>
		/// Initialize frame with all the parameters
		/// </summary>
		/// <param name="dlsap"></param>
		/// <param name="slsap"></param>
		/// <param name="opcode"></param>
		/// <param name="abit"></param>
		/// <param name="parms"></param>
		public LmpControlFrame(byte dlsap, byte slsap, byte opcode, bool abit, byte[] parms) : base(3 + parms.Length) {
			// For example 2 parameters give 7 bytes: 2 leading bytes, 3 header bytes, then the
			// parameters at 5 and 6.
			frame[2] = (byte)(0x80 | dlsap);
			frame[3] = slsap;
			frame[4] = (byte)((abit ? 0x80 : 0) | opcode);
			Array.Copy(parms, 0, frame, 5, parms.Length);
		}
	}
}
