using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using FIBUExport.Common;
using FIBUExport.Configuration.AccountFolder;
using FIBUExport.Configuration.Bankware;
using FIBUExport.Configuration.BusinessYearFolder;
using FIBUExport.Configuration.ConnectivityFolder;
using FIBUExport.Configuration.CurrencyFolder;
using FIBUExport.Configuration.Export.CSV;
using FIBUExport.Configuration.Export.EFT;
using FIBUExport.Configuration.Export.ESR;
using FIBUExport.Configuration.Export.Swift;
using FIBUExport.Configuration.ItemLabelFolder;
using FIBUExport.Configuration.OrganizationFolder;
using FIBUExport.Configuration.ProductFolder;
using FIBUExport.Configuration.TemplateFolder;
using FIBUExport.Configuration.VATCodeFolder;
using FIBUExport.Configuration.VoucherNumberFolder;

namespace FIBUExport.Configuration
{
	/// <summary>
	/// The current client's configuration: its settings, pools and booking structures, each kept
	/// in its own XML file in CONFIG_PATH (or in another folder, for the autosave copy).
	/// pushInstance/popInstance put a temporary copy in place of the current one.
	/// </summary>
	public class FibuSyncConfiguration
	{
		public const string SETTINGS_FILE = "settings.xml";
		private const int BACKUPS_KEPT = 10;

		private static FibuSyncConfiguration instance = new FibuSyncConfiguration();
		private static readonly Stack<FibuSyncConfiguration> pushed = new Stack<FibuSyncConfiguration>();

		private readonly List<Part> parts;

		/// <summary>One persisted member: its file, its type and how to read and set it.</summary>
		private class Part
		{
			public string FileName;
			public Type Type;
			public Func<object> Get;
			public Action<object> Set;
		}

		public FibuSyncConfiguration()
		{
			parts = new List<Part>();
			add(SETTINGS_FILE, () => Settings, v => Settings = (Settings)v);
			add("accounts.xml", () => AccountStructure, v => AccountStructure = (AccountStructure)v);
			add("vatcodes.xml", () => VATCodeStructure, v => VATCodeStructure = (VATCodeStructure)v);
			add("itemlabels.xml", () => ItemLabelPool, v => ItemLabelPool = (ItemLabelPool)v);
			add("currencies.xml", () => CurrencyPool, v => CurrencyPool = (CurrencyPool)v);
			add("products.xml", () => ProductPool, v => ProductPool = (ProductPool)v);
			add("businessyears.xml", () => BusinessYearPool, v => BusinessYearPool = (BusinessYearPool)v);
			add("vouchernumbers.xml", () => VoucherNumberPool, v => VoucherNumberPool = (VoucherNumberPool)v);
			add("connectors.xml", () => ConnectorPool, v => ConnectorPool = (ConnectorPool)v);
			add("banks.xml", () => BankPool, v => BankPool = (BankPool)v);
			add("templates.xml", () => TemplatePool, v => TemplatePool = (TemplatePool)v);
			add("organization.xml", () => OrganizationStructure, v => OrganizationStructure = (OrganizationStructure)v);
			add("csvconfigs.xml", () => CSVConfigPool, v => CSVConfigPool = (CSVConfigPool)v);
			add("eftrules.xml", () => EFTBookingStructure, v => EFTBookingStructure = (EFTBookingStructure)v);
			add("esrrules.xml", () => ESRBookingStructure, v => ESRBookingStructure = (ESRBookingStructure)v);
			add("swiftrules.xml", () => SwiftBookingStructure, v => SwiftBookingStructure = (SwiftBookingStructure)v);
			add("csvrules.xml", () => CSVBookingStructure, v => CSVBookingStructure = (CSVBookingStructure)v);
			add("eftwizard.xml", () => EFTLightWizardStructure, v => EFTLightWizardStructure = (EFTLightWizardStructure)v);
			add(Migration.FILE_NAME, () => MigrationState, v => MigrationState = (MigrationState)v);
			add("servers.xml", () => ServerPool, v => ServerPool = (ServerPool)v);
			AccountingPool = new AccountingPool();
			foreach (Part part in parts)
			{
				part.Set(Activator.CreateInstance(part.Type));
			}
		}

		private void add<T>(string fileName, Func<T> get, Action<object> set)
		{
			parts.Add(new Part { FileName = fileName, Type = typeof(T), Get = () => get(), Set = set });
		}

		public static FibuSyncConfiguration Instance
		{
			get { return instance; }
		}

