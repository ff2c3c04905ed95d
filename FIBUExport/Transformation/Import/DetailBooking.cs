using FIBUExport.Configuration.AccountFolder;
using FIBUExport.Configuration.VATCodeFolder;

namespace FIBUExport.Transformation.Import
{
	/// <summary>
	/// The credit side of a Booking: account and elements, VAT, booking text and voucher number.
	/// </summary>
	public class DetailBooking
	{
		public string BookingText { get; set; }

		public Account Element1 { get; set; }

		public string Element2 { get; set; }

		public string Element3 { get; set; }

		public string Element4 { get; set; }

		public string Element5 { get; set; }

		public VATCode VATCode { get; set; }

		public bool VATExclusive { get; set; }

		public bool VATRequired { get; set; }

		public string VoucherNumberString { get; set; }

		public string Currency { get; set; }

		/// <summary>
		/// Element 1..5 as text (element 1 = account number).
		/// </summary>
		public string GetElement(int index)
		{
			switch (index)
			{
				case 1: return Element1 != null ? Element1.AccountNo : null;
				case 2: return Element2;
				case 3: return Element3;
				case 4: return Element4;
				case 5: return Element5;
			}
			return null;
		}
	}
}
