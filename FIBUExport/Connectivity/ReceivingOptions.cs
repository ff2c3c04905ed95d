using System;

namespace FIBUExport.Connectivity
{
	/// <summary>The period of the statements to receive (Options.Period); null ends leave it open.</summary>
	public class ReceivingOptions
	{
		public DateTime? From { get; set; }

		public DateTime? To { get; set; }
	}
}
