namespace FIBUExport.Connectivity
{
	/// <summary>A setup step; ctx is the step's result (bool) for ConfigSent, KeyPackConfigSent and ConfigEnd, else null.</summary>
	public delegate void ConnectorCallBack(ConnectorEvent e, object ctx);
}
