namespace FIBUExport.Configuration.ConnectivityFolder
{
	/// <summary>A connector's credentials for its bank, encrypted (Base64); written by the key pages.</summary>
	public class EncryptedConfig
	{
		public EncryptedConfig()
		{
			Data = "";
		}

		public string Data { get; set; }
	}
}
