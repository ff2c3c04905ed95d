namespace FIBUExport.Configuration
{
	/// <summary>
	/// Which amount of a card-payment record a booking rule books.
	/// </summary>
	public enum AmountSourceType
	{
		GROSS,
		NET,
		COMMISSION,
		ROUNDING,
		ORIGINALAMOUNT,
		AMOUNT,
		REDUCED_AMOUNT,
		COMMISSION_AMOUNT,
		RETURNED_COMMISSION_AMOUNT,
		CREDIT,
		DEBIT,
		ARITHMETICAL,
		FEE,
		AGENCY,
		RESERVE,
		PAYMENT
	}
}
