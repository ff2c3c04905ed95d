using FIBUExport.Configuration.Export.ESR;
using FIBUExport.Configuration.OrganizationFolder;

namespace FIBUExport.Transformation.Import
{
	/// <summary>
	/// A booking ImportESR made from one ESR credit record. An unprocessed booking has no rule; it
	/// describes the record no rule took.
	/// </summary>
	public class ESRBooking : Booking
	{
		public ESRBookingRule Rule { get; set; }

		public CPBranch CPBranch { get; set; }

		public ESRRecord Record { get; set; }
	}
}
