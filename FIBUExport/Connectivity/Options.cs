using System;

namespace FIBUExport.Connectivity
{
	/// <summary>The receiving options a connector offers.</summary>
	[Flags]
	public enum Options
	{
		None = 0,
		/// <summary>Statements of a period, also those received before.</summary>
		Period = 1
	}
}
