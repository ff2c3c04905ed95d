namespace FIBUExport.Configuration
{
	/// <summary>Side of the source account of a booking rule.</summary>
	public enum DCFlagType
	{
		DEBIT,
		CREDIT
	}
}
