using System;

namespace GalveRel
{
    #region LmpSNRMframe
    /// <summary>
    /// Frame SNRM LAP
    /// </summary>
    internal class LapSnrmFrame : LapFrame
    {
        // 0xFF | 0x83 | alamat asal (4 byte) | alamat tujuan (4 byte) | alamat koneksi | opsi negosiasi

        /// <summary>
        /// konstruktor dari frame mentah
        /// </summary>
        /// <param name="aframe">frame of LAP</param>
        public LapSnrmFrame(byte[] aframe)
            : base(aframe)
        {
        }

        /// <summary>
        /// konstruktor dari frame LAP
        /// </summary>
        /// <param name="frame">frame LAP</param>
        public LapSnrmFrame(LapFrame frame)
            : base(frame.Frame)
        {
        }

        /// <summary>
        /// Konstruktor dengan opsi negosiasi bawaan.
        /// </summary>
        /// <param name="setup">sertakan opsi negosiasi</param>
        public LapSnrmFrame(bool setup)
            : base(10 + (setup ? 22 : 0))
        {
            // With options the frame is 32 bytes; without them it is 10 bytes, and ResetFrame
            // reports that. Byte 10, the connection address, is left zero and set through
            // ConnectAddress.
            _frame[0] = 0xff;
            _frame[1] = 0x83;

            // Each option is a three-byte group: parameter identifier, length 1, value. Seven
            // groups fill bytes 11 to 31.
            if (setup)
            {
                // baud rate
                _frame[11] = 1;
                _frame[12] = 1;
                _frame[13] = 2;
                // maximum turnaround time
                _frame[14] = 0x82;
                _frame[15] = 1;
                _frame[16] = 1;
                // datasize
                _frame[17] = 0x83;
                _frame[18] = 1;
                _frame[19] = 1;
                // window size
                _frame[20] = 0x84;
                _frame[21] = 1;
                _frame[22] = 1;
                // addtional bof
                _frame[23] = 0x85;
                _frame[24] = 1;
                _frame[25] = 0x80;
                // min turnaraound
                _frame[26] = 0x86;
                _frame[27] = 1;
                _frame[28] = 1;
                // link disconnect
                _frame[29] = 0x08;
                _frame[30] = 1;
                _frame[31] = 0x80;
            }
        }

        /// <summary>
        /// Konstruktor dengan opsi negosiasi dari Options.
        /// </summary>
        /// <param name="opt"></param>
        public LapSnrmFrame(Options opt)
            : base(10 + (opt != null ? 22 : 0))
        {
            _frame[0] = 0xff;
            _frame[1] = 0x83;

            if (opt != null)
            {
                // baud rate
                _frame[11] = 1;
                _frame[12] = 1;
                // Only these values come from opt; the window size stays fixed at 1.
                _frame[13] = opt.Baud;
                // maximum turnaround time
                _frame[14] = 0x82;
                _frame[15] = 1;
                _frame[16] = opt.MaxTurn;
                // datasize
                _frame[17] = 0x83;
                _frame[18] = 1;
                _frame[19] = opt.DataSize;
                // window size
                _frame[20] = 0x84;
                _frame[21] = 1;
                _frame[22] = 1;
                // addtional bof
                _frame[23] = 0x85;
                _frame[24] = 1;
                _frame[25] = opt.Bofs;
                // min turnaraound
                _frame[26] = 0x86;
                _frame[27] = 1;
                _frame[28] = opt.MinTurn;
                // link disconnect
                _frame[29] = 0x08;
                _frame[30] = 1;
                _frame[31] = opt.LinkDis;
            }
        }

        /// <summary>
        /// Alamat pengirim.
        /// </summary>
        /// <value></value>
        public byte[] OrigAddressByte
        {
            get
            {
                byte[] addr = new byte[4];
                System.Array.Copy(this._frame, 2, addr, 0, 4);
                return addr;
            }
            set
            {
                // Exactly four bytes are copied from value, so a shorter array makes Array.Copy
                // throw.
                System.Array.Copy(value, 0, this._frame, 2, 4);
            }
        }


        /// <summary>
        /// Alamat Pengirim dlm bentuk Integer.
        /// </summary>
        /// <value></value>
        public int OrigAddressInt
        {
            get
            {
                int addr = 0;
                // Big-endian: bytes 12 34 56 78 give 0x12345678. A top byte of 0x80 or more gives
                // a negative int.
                addr = (_frame[2] << 24);
                addr |= (_frame[3] << 16);
                addr |= (_frame[4] << 8);
                addr |= this._frame[5];
                return addr;
            }
            set
            {
                _frame[2] = (byte)((value >> 24) & 0xff);
                _frame[3] = (byte)((value >> 16) & 0xff);
                _frame[4] = (byte)((value >> 8) & 0xff);
                _frame[5] = (byte)(value & 0xff);
            }
        }

        /// <summary>
        /// Alamat penerima.
        /// </summary>
        /// <value></value>
        public byte[] DestAddressByte
        {
            get
            {
                byte[] addr = new byte[4];
                System.Array.Copy(this._frame, 6, addr, 0, 4);
                return addr;
            }
            set
            {
                System.Array.Copy(value, 0, this._frame, 6, 4);
            }
        }

        /// <summary>
        /// Alamat penerima dlm bentuk Integer.
        /// </summary>
        /// <value></value>
        public int DestAddressInt
        {
            get
            {
                int addr = 0;
                addr = (_frame[6] << 24);
                addr |= (_frame[7] << 16);
                addr |= (_frame[8] << 8);
                addr |= this._frame[9];
                return addr;
            }
            set
            {
                _frame[6] = (byte)((value >> 24) & 0xff);
                _frame[7] = (byte)((value >> 16) & 0xff);
                _frame[8] = (byte)((value >> 8) & 0xff);
                _frame[9] = (byte)(value & 0xff);
            }
        }