		public Settings Settings { get; set; }
		public AccountStructure AccountStructure { get; set; }
		public VATCodeStructure VATCodeStructure { get; set; }
		public ItemLabelPool ItemLabelPool { get; set; }
		public CurrencyPool CurrencyPool { get; set; }
		public ProductPool ProductPool { get; set; }
		public BusinessYearPool BusinessYearPool { get; set; }
		public VoucherNumberPool VoucherNumberPool { get; set; }
		public ConnectorPool ConnectorPool { get; set; }
		public BankPool BankPool { get; set; }
		public TemplatePool TemplatePool { get; set; }
		public OrganizationStructure OrganizationStructure { get; set; }
		public CSVConfigPool CSVConfigPool { get; set; }
		public EFTBookingStructure EFTBookingStructure { get; set; }
		public ESRBookingStructure ESRBookingStructure { get; set; }
		public SwiftBookingStructure SwiftBookingStructure { get; set; }
		public CSVBookingStructure CSVBookingStructure { get; set; }
		public EFTLightWizardStructure EFTLightWizardStructure { get; set; }
		public ServerPool ServerPool { get; set; }

		/// <summary>The accounting programs and their export formats (fixed, not stored).</summary>
		[XmlIgnore]
		public AccountingPool AccountingPool { get; private set; }

		/// <summary>The migration tasks done on this configuration.</summary>
		public MigrationState MigrationState { get; set; }

		/// <summary>True once a deserialize has read every part; false while loading or after a failed load.</summary>
		public bool IsConfigFullyLoaded { get; private set; }

		#region temporary copies

		/// <summary>
		/// Keeps the current configuration aside and puts a new, empty one in its place (which the
		/// caller then usually loads with deserialize()); popInstance brings the kept one back.
		/// </summary>
		public FibuSyncConfiguration pushInstance()
		{
			pushed.Push(instance);
			instance = new FibuSyncConfiguration();
			return instance;
		}

		public void popInstance()
		{
			if (pushed.Count > 0)
			{
				instance = pushed.Pop();
			}
		}

		#endregion

		#region persistence

		/// <summary>Reads the configuration from CONFIG_PATH.</summary>
		public void deserialize()
		{
			deserialize(MasterConfiguration.Instance.FibuPath.CONFIG_PATH);
		}

		/// <summary>
		/// Reads every part from the folder; a part without a file starts empty. Nothing is changed
		/// when a file cannot be read (the exception is passed on and IsConfigFullyLoaded stays false).
		/// </summary>
		public void deserialize(string folder)
		{
			IsConfigFullyLoaded = false;
			object[] read = new object[parts.Count];
			for (int i = 0; i < parts.Count; i++)
			{
				read[i] = readPool(folder, parts[i].FileName, parts[i].Type);
			}
			for (int i = 0; i < parts.Count; i++)
			{
				parts[i].Set(read[i]);
			}
			// The rules were read with their own copies of accounts, VAT codes, labels, branches...; point them at the pools'.
			Export.RuleReferences.Relink(AccountStructure, VATCodeStructure, ItemLabelPool, VoucherNumberPool, OrganizationStructure,
				ProductPool, EFTBookingStructure.BookingRules, ESRBookingStructure.BookingRules, SwiftBookingStructure.BookingRules,
				SwiftBookingStructure.RuleChildren, CSVBookingStructure.BookingRules);
			IsConfigFullyLoaded = true;
		}

		/// <summary>Writes every part into CONFIG_PATH.</summary>
		public void serialize()
		{
			serialize(MasterConfiguration.Instance.FibuPath.CONFIG_PATH);
		}

		/// <summary>Writes every part into the folder (created when missing).</summary>
		public void serialize(string folder)
		{
			foreach (Part part in parts)
			{
				write(folder, part.FileName, part.Get());
			}
		}

		public void serializeSettings()
		{
			serializePool(SETTINGS_FILE, Settings);
		}

		/// <summary>Writes one pool into its file in CONFIG_PATH.</summary>
		public void serializePool(string fileName, object pool)
		{
			write(MasterConfiguration.Instance.FibuPath.CONFIG_PATH, fileName, pool);
		}

		/// <summary>Reads a pool of this type from its file in the folder; a new, empty one when there is no file.</summary>
		public static object readPool(string folder, string fileName, Type type)
		{
			string file = Path.Combine(folder, fileName);
			object pool = null;
			if (File.Exists(file))
			{
				using (FileStream stream = File.OpenRead(file))
				{
					pool = new XmlSerializer(type).Deserialize(stream);
				}
			}
			return pool ?? Activator.CreateInstance(type);
		}

