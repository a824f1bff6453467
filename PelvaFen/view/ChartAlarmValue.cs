
/*
 * Holds offset/width pairs for warning and failure bands on charts (resistance, ohmic, voltage,
 * temperature and S.G.), all of them doubles.
 */
namespace PelvaFen.view
{
	/// <summary>
	/// This is a struct, so assigning it copies all sixteen fields, and Reset changes only the copy
	/// it is called on.
	/// </summary>
	struct ChartAlarmValue
	{
		public double ResistanceWarnOffset;
		public double ResistanceWarnWidth;

		public double ResistanceFailOffset;
		public double ResistanceFailWidth;

		public double OhmWarnOffset;
		public double OhmWarnWidth;

		public double OhmFailOffset;
		public double OhmFailWidth;

		public double VoltUnderWidth;
		public double VoltOverOffset;
		public double VoltOverWidth;
	
		public double TempOverOffset;
		public double TempOverWidth;

		public double SGUnderWidth;
		public double SGOverOffset;
		public double SGOverWidth;

		/// <summary>
		/// Sets all sixteen fields to zero, the same state as a default-constructed value.
		/// </summary>
		public void Reset()
		{
			this.ResistanceWarnOffset = 0;
			this.ResistanceWarnWidth = 0;

			this.ResistanceFailOffset = 0;
			this.ResistanceFailWidth = 0;

			this.OhmWarnOffset = 0;
			this.OhmWarnWidth = 0;

			this.OhmFailOffset = 0;
			this.OhmFailWidth = 0;

			this.VoltUnderWidth = 0;
			this.VoltOverOffset = 0;
			this.VoltOverWidth = 0;

			this.TempOverOffset = 0;
			this.TempOverWidth = 0;

			this.SGUnderWidth = 0;
			this.SGOverOffset = 0;
			this.SGOverWidth = 0;
		}
	}
}
