// Stands in for the maker's licence library FIBULicence: no licence can be had here, so it always refuses.
using System;

namespace FIBULicence
{
	/// <summary>
	/// ImportLicenceFile always throws, every Enable flag is false and LicenceType is empty. No file, key,
	/// setting or start option changes that.
	/// </summary>
	public sealed class Licence
	{
		private static readonly Licence instance = new Licence();

		private Licence()
		{
		}

		public static Licence Instance
		{
			get { return instance; }
		}

		public void ImportLicenceFile(string path)
		{
			throw new InvalidOperationException("No licence can be imported: '" + path + "' was refused.");
		}

		public string LicenceType { get { return string.Empty; } }

		public bool EnableCSV { get { return false; } }
		public bool EnableConnectivity { get { return false; } }
		public bool EnableCurrencies { get { return false; } }
		public bool EnableDebitors { get { return false; } }
		public bool EnableEasyWizard { get { return false; } }
		public bool EnableEbics { get { return false; } }
		public bool EnableEditAccount { get { return false; } }
		public bool EnableEditRule { get { return false; } }
		public bool EnableEDocs { get { return false; } }
		public bool EnableEFT { get { return false; } }
		public bool EnableEFT2CSV { get { return false; } }
		public bool EnableEFTBranchMigration { get { return false; } }
		public bool EnableEPA2CSV { get { return false; } }
		public bool EnableESR { get { return false; } }
		public bool EnableEVG2CSV { get { return false; } }
		public bool EnableMRX2CSV { get { return false; } }
		public bool EnableSaveExportedFiles { get { return false; } }
		public bool EnableSWIFT { get { return false; } }
		public bool EnableTemplates { get { return false; } }
	}
}
