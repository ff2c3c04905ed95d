using System.Collections.Generic;

namespace FIBUExport.Connectivity
{
	/// <summary>
	/// What a connector's setup needs: the password its credentials are stored under (its own, or the
	/// common one of the settings), the key file with its password or the login, and further files
	/// (logical name → path) the bank is sent with the key.
	/// </summary>
	public class ConnectorConfigData
	{
		public ConnectorConfigData(string encryptionPassword, bool isIndividualPassword)
		{
			EncryptionPassword = encryptionPassword;
			IsIndividualPassword = isIndividualPassword;
			KeyFile = string.Empty;
			KeyFilePwd = string.Empty;
			UserName = string.Empty;
			Files = new Dictionary<string, string>();
		}

		public string EncryptionPassword { get; private set; }

		public bool IsIndividualPassword { get; private set; }

		public string KeyFile { get; set; }

		/// <summary>Password of the key file, or of the login.</summary>
		public string KeyFilePwd { get; set; }

		public string UserName { get; set; }

		public Dictionary<string, string> Files { get; private set; }

		public event ConnectorCallBack CallBackHandler;

		public void AddFile(string logicalName, string path)
		{
			Files[logicalName] = path;
		}

		/// <summary>Tells the handlers a setup step.</summary>
		public void Report(ConnectorEvent e, object ctx)
		{
			ConnectorCallBack handler = CallBackHandler;
			if (handler != null)
			{
				handler(e, ctx);
			}
		}
	}
}
