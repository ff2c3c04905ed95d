namespace FIBUExport.Configuration.ConnectivityFolder
{
	/// <summary>One named setting of a connector (the XML form of Connector.Parameters).</summary>
	public class ConnectorParameter
	{
		public string Key { get; set; }

		public string Value { get; set; }
	}
}
