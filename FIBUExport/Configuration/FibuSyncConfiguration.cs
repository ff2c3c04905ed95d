using FIBUExport.Configuration.Export.EFT;
using FIBUExport.Configuration.OrganizationFolder;
using FIBUExport.Configuration.ProductFolder;

namespace FIBUExport.Configuration
{
	/// <summary>
	/// The configuration of the current client: settings, pools and rule structures.
	/// </summary>
	public class FibuSyncConfiguration
	{
		private static FibuSyncConfiguration instance = new FibuSyncConfiguration();

		public FibuSyncConfiguration()
		{
			Settings = new Settings();
			OrganizationStructure = new OrganizationStructure();
			ProductPool = new ProductPool();
			EFTBookingStructure = new EFTBookingStructure();
			AccountingPool = new AccountingPool();
			ServerPool = new ServerPool();
		}

		public static FibuSyncConfiguration Instance
		{
			get { return instance; }
			set { instance = value; }
		}

		public Settings Settings { get; set; }

		public OrganizationStructure OrganizationStructure { get; set; }

		public ProductPool ProductPool { get; set; }

		public EFTBookingStructure EFTBookingStructure { get; set; }

		/// <summary>The accounting programs and their export formats (fixed, not stored).</summary>
		public AccountingPool AccountingPool { get; set; }

		public ServerPool ServerPool { get; set; }
	}
}
