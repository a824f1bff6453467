/*
 * Wraps the address and raw hint bytes of a device found during discovery. It answers flag queries
 * by masking those bytes and builds readable summaries from them. Each flag property and the name
 * offset in ToInforString follow the same rule: a second hint byte is read only when byte 0 has
 * EXT1 set, and a third only when byte 1 also has EXT2 set.
 */
using System;
using System.Text;

namespace GalveRel
{
	/// <summary>
	/// LAP Device
	/// </summary>
	public class Device
	{
		// First two bytes of the raw info
		public const byte PnP		= 0x01;
		public const byte PDA		= 0x02;
		public const byte COMPUTER	= 0x04;
		public const byte PRINTER	= 0x08;
		public const byte MODEM		= 0x10;
		public const byte FAX		= 0x20;
		public const byte LAN		= 0x40;
		public const byte EXT1		= 0x80;

		// This pair of bytes is only present if ext1 is true
		public const byte TELEPHONE	= 0x01;
		public const byte SERVER	= 0x02;
		public const byte COMM		= 0x04;
		public const byte OBEX		= 0x20;
		public const byte EXT2		= 0x80;

		/// <summary>
		/// Raw info: hint byte 0, an optional hint byte 1 (present when EXT1 is set), then the
		/// ASCII device name.
		/// </summary>
		private byte[] _info;
		private int _address;

		//m Constructors
		public Device(int iAddress, byte[] iInfo)
		{
			_address = iAddress;
			_info = iInfo;
		}

		//m Queries
		public int Address
		{
			get {
				return _address;
			}
		}
		public string AddresHex
		{
			get {
				// On a little-endian host, GetBytes gives the low byte first, so reversing puts
				// the high byte first: 0x12345678 becomes "12-34-56-78".
				byte[] addr = BitConverter.GetBytes(_address);
				Array.Reverse(addr);
				return BitConverter.ToString(addr);
			}
		}
		public byte[] Info
		{
			get {
				return _info;
			}
		}
		public bool IsPnp
		{
			get {
				return _info.Length > 0 ? (_info[0] & PnP) != 0 : false;
			}
		}
		public bool IsPda
		{
			get {
				return _info.Length > 0 ? (_info[0] & PDA) != 0 : false;
			}
		}
		public bool IsComputer
		{
			get {
				return _info.Length > 0 ? (_info[0] & COMPUTER) != 0 : false;
			}
		}
		public bool IsPrinter
		{
			get {
				return _info.Length > 0 ? (_info[0] & PRINTER) != 0 : false;
			}
		}
		public bool IsModem
		{
			get {
				return _info.Length > 0 ? (_info[0] &  MODEM) != 0 : false;
			}
		}
		public bool IsFax
		{
			get {
				return _info.Length > 0 ? (_info[0] & FAX) != 0 : false;
			}
		}
		public bool IsLan
		{
			get {
				return _info.Length > 0 ? (_info[0] & LAN) != 0 : false;
			}
		}
		public bool IsExt1
		{
			get {
				return _info.Length > 0 ? (_info[0] & EXT1) != 0 : false;
			}
		}
		public bool IsExt2
		{
			get {
				// Byte 1 counts as a hint byte only when byte 0 has EXT1 set, so an EXT2 bit in
				// byte 1 is ignored otherwise.
				return _info.Length > 1 ? (_info[0] & EXT1) != 0 && (_info[1] & EXT2) != 0 : false;
			}
		}
		public bool IsTelephone
		{
			get {
				return _info.Length > 1 ? (_info[0] & EXT1) != 0 && (_info[1] & TELEPHONE) != 0 : false;
			}
		}
		public bool IsServer
		{
			get {
				return _info.Length > 1 ? (_info[0] & EXT1) != 0 && (_info[1] & SERVER) != 0 : false;
			}
		}
		public bool IsComm
		{
			get {
				return _info.Length > 1 ? (_info[0] & EXT1) != 0 && (_info[1] & COMM) != 0 : false;
			}
		}
		public bool IsObex
		{
			get {
				return _info.Length > 1 ? (_info[0] & EXT1) != 0 && (_info[1] & OBEX) != 0 : false;
			}
		}
		/// <summary>
		/// The name starts after the hint bytes, at offset 1, 2 or 3 depending on EXT1 and EXT2.
		/// For example, info {0x84, 0x20, 'P', 'C'} has EXT1 and COMPUTER in byte 0 and OBEX in
		/// byte 1 but no EXT2. The name is read from offset 2, giving "PC ( Computer OBEX)".
		/// </summary>
		public string ToInforString()
		{
			int len = _info.Length;
			StringBuilder sb = new StringBuilder();

			// Returning early on empty info keeps the indexing below from running on an empty
			// array.
			if(len == 0) {
				return "<no device information available>";
			}
			if(IsExt1) {
				if(IsExt2){
					if(len > 3){
						sb.Append(Encoding.ASCII.GetString(_info, 3, len - 3));
					} else {
						sb.Append("(empty device name)");
					}
				} else if(len > 2) {
					sb.Append(Encoding.ASCII.GetString(_info, 2, len - 2));
				} else {
					sb.Append("(empty device name)");
				}
			} else if(len > 1) {
				sb.Append(Encoding.ASCII.GetString(_info, 1, len - 1));
			} else {
				sb.Append("(empty device name)");
			}
			sb.Append(" ( ");
			if(IsPnp) {
				sb.Append("IrPNP ");
			}
			if(IsPda) {
				sb.Append("PDA ");
			}
			if(IsComputer) {
				sb.Append("Computer ");
			}
			if(IsPrinter) {
				sb.Append("Printer ");
			}
			if(IsModem) {
				sb.Append("Modem ");
			}
			if(IsFax) {
				sb.Append("Fax ");
			}
			if(IsLan) {
				sb.Append("IrLan ");
			}
			if(IsTelephone) {
				sb.Append("Telephone ");
			}
			if(IsServer) {
				sb.Append("FileServer ");
			}
			if(IsComm) {
				sb.Append("COMM");
			}
			if(IsObex) {
				sb.Append("OBEX");
			}				
			sb.Append(")");

			return sb.ToString();
		}

		/// <summary>
		/// Appends the hint bytes as two-digit hex after the text summary, one byte per extension
		/// flag that is set.
		/// </summary>
		public string ToInfoStringPlus()
		{
			StringBuilder sb = new StringBuilder();

			sb.Append(ToInforString());

			if(_info.Length > 0) {
				sb.Append(" ").Append(_info[0].ToString("X2"));
				if(IsExt1) {
					sb.Append(" ").Append(_info[1].ToString("X2"));
					if(IsExt2) {
						sb.Append(" ").Append(_info[2].ToString("X2"));
					}
				}
			}

			return sb.ToString();
		}
	}
}
