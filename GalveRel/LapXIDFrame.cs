/*
 * Reads and writes the fields of an XID frame held in the base class's _frame array, which is 14
 * fixed bytes followed by an information field. Bytes 3 to 6 and 7 to 10 hold the source and
 * destination addresses. Byte 11 packs a slot-count code and an address-conflict bit, and byte 12
 * holds the slot number. Every accessor works in place on _frame, so a change shows in the frame
 * bytes at once.
 */
using System;

namespace GalveRel
{
    class LapXIDFrame : LapFrame
    {
        public LapXIDFrame( byte[] aframe) : base( aframe)
        {
        }
        public LapXIDFrame( LapFrame frame):base( frame.Frame)
        {
        }
        /// <summary>
        /// Builds a frame of 14 header bytes plus additionalSize info bytes; bytes 0 and 1 take one
        /// fixed pair of values for a response and another for a command.
        /// </summary>
        public LapXIDFrame( bool response, int additionalSize)
            : base( 14+additionalSize)
        {
            if( response)
            {
                _frame[ 0] = 0xFE;
                _frame[ 1] = 0xBF;
            }
            else
            {
                _frame[ 0] = 0xFF;
                _frame[ 1] = 0x2F;
            }
            _frame[ 2] = 0x01;      // XID Format type
            _frame[ 13] = 0;        // XID flags
        }
        public Byte[] OrigAddressByte
        {
            get
            {
                Byte[] ret = new Byte[4];
                ret[ 0] = _frame[ 3];
                ret[ 1] = _frame[ 4];
                ret[ 2] = _frame[ 5];
                ret[ 3] = _frame[ 6];
                return ret;
            }
            set
            {
                _frame[ 3] = value[ 0];
                _frame[ 4] = value[ 1];
                _frame[ 5] = value[ 2];
                _frame[ 6] = value[ 3];
            }
        }
        /// <summary>
        /// Big-endian: bytes 12 34 56 78 read as 0x12345678, and a first byte of 0x80 or more gives
        /// a negative int.
        /// </summary>
        public int OrigAddressInt
        {
            get
            {
                int ret = 0;
                ret = (int)((_frame[ 3] << 24) & 0xFF000000);
                ret |= (_frame[ 4] << 16) & 0xFF0000;
                ret |= (_frame[ 5] << 8) & 0xFF00;
                ret |= _frame[ 6] & 0xFF;
                return ret;
            }
            set
            {
                _frame[ 3] = (byte)((value >> 24) & 0xFF);
                _frame[ 4] = (byte)((value >> 16) & 0xFF);
                _frame[ 5] = (byte)((value >> 8) & 0xFF);
                _frame[ 6] = (byte)(value & 0xFF);
            }
        }

        public Byte[] DestAddressByte
        {
            get
            {
                Byte[] ret = new Byte[4];
                ret[ 0] = _frame[ 7];
                ret[ 1] = _frame[ 8];
                ret[ 2] = _frame[ 9];
                ret[ 3] = _frame[ 10];
                return ret;
            }
            set
            {
                _frame[ 7] = value[ 0];
                _frame[ 8] = value[ 1];
                _frame[ 9] = value[ 2];
                _frame[ 10] = value[ 3];
            }
        }
        public int DestAddressInt
        {
            get
            {
                int ret = 0;
                ret = (int)((_frame[ 7] << 24) & 0xFF000000);
                ret |= (_frame[ 8] << 16) & 0xFF0000;
                ret |= (_frame[ 9] << 8) & 0xFF00;
                ret |= _frame[ 10] & 0xFF;
                return ret;
            }
            set
            {
                _frame[ 7] = (byte)((value >> 24) & 0xFF);
                _frame[ 8] = (byte)((value >> 16) & 0xFF);
                _frame[ 9] = (byte)((value >> 8) & 0xFF);
                _frame[ 10] = (byte)(value & 0xFF);
            }
        }
        /// <summary>
        /// Keeps the upper six bits of byte 11 and writes a two-bit code: 6 slots as 1, 8 as 2 and
        /// 16 as 3, while 1, 7 and any other count leave code 0. Example: 8 slots with byte 11 at
        /// 0x04 gives 0x06.
        /// </summary>
        public void SetMaxSlot( int slots)
        {
            byte mask = (byte)(_frame[ 11] & 0xFC);
            switch( slots)
            {
                case 6:
                    mask |= 0x01;
                    break;
                case 8:
                    mask |= 0x02;
                    break;
                case 16:
                    mask |= 0x03;
                    break;
                case 1:
                    break;
                case 7:
                    break;
            }
            _frame[ 11] = mask;
        }
        /// <summary>
        /// Changes only bit 0x04 of byte 11, leaving the slot code intact.
        /// </summary>
        public void SetAddressConflict( bool value)
        {
            if( value)
            {
                _frame[ 11] |= 0x04;
            }
            else
            {
                _frame[ 11] &= 0xFB;
            }
        }
        public void SetSlot( int slot)
        {
            // Only the low byte is kept, so slot 300 is stored as 44.
            _frame[ 12] = (Byte)(slot & 0xFF);
        }
        /// <summary>
        /// A copy of everything after the 14 header bytes; it is empty when the frame has no info.
        /// </summary>
        public Byte[] Info
        {
            get
            {
                Byte[] ret = new Byte[ _frame.Length - 14];
                Array.Copy( _frame, 14, ret, 0, ret.Length);
                return ret;
            }
            set
            {
                // Copies exactly as many bytes as the info area holds, so value must be at least
                // that long, and any extra bytes are ignored.
                Array.Copy( value, 0, _frame, 14, Info.Length);
            }
        }
    }
}
