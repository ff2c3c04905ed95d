namespace FIBUExport.Transformation.Import
{
	/// <summary>
	/// A debitor payment: the booking of a statement line a Debitor rule took. A payment the review
	/// finds unresolved (SaveAndRemove) is not exported but kept in the SwiftPaymentPool for a later run.
	/// </summary>
	public class SwiftPayment : Payment
	{
		public SwiftBooking SwiftBooking { get; set; }

		/// <summary>True when the documents come from the accounting program (a linked debitor export).</summary>
		public bool ExtDataRequired { get; set; }

		public bool SaveAndRemove { get; set; }
	}
}
