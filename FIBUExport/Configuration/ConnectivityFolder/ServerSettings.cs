using System;

namespace FIBUExport.Configuration.ConnectivityFolder
{
	/// <summary>A file server the CSV import fetches from, with the date of the last file taken.</summary>
	public class ServerSettings
	{
		public ServerSettings()
		{
			ServerId = "";
		}

		public string ServerId { get; set; }

		public DateTime LastFileDate { get; set; }
	}
}