		/// <summary>Writes through a temporary file, so a failed write leaves the old file whole.</summary>
		private static void write(string folder, string fileName, object value)
		{
			Directory.CreateDirectory(folder);
			string file = Path.Combine(folder, fileName);
			string temp = file + ".tmp";
			using (FileStream stream = File.Create(temp))
			{
				new XmlSerializer(value.GetType()).Serialize(stream, value);
			}
			if (File.Exists(file))
			{
				File.Delete(file);
			}
			File.Move(temp, file);
		}

		/// <summary>
		/// Copies the saved configuration files into a new folder below CONFIG_BACKUP_PATH (named by
		/// the time); the newest ten backups are kept.
		/// </summary>
		public void createBackupFromSerializedConfig()
		{
			FibuPath paths = MasterConfiguration.Instance.FibuPath;
			if (!Directory.Exists(paths.CONFIG_PATH))
			{
				return;
			}
			string backup = Path.Combine(paths.CONFIG_BACKUP_PATH, DateTime.Now.ToString("yyyyMMdd_HHmmss_fff"));
			Directory.CreateDirectory(backup);
			foreach (string file in Directory.GetFiles(paths.CONFIG_PATH, "*.xml"))
			{
				File.Copy(file, Path.Combine(backup, Path.GetFileName(file)), true);
			}
			foreach (string old in Directory.GetDirectories(paths.CONFIG_BACKUP_PATH).OrderByDescending(d => d, StringComparer.Ordinal).Skip(BACKUPS_KEPT))
			{
				Directory.Delete(old, true);
			}
		}

		#endregion

		#region integrity

		/// <summary>
		/// The checks Settings.IntegritySettings switches on, over the EFT booking rules. Each finding
		/// is an error message (title: what is missing, message: the name of the check); none = OK.
		/// </summary>
		public List<MessageObject> checkIntegrity()
		{
			List<MessageObject> errors = new List<MessageObject>();
			IntegritySettings checks = Settings.IntegritySettings ?? new IntegritySettings();
			List<EFTBookingRule> rules = EFTBookingStructure.BookingRules;

			if (checks.TestBranches)
			{
				foreach (CPCentral central in OrganizationStructure.getCPCentrals())
				{
					foreach (CPBranch branch in central.getCPBranches())
					{
						// only active branches: no longer listed (INEXISTING), switched off or removed ones take no payments
						if ((branch.CPState == CPState.EXISTING || branch.CPState == CPState.NEW || branch.CPState == CPState.Extended)
							&& !rules.Any(rule => rule.containsBranch(branch.LocationId)))
						{
							errors.Add(finding(branch.ToString(), "TestBranches"));
						}
					}
				}
			}
			if (checks.TestSettlements && !rules.Any(rule => rule.EFTSource == EFTSourceType.ACQUIRER_SETTLEMENT))
			{
				errors.Add(finding(Resources.Resource.GetEnumString(EFTSourceType.ACQUIRER_SETTLEMENT), "TestSettlements"));
			}
			requireAmountRule(errors, rules, checks.RequiresGrossAmountRule, AmountSourceType.GROSS, "RequiresGrossAmountRule");
			requireAmountRule(errors, rules, checks.RequiresNetAmountRule, AmountSourceType.NET, "RequiresNetAmountRule");
			requireAmountRule(errors, rules, checks.RequiresCommissionAmountRule, AmountSourceType.COMMISSION, "RequiresCommissionAmountRule");
			requireAmountRule(errors, rules, checks.RequiresRoundingDifferenceRule, AmountSourceType.ROUNDING, "RequiresRoundingDifferenceRule");
			requireAmountRule(errors, rules, checks.RequiresOriginalAmountRule, AmountSourceType.ORIGINALAMOUNT, "RequiresOriginalAmountRule");
			foreach (Product product in checks.RequiredProducts.OfType<Product>())
			{
				if (!rules.Any(rule => rule.Products.Any(p => p.ProductId == product.ProductId)))
				{
					errors.Add(finding(product.ToString(), "RequiredProducts"));
				}
			}
			return errors;
		}

		private static void requireAmountRule(List<MessageObject> errors, List<EFTBookingRule> rules, bool required, AmountSourceType source, string check)
		{
			if (required && !rules.Any(rule => rule.AmountSource == source))
			{
				errors.Add(finding(Resources.Resource.GetEnumString(source), check));
			}
		}

		private static MessageObject finding(string title, string check)
		{
			return new InfoMessage(Classification.Error, title, check);
		}

		#endregion
	}
}
