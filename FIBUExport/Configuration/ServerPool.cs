using System.Collections.Generic;

namespace FIBUExport.Configuration
{
	/// <summary>
	/// The CSV servers known to the client (persisted like the other pools).
	/// </summary>
	public class ServerPool
	{
		public ServerPool()
		{
			Servers = new List<Server>();
		}

		public List<Server> Servers { get; set; }
	}
}
