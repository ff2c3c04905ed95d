namespace FIBUExport.Connectivity
{
	/// <summary>Steps of a connector's setup with its bank, reported through ConnectorCallBack.</summary>
	public enum ConnectorEvent
	{
		ConfigStart,
		ConfigSent,
		KeyPackConfigStart,
		KeyPackConfigSent,
		ConfigEnd
	}
}
