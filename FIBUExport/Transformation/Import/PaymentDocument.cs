using System;

namespace FIBUExport.Transformation.Import
{
	/// <summary>
	/// An open item (invoice) a debitor payment pays: the amount of the payment it receives.
	/// </summary>
	public class PaymentDocument
	{
		public PaymentDocument()
		{
			Number = string.Empty;
			Currency = string.Empty;
			Customer = string.Empty;
			Text = string.Empty;
		}

		public string Number { get; set; }

		public string Customer { get; set; }

		public string Currency { get; set; }

		/// <summary>The open amount of the document.</summary>
		public decimal OpAmount { get; set; }

		/// <summary>The part of the payment booked on the document.</summary>
		public decimal Amount { get; set; }

		public DateTime DocumentDate { get; set; }

		public DateTime DeadlineDate { get; set; }

		public string Text { get; set; }

		public bool Ignore { get; set; }

		public bool HighPriority { get; set; }
	}
}
