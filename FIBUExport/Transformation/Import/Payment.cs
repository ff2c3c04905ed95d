using System.Collections.Generic;

namespace FIBUExport.Transformation.Import
{
	/// <summary>
	/// An incoming payment with the documents (open items) it pays.
	/// </summary>
	public class Payment
	{
		public Payment()
		{
			Documents = new List<PaymentDocument>();
		}

		public List<PaymentDocument> Documents { get; set; }
	}
}
