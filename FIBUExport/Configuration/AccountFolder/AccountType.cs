namespace FIBUExport.Configuration.AccountFolder
{
	/// <summary>Kind of ledger account.</summary>
	public enum AccountType
	{
		financial,
		debitor,
		creditor
	}
}
