/*
 * Wraps a raw IrLAP frame: byte 0 holds the address and the command/response bit, and byte 1 is
 * the control field. newFrame reads the control field and picks the subclass, and the query
 * properties mask fields out of the same array in place. Discovery-only fields are read at fixed
 * offsets 11 and 12.
 */
using System;
namespace GalveRel
{
	/// <summary>
	/// LAP frame
	/// </summary>
	//LAPdefs
	internal class LapFrame
	{
		//m Commands
		public const byte SNRMc   = 0x80 | 0x03;
		public const byte DISCc   = 0x40 | 0x03;
		public const byte XIDc    = 0x2C | 0x03;
		public const byte UIDc    = 0x00 | 0x03;

		//m Responses
		public const byte RNRMr   = 0x80 | 0x03;
		public const byte UAr     = 0x60 | 0x03;
		public const byte FRMRr   = 0x80 | 0x07;
		public const byte DMr     = 0x0C | 0x03;
		public const byte RDr     = 0x40 | 0x03;
		public const byte UIr     = 0x00 | 0x03;
		public const byte XIDr    = 0xAC | 0x03;

		public const byte TEST    = 0xE0 | 0x03;
		//S-Frames
		public const byte RR  = 0x00;
		public const byte RNR = 0x01;
		public const byte REJ = 0x02;
		public const byte SREJ= 0x03;

		protected byte[] _frame;

		//m Constructors
		public LapFrame(byte[] aframe)
		{
			_frame = aframe;
		}

		public LapFrame(int size)
		{
			_frame = new byte[size];
		}
		//
		// This function creates a LapFrame based on the next byte in the frame
		//
		//m Frame creation
		public static LapFrame newFrame(byte[] aframe)
		{
			byte mask;
			byte b;

			mask = aframe[1];

			if((mask & 3) == 0x03)
			{
				if((mask & ~0x10) == XIDc) // mask out final Bit, 
				{
					return new LapXIDFrame(aframe);
				}
				else if((b=(byte)(mask & ~0x10)) == SNRMc)
				{
					return new LapSnrmFrame(aframe);
				}
				else if(b == XIDr)
				{
					return new LapXIDFrame(aframe);
				}
				else if(b == UAr) // mask out final Bit
				{
					return new LapUaFrame(aframe);
				}
			}
			if((mask & 3) == 0x01)
			{
				return new LapSFrame(aframe);
			}
			if((mask & 1) == 0) {
				return new LapIFrame(aframe);
			}
		
			return new LapFrame(aframe);
		}

		public static LapFrame newFrame(Frame aframe)
		{
			int length;
			byte[] dorm;

			length = aframe.Length;

			dorm = new byte[length];

			// Copies exactly Length bytes, so the new frame owns its own array and is sized to the
			// valid data rather than to the source buffer.
			Array.Copy(aframe.Data, 0, dorm, 0, length);
			return newFrame(dorm);
		}

		//m Queries
		public bool IsUnnumbered
		{
			get {
				return (_frame[1] & 0x03) == 0x03;
			}
		}
		public bool IsSupervisory
		{
			get {
				return (_frame[1] & 0x03) == 0x01;
			}
		}
		public bool IsInformation
		{
			get {
				return (_frame[1] & 0x01) == 0x00;
			}
		}
       
		/// <summary>
		/// Bit 0 of the address byte is 1 for a command and 0 for a response, so IsControl and
		/// IsResponse are always opposites.
		/// </summary>
		public bool IsControl
		{
			get {
				return (_frame[0] & 0x01) == 0x01;
			}
		}
		public void SetControl()
		{
			_frame[0] |= 1;
		}

		public bool IsResponse
		{
			get {
				return (_frame[0] & 0x01) == 0x00;
			}
		}
		public void SetResponse()
		{
			_frame[0] &= 0xFE;
		}

		/// <summary>
		/// Poll and final share bit 0x10 of the control byte. Which one it means depends on whether
		/// the frame is a command or a response.
		/// </summary>
		public bool IsPoll
		{
			get {
				return (_frame[1] & 0x10) == 0x10;
			}
		}
		public void SetPoll()
		{
			_frame[1] |= 0x10;
		}
               
		public bool IsFinal
		{
			get {
				return (_frame[1] & 0x10) == 0x10;
			}
		}
		public void SetFinal()
		{
			_frame[1] |= 0x10;
		}

		public byte UnnumberedControl()
		{
			return (byte)(_frame[1] & ~0x10);
		}
		public byte UnnumberedResponse()
		{
			return (byte)(_frame[1] & ~0x10);
		}

		public int Slot
		{
			get {
				return _frame[12];
			}
		}
		/// <summary>
		/// Decodes the low two bits of byte 11: 0 gives 1, 1 gives 6, 2 gives 8, and 3 gives 16
		/// slots.
		/// </summary>
		public int MaxSlot
		{
			get {
				int temp1=_frame[11] & 0x03;

				switch (temp1)
				{
				  case 0:
					  return 1;
				  case 1:
					  return 6;
				  case 2:
					  return 8;
				  default:
					  return 16;
				}
			}
		}
		public bool IsAddressConflict
		{
			get {
				return (_frame[11] & 0x04) == 0x04;
			}
		}
		public bool IsEndDiscovery
		{
			get {
				// Slot value 0xFF in byte 12 marks the end of discovery.
				return _frame[12] == 0xFF; 
			}
		}
		public byte SupervisoryControl
		{
			get {
				// Takes bits 2-3 of the control byte: 0x15 & 0x0C = 0x04, shifted right by 2 gives
				// 1 (RNR).
				return (byte)((_frame[1] & 0x0C) >> 2);
			}
		}
		public byte supervisoryResponse
		{
			get {
				return (byte)((_frame[1] & 0x0C) >> 2);
			}
		}
		public byte Address
		{
			get {
				// The seven bits above the command/response bit: 0x05 gives address 2.
				return (byte)((_frame[0] >> 1) & 0x7F);
			}
		}
		public byte[] Frame
		{
			get {
				// Returns the live array, so changes made by callers write through to this frame.
				return _frame;
			}
		}
		public override string ToString()
		{
			return BitConverter.ToString(_frame);
		}
	}
}
