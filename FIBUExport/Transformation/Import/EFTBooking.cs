using System.Collections.Generic;
using FIBUExport.Configuration.Export.EFT;
using FIBUExport.Configuration.OrganizationFolder;
using FIBUExport.Configuration.ProductFolder;

namespace FIBUExport.Transformation.Import
{
	/// <summary>
	/// A booking made by ImportEFT from one record (single posting) or from the records one rule
	/// sums per day, branch and product (grouped posting). An unprocessed booking has no rule; it
	/// describes the record no rule matched.
	/// </summary>
	public class EFTBooking : Booking
	{
		public EFTBooking()
		{
			Records = new List<EFTRecord>();
		}

		public EFTBookingRule Rule { get; set; }

		public CPBranch CPBranch { get; set; }

		public Product Product { get; set; }

		/// <summary>The records whose amounts make up this booking.</summary>
		public List<EFTRecord> Records { get; set; }
	}
}
