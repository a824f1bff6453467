/*
 * Holds one piece of TTP data: a type value, a more flag and a payload.
 */
using System;

namespace GalveRel.TTP
{
	/// <summary>
	/// Summary description for IrDaTtpStore.
	/// </summary>
	internal class TtpStore
	{
		private int type;
		private bool more;
		private byte[] data;
		/// <summary>
		/// Keeps the caller's array itself, not a copy.
		/// </summary>
		public TtpStore(int type, bool more, byte[] data)
		{
			this.type = type;
			this.more = more;
			this.data = data;
		}
		public TtpStore(int type, bool more, byte[] data, int start, int size)
		{
			this.type = type;
			this.more = more;
			byte[] mdata = new byte[size];
			// Copies size bytes starting at start into a new array, so later changes to the source
			// buffer do not reach this store.
			Array.Copy(data, start, mdata, 0, size);
			this.data = mdata;
		}
		public int getType() {
			return type;
		}
		public byte[] getData() {
			return data;
		}
		public bool getMore() {
			return more;
		}
	}
}
