/*
 * Exercises the core configuration library against a throwaway root folder. The constructor points
 * MasterConfiguration at a random temp path, creates a Demo client folder under its APP_PATH and
 * loads FibuSyncConfiguration, so each test starts from a freshly deserialized singleton; Dispose
 * clears the current client and deletes the whole tree. The tests cover a full save and read-back
 * including the instance stack and backups, autosave restore and clearing, the migration sequence,
 * the log file, the advanced-logging switch for server traffic, and the ESR and postal account
 * check helpers. The Config collection keeps these tests from running alongside the other classes
 * that change the same singletons.
 */
using System;
using System.IO;
using System.Linq;
using FIBUExport.Common;
using FIBUExport.Configuration;
using FIBUExport.Configuration.AccountFolder;
using FIBUExport.Configuration.ConnectivityFolder;
using FIBUExport.Configuration.Export.EFT;
using FIBUExport.Configuration.OrganizationFolder;
using FIBUExport.Configuration.ProductFolder;
using Xunit;

namespace FIBUGUI.Tests
{
	/// <summary>Core library: configuration files, integrity rules, migration, log, ESR check digits.</summary>
	[Collection("Config")]
	public class CoreTests : IDisposable
	{
		/// <summary>
		/// A new random folder per test instance keeps the files of one test out of the next;
		/// Dispose removes it recursively.
		/// </summary>
		private readonly string root = Path.Combine(Path.GetTempPath(), "core-" + Path.GetRandomFileName());

		public CoreTests()
		{
			// The root is set before MasterConfiguration deserializes so that FibuPath, read on
			// the next line, points inside the temp folder, and the Demo client is made current
			// before FibuSyncConfiguration reads its files.
			MasterConfiguration.Instance.FibuRootPath = root;
			MasterConfiguration.Instance.deserialize();
			Directory.CreateDirectory(Path.Combine(MasterConfiguration.Instance.FibuPath.APP_PATH, "Demo"));
			Util.CurrentClient = "Demo";
			FibuSyncConfiguration.Instance.deserialize();
		}

		public void Dispose()
		{
			// Resets the static current client so that the next test's constructor sets its own
			// before it loads anything.
			Util.CurrentClient = null;
			Directory.Delete(root, true);
		}

		/// <summary>
		/// Builds one central C1 with a single branch whose BranchId is "B" plus the location, so
		/// L1 gives BL1, and whose FilialNummer of 7 the round trip checks later.
		/// </summary>
		private static CPBranch addBranch(FibuSyncConfiguration config, string locationId)
		{
			CPCentral central = new CPCentral { CentralId = "C1" };
			CPBranch branch = new CPBranch { LocationId = locationId, BranchId = "B" + locationId, FilialNummer = 7 };
			central.CPBranches.Add(branch);
			config.OrganizationStructure.CPCentrals.Add(central);
			return branch;
		}

		[Fact]
		public void SerializeThenDeserializeKeepsEveryPart()
		{
			FibuSyncConfiguration config = FibuSyncConfiguration.Instance;
			config.Settings.BookingTextLimit = 40;
			config.Settings.IntegritySettings.TestBranches = true;
			config.Settings.IntegritySettings.RequiredProducts.Add(new Product { ProductId = 5 });
			config.Settings.ESRSettings.InternalUserNo = "123456";
			config.Settings.MufelExportSettings.CoordinatesHeader.setCoordinates("B", 2, "F", 9);
			config.Settings.ServerSettings.Add(new ServerSettings { ServerId = "S", LastFileDate = new DateTime(2024, 5, 1) });
			config.Settings.ConnectorSettings.SetPassword("secret");
			config.AccountStructure.addAccount(new Account { AccountNo = "1020", Description = "Bank" });
			CPBranch branch = addBranch(config, "L1");
			EFTBookingRule rule = new EFTBookingRule { Description = "R", AmountSource = AmountSourceType.NET };
			rule.addBranch(branch);
			config.EFTBookingStructure.AddBookingRule(rule);
			config.serialize();

			// pushInstance returns a fresh configuration that becomes Instance, so deserializing
			// it reads back the files just written while the original stays apart; popInstance
			// further down makes the original current again.
			FibuSyncConfiguration copy = config.pushInstance();
			copy.deserialize();
			Assert.True(copy.IsConfigFullyLoaded);
			Assert.NotSame(config, FibuSyncConfiguration.Instance);
			Assert.Equal(40, copy.Settings.BookingTextLimit);
			Assert.True(copy.Settings.IntegritySettings.TestBranches);
			Assert.Equal(5, ((Product)copy.Settings.IntegritySettings.RequiredProducts[0]).ProductId);
			Assert.Equal("123456", copy.Settings.ESRSettings.InternalUserNo);
			Assert.Equal(9, copy.Settings.MufelExportSettings.CoordinatesHeader.EndRow);
			Assert.Equal(new DateTime(2024, 5, 1), copy.Settings.ServerSettings.Single().LastFileDate);
			Assert.True(copy.Settings.ConnectorSettings.ValidatePassword("secret"));
			Assert.Equal("1020 Bank", copy.AccountStructure.getAccountByAccountNo("1020").ToString());
			Assert.Equal(7, copy.OrganizationStructure.getCPBranch("L1").FilialNummer);
			// The branch's link to its central must be rebuilt to the very object in the read-back
			// list, not an equal copy.
			Assert.Same(copy.OrganizationStructure.CPCentrals[0], copy.OrganizationStructure.getCPBranch("L1").CPCentral);
			EFTBookingRule read = copy.EFTBookingStructure.BookingRules.Single();
			Assert.Equal(AmountSourceType.NET, read.AmountSource);
			Assert.True(read.containsBranch("L1"));
			config.popInstance();
			Assert.Same(config, FibuSyncConfiguration.Instance);

			// The backup lands in one new subfolder of the backup path, and that folder must hold
			// products.xml.
			config.createBackupFromSerializedConfig();
			string backup = Directory.GetDirectories(MasterConfiguration.Instance.FibuPath.CONFIG_BACKUP_PATH).Single();
			Assert.True(File.Exists(Path.Combine(backup, "products.xml")));
		}

