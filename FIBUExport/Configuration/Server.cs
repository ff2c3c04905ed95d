namespace FIBUExport.Configuration
{
	/// <summary>
	/// A server (a folder on this machine or the network) CSV files are taken from; Settings.ServerSettings
	/// keeps per server whether it is used and the date of the last file taken.
	/// </summary>
	public class Server
	{
		public string Id { get; set; }

		public string Name { get; set; }

		public string Path { get; set; }

		public override string ToString()
		{
			return Name;
		}
	}
}
