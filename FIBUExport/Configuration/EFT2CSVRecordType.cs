using System;

namespace FIBUExport.Configuration
{
	/// <summary>Record types written by the EFT to CSV conversion (records 100, 200, 300, 400, 700, 999), as flags.</summary>
	[Flags]
	public enum EFT2CSVRecordType
	{
		Start = 1,
		Details = 2,
		BookingReferences = 4,
		DetailsEMV = 8,
		Chargebacks = 16,
		End = 32
	}
}
