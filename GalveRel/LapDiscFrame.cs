namespace GalveRel
{
	/// <summary>
	/// LapDiscFrame
	/// </summary>
	//lap external defs
	class LapDiscFrame : LapFrame
	{
		//m Constructors
		public LapDiscFrame(byte[] frame) : base(frame)
		{
		}
		public LapDiscFrame(LapFrame frame) : base(frame.Frame)
		{
		}
		public LapDiscFrame(byte addr) : base(2)
		{
			// The address fills the upper seven bits and bit 0 set marks a command. For example,
			// address 0x12 gives 0x25.
			_frame[0] = (byte)((addr << 1 & 0xFE) | 0x01);
			_frame[1] = 0x40 | 0x03;
		}
	}
}
