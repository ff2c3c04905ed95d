/*
 * Which EFT data a rule books from; new EFTBookingRules use PAYMENT.
 */
namespace FIBUExport.Configuration.Export.EFT
{
	public enum EFTSourceType
	{
		PAYMENT,
		REVENUE,
		DEPOSIT,
		OUT_DEPOSIT,
		ACQUIRER_SETTLEMENT,
		ACQUIRER_TRANSACTION
	}
}
