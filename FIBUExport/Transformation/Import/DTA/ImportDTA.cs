using System.Collections.Generic;

namespace FIBUExport.Transformation.Import.DTA
{
	/// <summary>
	/// The import a DTA run hands to its export: a payment file makes no bookings, so there are
	/// none to export.
	/// </summary>
	public class ImportDTA : ImportStrategy
	{
		public override IEnumerable<Booking> GetExportBookings()
		{
			return new Booking[0];
		}
	}
}
