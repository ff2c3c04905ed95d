using Abrantix.EFTConnect;

namespace FIBUExport.Common
{
	/// <summary>
	/// The last sequence number of EFT financial data received for one client of one card-payment
	/// server (PMS); kept in Settings.EftSequenceNumbers.
	/// </summary>
	public class EftSequenceNumber
	{
		public EndpointPMS Endpoint { get; set; }

		public string Client { get; set; }

		public long SequenceNo { get; set; }
	}
}