		[Fact]
		public void AutosaveIsRestoredAndCleared()
		{
			FibuPath paths = MasterConfiguration.Instance.FibuPath;
			FibuSyncConfiguration.Instance.serialize();
			FibuSyncConfiguration.Instance.Settings.ClientId = "edited";
			// Only the autosave path gets the edited ClientId, so a plain deserialize still reads
			// the empty value while reading the autosave path brings the edit back.
			FibuSyncConfiguration.Instance.serialize(paths.CONFIG_AUTOSAVE_PATH);

			FibuSyncConfiguration.Instance.deserialize();
			Assert.Equal("", FibuSyncConfiguration.Instance.Settings.ClientId);
			FibuSyncConfiguration.Instance.deserialize(paths.CONFIG_AUTOSAVE_PATH);
			Assert.Equal("edited", FibuSyncConfiguration.Instance.Settings.ClientId);
			MasterConfiguration.Instance.clearAutosave();
			Assert.False(Directory.Exists(paths.CONFIG_AUTOSAVE_PATH));
		}

		[Fact]
		public void MigrationWritesANewClientOnceAndEnds()
		{
			// A fresh root first needs the initial configuration and then the client folders;
			// after both, GetTask reports None and asking for the initial task again returns
			// false.
			Assert.Equal(MigrationTask.InitialConfiguration, Migration.GetTask());
			Assert.True(Migration.DoTask(MigrationTask.InitialConfiguration));
			Assert.True(File.Exists(Path.Combine(MasterConfiguration.Instance.FibuPath.CONFIG_PATH, "settings.xml")));
			Assert.Equal(MigrationTask.ClientFolders, Migration.GetTask());
			Migration.DoTask(MigrationTask.ClientFolders);
			Assert.True(File.Exists(Path.Combine(MasterConfiguration.Instance.FibuPath.PREVIEW_PATH, "style.css")));
			Assert.Equal(MigrationTask.None, Migration.GetTask());
			Assert.False(Migration.DoTask(MigrationTask.InitialConfiguration));
		}

		[Fact]
		public void LogIsReadBack()
		{
			Util.LogMessage(new LogMessage(Classification.Warning, "T", "M"));
			MessageObject entry = Util.GetLog().Messages.Single();
			Assert.Equal(Classification.Warning, entry.Classification);
			Assert.Equal("M", entry.Message);
			// The log file sits under root/Clients/Demo/Log with a fibulog_ prefix, so it depends
			// on the current client set in the constructor.
			Assert.StartsWith(Path.Combine(root, "Clients", "Demo", "Log", "fibulog_"), Util.LogFileName);
		}

		[Fact]
		public void ServerTrafficIsLoggedOnlyWithAdvancedLogging()
		{
			string log = Path.Combine(MasterConfiguration.Instance.FibuPath.LOG_PATH, "xmlnet.log");
			// With AdvancedLogging off the call leaves no xmlnet.log behind; once it is switched
			// on, the traffic text is found in that file in the log path.
			Util.LogXmlNetTraffic("<a/>");
			Assert.False(File.Exists(log));
			FibuSyncConfiguration.Instance.Settings.AdvancedLogging = true;
			Util.LogXmlNetTraffic("<b/>");
			Assert.Contains("<b/>", File.ReadAllText(log));
		}

		[Fact]
		public void EsrCheckDigitsAndPostAccounts()
		{
			// The postal account 01-162-8 is accepted and expands to the nine-digit form
			// 010001628, changing its last digit to 9 fails the number check, and a one-digit
			// prefix fails the pattern check.
			Assert.Equal(7, Util.calcModulo10("21000000000313947143000901"));
			Assert.Equal("010001628", Util.getKodierzeilePostkontoNummer("01-162-8"));
			Assert.True(Util.checkPostkontoNumber("01-162-8"));
			Assert.False(Util.checkPostkontoNumber("01-162-9"));
			Assert.False(Util.checkPostkontoPattern("1-162-8"));
		}
	}
}
