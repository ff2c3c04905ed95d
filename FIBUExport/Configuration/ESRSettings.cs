namespace FIBUExport.Configuration
{
	/// <summary>Layout and data of the ESR credit slips the client prints.</summary>
	public class ESRSettings
	{
		public ESRSettings()
		{
			ESRType = ESRType.ESR;
			Recipient1Line1 = Recipient1Line2 = Recipient1Line3 = Recipient1Line4 = Recipient1Line5 = "";
			Recipient2Line1 = Recipient2Line2 = Recipient2Line3 = Recipient2Line4 = Recipient2Line5 = "";
			PostAccountNo = "";
			InternalUserNo = "";
			ESRTitle = "";
			ESRText = "";
		}

		public ESRType ESRType { get; set; }

		public string Recipient1Line1 { get; set; }
		public string Recipient1Line2 { get; set; }
		public string Recipient1Line3 { get; set; }
		public string Recipient1Line4 { get; set; }
		public string Recipient1Line5 { get; set; }

		public string Recipient2Line1 { get; set; }
		public string Recipient2Line2 { get; set; }
		public string Recipient2Line3 { get; set; }
		public string Recipient2Line4 { get; set; }
		public string Recipient2Line5 { get; set; }

		/// <summary>Post account number, e.g. "01-12345-6"; "" while none is set.</summary>
		public string PostAccountNo { get; set; }

		/// <summary>Six-digit BESR identification that starts every reference number.</summary>
		public string InternalUserNo { get; set; }

		public string ESRTitle { get; set; }

		public string ESRText { get; set; }

		/// <summary>Print offsets in millimetres.</summary>
		public int TopOffset { get; set; }
		public int LeftOffset { get; set; }
	}
}
