namespace FIBUExport.Configuration.Export
{
	/// <summary>
	/// Whether bookings of a rule are compounded into one booking.
	/// </summary>
	public enum ConsolidationLevel
	{
		NO_COMPOUNDING,
		COMPOUNDING
	}
}
