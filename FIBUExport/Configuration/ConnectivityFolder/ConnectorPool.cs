using System;
using System.Collections.Generic;

namespace FIBUExport.Configuration.ConnectivityFolder
{
	/// <summary>The client's bank connectors (connectors.xml): unique names, no two writing the same files.</summary>
	public class ConnectorPool
	{
		public ConnectorPool()
		{
			Connectors = new List<Connector>();
		}

		public List<Connector> Connectors { get; set; }

		public void Add(Connector connector)
		{
			if (connector != null && !Connectors.Contains(connector))
				Connectors.Add(connector);
		}

		public void Remove(Connector connector)
		{
			Connectors.Remove(connector);
		}

		/// <summary>True when no other connector (self excluded) has this name (trimmed, case-insensitive).</summary>
		public bool IsConnectorUnique(Connector self, string name)
		{
			string wanted = (name ?? "").Trim();
			return !Connectors.Exists(c => !ReferenceEquals(c, self)
				&& string.Equals(c.Name.Trim(), wanted, StringComparison.CurrentCultureIgnoreCase));
		}

		/// <summary>True when no other connector writes files with this prefix and extension into this folder.</summary>
		public bool IsFileUnique(Connector self, string folder, string prefix, string extension)
		{
			return !Connectors.Exists(c => !ReferenceEquals(c, self)
				&& SamePath(c.DestFolder, folder)
				&& string.Equals(c.FilePrefix.Trim(), (prefix ?? "").Trim(), StringComparison.OrdinalIgnoreCase)
				&& string.Equals(c.FileExtension.Trim(), (extension ?? "").Trim(), StringComparison.OrdinalIgnoreCase));
		}

		private static bool SamePath(string a, string b)
		{
			string left = (a ?? "").Trim().TrimEnd('\\', '/');
			string right = (b ?? "").Trim().TrimEnd('\\', '/');
			return string.Equals(left, right, StringComparison.OrdinalIgnoreCase);
		}
	}
}
