namespace FIBUExport.Transformation.Import
{
	/// <summary>
	/// The credit side of a Booking: account, elements and VAT (BookingSide), booking text and voucher number.
	/// </summary>
	public class DetailBooking : BookingSide
	{
		public string BookingText { get; set; }

		public string VoucherNumberString { get; set; }

		public string Currency { get; set; }
	}
}
