using System.Collections.Generic;

namespace FIBUExport.Transformation.Import
{
	/// <summary>
	/// Base of every import (EFT, SWIFT, CSV, ESR, DTA): it hands the bookings it made from its
	/// source data to an export format (Export.ImportStrategy).
	/// </summary>
	public abstract class ImportStrategy
	{
		/// <summary>Starts a placeholder in a booking text (BookingTextFormatter).</summary>
		protected const char Escape = '%';

		/// <summary>
		/// The bookings to export, in file order. Bookings marked Ignore are left out by the export.
		/// </summary>
		public abstract IEnumerable<Booking> GetExportBookings();
	}
}
