/*
 * Supervisory LAP frame. It packs the receive count and the poll bit into control byte 1 and reads
 * them back through Nr.
 */
namespace GalveRel
{
	/// <summary>
	/// LapSFrame
	/// </summary>
	class LapSFrame : LapFrame
	{
		//m Constructors
		public LapSFrame(byte[] aframe) : base(aframe)
		{
		}

		public LapSFrame(LapFrame frame) : base(frame.Frame)
		{
		}

		public LapSFrame(byte addr, int nr) : base(2)
		{
			_frame[0] = (byte)((addr<<1) & 0xFE);
			// Low bits 01 mark the frame as supervisory, 0x10 sets poll, and nr fills bits 5-7. nr
			// 3 gives 0x71, and Nr reads it back as 3.
			_frame[1] = (byte)(0x10 | ((nr<<5) & 0xe0) | 0x01);
		}

		//m Header parameters
		public byte Nr
		{
			get {
				return (byte)(_frame[1] >> 5 & 0x7);
			}
		}
		public void SetType(byte type)
		{
			byte nByte = _frame[1];
			nByte &= 0xF3;
			nByte |=  (byte)(type << 2 & 0x0D);
			_frame[1] = nByte;
		}
	}
}
