using FIBUExport.Configuration.AccountFolder;
using FIBUExport.Configuration.Export;
using FIBUExport.Configuration.VATCodeFolder;

namespace FIBUExport.Transformation.Import
{
	/// <summary>
	/// One side of a booking: account and elements, VAT. Booking is the debit side, DetailBooking the credit side.
	/// </summary>
	public class BookingSide
	{
		public Account Element1 { get; set; }

		public string Element2 { get; set; }

		public string Element3 { get; set; }

		public string Element4 { get; set; }

		public string Element5 { get; set; }

		public VATCode VATCode { get; set; }

		public bool VATExclusive { get; set; }

		public bool VATRequired { get; set; }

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

		/// <summary>
		/// Takes the account and VAT code given and the rule side's elements 2..5 and VAT exclusivity.
		/// </summary>
		public void SetFrom(BookingRuleBasics rule, Account account, VATCode vatCode)
		{
			Element1 = account;
			Element2 = rule.Element2;
			Element3 = rule.Element3;
			Element4 = rule.Element4;
			Element5 = rule.Element5;
			VATCode = vatCode;
			VATRequired = vatCode != null;
			VATExclusive = rule.VATExclusive;
		}
	}
}
