using System;
namespace GalveRel
{
	/// <summary>
	/// LapUaFrame
	/// </summary>
	class LapUaFrame : LapFrame
	{
		//m Constructors
		public LapUaFrame(byte[] aframe) : base(aframe)
		{
		}

		public LapUaFrame(LapFrame _frame) : base(_frame.Frame)
		{
		}

		/// <summary>
		/// This constructor creates a UA packet
		/// caddr - the client's address resulting from discovery
		/// establish - whether or not to include parameters.  for discovery,
		/// this will be false
		/// </summary>
		public LapUaFrame(byte caddr, bool establish) : base(10 + (establish ? 21 : 0))
		{
			// Bit 0 clear marks this as a response.
			_frame[0] = (byte)((caddr << 1) & 0xFE);
			_frame[1] = 0x60 | 0x03;  // UA
		}

		//m Header parameters
		public byte[] OrigAddressByte
		{
			get {
				byte[] addr = new byte[4];
				Array.Copy(_frame,2,addr,0,4);
				return addr;
			}
			set {
				// The value must hold at least four bytes.
				Array.Copy(value,0,_frame,2,4);
			}
		}
		public int OrigAddressInt
		{
			get {
				int addr = 0;
				// Addresses are stored most significant byte first. For example, bytes 12 34 56 78
				// give 0x12345678. The uint mask widens the expression, and the int cast keeps the
				// top byte in the sign bit.
				addr  = (int)((_frame[2]<<24) & 0xFF000000);
				addr |= (_frame[3]<<16) & 0x00FF0000;
				addr |= (_frame[4]<<8) & 0x0000FF00;
				addr |= (_frame[5]) & 0x000000FF;
				return addr;
			}
			set {
				_frame[2]  = (byte)((value & 0xFF000000) >>24);
				_frame[3]  = (byte)((value & 0x00FF0000) >>16);
				_frame[4]  = (byte)((value & 0x0000FF00) >>8);
				_frame[5]  = (byte)((value & 0x000000FF));
			}
		}

		public byte[] DestAddressByte
		{
			get {
				byte[] addr = new byte[4];
				Array.Copy(_frame,6,addr,0,4);
				return addr;
			}
			set {
				Array.Copy(value,0,_frame,6,4);
			}
		}
		public int DestAddressInt
		{
			get {
				int addr = 0;
				addr  = (int)((_frame[6]<<24) & 0xFF000000);
				addr |= (_frame[7]<<16) & 0x00FF0000;
				addr |= (_frame[8]<<8) & 0x0000FF00;
				addr |= (_frame[9]) & 0x000000FF;
				return addr;
			}
			set {
				_frame[6]  = (byte)((value & 0xFF000000) >>24);
				_frame[7]  = (byte)((value & 0x00FF0000) >>16);
				_frame[8]  = (byte)((value & 0x0000FF00) >>8);
				_frame[9]  = (byte)((value & 0x000000FF));
			}
		}

		/// <summary>
		/// This writes up to index 30, so call it only on a frame built with establish true, or it
		/// throws.
		/// </summary>
		public void SetDefaultParameters()
		{
			_frame[10] = 0x01;                // length of ConnectionParameters p.38
			_frame[11] = 0x01;                // PI baud rate capability p.38
			_frame[12] = 0x02;	          // 9600
			_frame[13] = 0x82;                // PI data size
			_frame[14] = 0x01;                // 128 negotiable
			_frame[15] = 0x01;                // #1 byte, p.38
			_frame[16] = 0x83;		  
			_frame[17] = 0x01;                // Max Turnaround Time p.38
			_frame[18] = 0x01;                //      500ms
			_frame[19] = 0x84;		  // Data Size p.39
			_frame[20] = 0x01;                // #1 byte
			_frame[21] = 0x01;                //     128bytes
			_frame[22] = 0x85;		  // Additional BOFS p.39
			_frame[23] = 0x01;		  // length of AddBOFS capability parameter
			_frame[24] = 0x80;                //     0 byte
			_frame[25] = 0x86;		  // Min Turnaround time p.39
			_frame[26] = 0x01;                // #1 byte, p.38
			_frame[27] = 0x01;                // 10ms?
			_frame[28] = 0x08;		  // Disconnect/Threshold time p.40
			_frame[29] = 0x01;                // length, p.38
			_frame[30] = 0x80;                // 3s
		}

		/// <summary>
		/// Same layout as SetDefaultParameters, but the bytes at 12, 15, 18, 24, 27 and 30 come
		/// from opt.
		/// </summary>
		public void SetParameters(Options opt)
		{
			_frame[10] = 0x01;                // length of ConnectionParameters p.38
			_frame[11] = 0x01;                // PI baud rate capability p.38
			_frame[12] = opt.Baud;
			_frame[13] = 0x82;                // PI data size
			_frame[14] = 0x01;                // 128 negotiable
			_frame[15] = opt.MaxTurn;
			_frame[16] = 0x83;		  
			_frame[17] = 0x01;                // Max Turnaround Time p.38
			_frame[18] = opt.DataSize;
			_frame[19] = 0x84;		  // Data Size p.39
			_frame[20] = 0x01;                // #1 byte
			_frame[21] = 0x01;                //     128bytes
			_frame[22] = 0x85;		  // Additional BOFS p.39
			_frame[23] = 0x01;		  // length of AddBOFS capability parameter
			_frame[24] = opt.Bofs;
			_frame[25] = 0x86;		  // Min Turnaround time p.39
			_frame[26] = 0x01;                // #1 byte, p.38
			_frame[27] = opt.MinTurn;
			_frame[28] = 0x08;		  // Disconnect/Threshold time p.40
			_frame[29] = 0x01;                // length, p.38
			_frame[30] = opt.LinkDis;
		}

		public void GetOption(Options opt) 
		{
			// Parameters start at index 10, right after the two addresses.
			opt.SaveOptions(_frame, 10 , _frame.Length);
		}
	} // Structure for UA Frame
}
