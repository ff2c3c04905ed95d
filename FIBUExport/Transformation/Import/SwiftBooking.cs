using FIBUExport.Configuration.Export.Swift;

namespace FIBUExport.Transformation.Import
{
	/// <summary>
	/// A booking ImportSwift made from one statement line (SwiftUmsatz) by a Swift rule or child rule.
	/// </summary>
	public class SwiftBooking : Booking
	{
		public SwiftBooking()
		{
			Reference = string.Empty;
			DocumentId = string.Empty;
			VoucherNumberString = string.Empty;
		}

		/// <summary>The statement line the booking comes from.</summary>
		public SwiftUmsatz SwiftUmsatz { get; set; }

		/// <summary>Invoice numbers of a debitor payment (InvoiceNumPatternId), comma separated.</summary>
		public string Reference { get; set; }

		/// <summary>The document id the rule's DocIdPatternId captured, empty when none.</summary>
		public string DocumentId { get; set; }

		/// <summary>Id of the rule (or child rule) that made the booking.</summary>
		public string RuleId { get; set; }
	}
}
