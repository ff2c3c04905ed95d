namespace FIBUExport.Configuration.Export.EFT
{
	/// <summary>
	/// Which date a compounded EFT booking is posted on.
	/// </summary>
	public enum EFTPostingLevel
	{
		none,
		TransactionDate,
		DepositPostingDate,
		FileTransferDate,
		FileCreationDate,
		PaymentTransactionDate
	}
}
