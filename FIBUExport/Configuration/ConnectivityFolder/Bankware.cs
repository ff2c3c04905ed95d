namespace FIBUExport.Configuration.ConnectivityFolder
{
	/// <summary>The banking software a bank runs: which key page sets it up and which documents it delivers.</summary>
	public class Bankware
	{
		public Bankware()
		{
			IKeyPage = "";
		}

		/// <summary>Class name of the key page control (in FIBUGUI.GUI.Configuration.ConnectivityManagement).</summary>
		public string IKeyPage { get; set; }

		/// <summary>Delivers MT940 statements.</summary>
		public bool MT940 { get; set; }

		/// <summary>Delivers electronic documents.</summary>
		public bool eDocs { get; set; }

		/// <summary>Logs in with user name and password (no key medium, nothing sent to the bank at setup).</summary>
		public bool PasswordBased { get; set; }
	}
}