        /// <summary>
        /// Frame tanpa alamat koneksi dan opsi negosiasi (panjang paling banyak 10).
        /// </summary>
        /// <value></value>
        public bool ResetFrame
        {
            get
            {
                return (this._frame.Length <= 10);
            }
        }


        /// <summary>
        /// Alamat koneksi yg diminta
        /// </summary>
        /// <value></value>
        public byte ConnectAddress
        {
            get
            {
                // The address sits in the upper seven bits of byte 10. The setter stores 5 as 0x0A
                // and drops bit 7, so 0x85 is also stored as 0x0A. Both accessors need a frame
                // longer than 10 bytes.
                return (byte)((_frame[10] & 0xfe) >> 1);
            }
            set
            {
                this._frame[10] = (byte)((value & 0x7f) << 1);
            }
        }

        /// <summary>
        /// Mengambil data opsi negosiasi.
        /// </summary>
        /// <returns></returns>
        public byte[] GetOptions()
        {
            // Options start after byte 10. On a 10-byte frame the size is -1, and the allocation
            // throws, so call this only when ResetFrame is false.
            byte[] data = new byte[this._frame.Length - 11];
            System.Array.Copy(this._frame, 11, data, 0, this._frame.Length - 11);
            return data;
        }

        /// <summary>
        /// Menyimpan opsi negosiasi ke Options.
        /// </summary>
        public void GetOption(Options opt)
        {
            // Passes the range from byte 11 up to the frame length.
            opt.SaveOptions(this._frame, 11, this._frame.Length);
        }
    }
    #endregion 

    #region LMPrdframe
    /// <summary>
    /// Frame RD LAP
    /// </summary>
    internal class LapRdFrame : LapFrame
    {

        /// <param name="frame">LAP frame</param>
        public LapRdFrame(byte[] frame)
            : base(frame)
        {
        }

        /// <param name="frame">LAP frame</param>
        public LapRdFrame(LapFrame frame)
            : base(frame.Frame)
        {
        }

        /// <summary>
        /// Konstruktor dari alamat:
        /// </summary>
        /// <param name="addr">LAP frame addr</param>
        public LapRdFrame(byte addr)
            : base(2)
        {
            // Address goes in the upper seven bits with the low bit cleared, so address 5 becomes
            // 0x0A. Byte 1 is the fixed control value.
            _frame[0] = (byte)(addr << 1 & 0xfe);
            _frame[1] = 0x43;
        }
    }
    #endregion

    #region LAPIframe
    /// <summary>
    /// Frame I LAP: alamat, control, lalu data.
    /// </summary>
    internal class LapIFrame : LapFrame
    {
        /// <param name="aframe">LAP frame</param>
        public LapIFrame(byte[] aframe)
            : base(aframe)
        {
        }

        /// <param name="frame">LAP Frame</param>
        public LapIFrame(LapFrame frame)
            : base(frame.Frame)
        {
        }

        /// <summary>
        /// Konstruktor frame I dengan alamat, Nr, Ns dan ukuran data
        /// </summary>
        /// <param name="addr">address frame LAP</param>
        /// <param name="nr">nomor frame yg diterima</param>
        /// <param name="ns">nomor frame yg dikirim</param>
        /// <param name="size">ukuran data</param>
        public LapIFrame(byte addr, int nr, int ns, int size)
            : base(2 + size)
        {
            // The frame is 2 + size bytes; data starts at index 2.
            SetAddr(addr);
            SetNrNs(nr, ns);
        }

        /// <param name="addr">alamat</param>
        public void SetAddr(byte addr)
        {
            _frame[0] = (byte)((addr << 1) & 0xfe);
        }

        /// <param name="nr">Nr 3 bit</param>
        /// <param name="ns">Ns 3 Bit</param>
        public void SetNrNs(int nr, int ns)
        {
            // Control byte: Nr in bits 7-5, bit 4 set, Ns in bits 3-1. Nr 3 and Ns 5 give 0x60 |
            // 0x10 | 0x0A = 0x7A. Both wrap modulo 8, so Nr 9 is stored as 1.
            _frame[1] = (byte)(((nr << 5) & 0xe0) |
                0x10 | ((ns << 1) & 0xe));

        }

        /// <value></value>
        public byte Nr
        {
            get
            {
                return (byte)((_frame[1] & 0xe0) >> 5);
            }
        }

        /// <value></value>
        public byte Ns
        {
            get
            {
                return (byte)((_frame[1] & 0x0e) >> 1);
            }
        }

        /// <summary>
        /// Data di frame setelah alamat dan control.
        /// </summary>
        /// <value></value>
        public byte[] Data
        {
            get
            {
                // Returns a copy; changing it does not change the frame.
                byte[] data = new byte[_frame.Length - 2];
                System.Array.Copy(_frame, 2, data, 0, _frame.Length - 2);
                return data;
            }
            set
            {
                // Oversized data is dropped silently. Shorter data leaves the remaining frame
                // bytes as they were.
                if (value.Length > _frame.Length - 2)
                {
                    return;
                }
                System.Array.Copy(value, 0, _frame, 2, value.Length);
            }
        }


        /// <summary>
        /// Menyalin data dari frame lain mulai byte ke-2.
        /// </summary>
        /// <param name="data"></param>
        public void CopyData(byte[] data)
        {
            // data is a whole frame: its first two bytes are skipped, and it must be at least 2
            // bytes long.
            if (data.Length > _frame.Length)
            {
                return;
            }
            System.Array.Copy(data, 2, _frame, 2, data.Length - 2);
        }
    }
    #endregion
}
