namespace FIBUExport.Transformation.Import.DTA
{
	/// <summary>One payment of a DTA payment list (one CSV line).</summary>
	public class DTAPayment
	{
		public string Name { get; set; }

		public string Address1 { get; set; }

		public string Address2 { get; set; }

		public string IBAN { get; set; }

		public decimal Amount { get; set; }

		public string Currency { get; set; }

		/// <summary>BIC of the beneficiary's bank; empty when the IBAN names it (Swiss IBAN).</summary>
		public string BIC { get; set; }
	}
}
