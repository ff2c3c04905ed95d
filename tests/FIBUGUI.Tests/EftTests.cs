/*
 * Tests the EFT side: booking rules on card-payment data, updates of the organisation structure,
 * and the forms that make rules and run the transformation. The constructor pushes a fresh
 * configuration, sets an activation date and the generic XML export format, adds two active
 * products and loads the branches of the example structure file; Dispose pops the configuration,
 * clears the client path and deletes the folder. AddRule builds a rule for the given branches and
 * all products with one detail rule on a credit account, and Import reads the example financial
 * file through ImportEFT, adding reports to the shared messages list. Form tests run inside
 * FormDriver.Sta with dialogs answered by FormDriver handlers, and several tests then read the
 * bookings written by the export.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using FIBUExport.Common;
using FIBUExport.Configuration;
using FIBUExport.Configuration.AccountFolder;
using FIBUExport.Configuration.DataType;
using FIBUExport.Configuration.Export;
using FIBUExport.Configuration.Export.CSV;
using FIBUExport.Configuration.Export.EFT;
using FIBUExport.Configuration.OperatorFolder;
using FIBUExport.Configuration.OrganizationFolder;
using FIBUExport.Configuration.ProductFolder;
using FIBUExport.Transformation.Export;
using FIBUExport.Transformation.Import;
using FIBUExport.Transformation.Import.CSVGenericImport;
using FIBUGUI.GUI.Export.EFT;
using Janus.Windows.GridEX;
using Xunit;

namespace FIBUGUI.Tests
{
	[Collection("Config")]
	public class EftTests : IDisposable
	{
		/// <summary>
		/// One random folder per test instance, used as export path, client folder and place for
		/// copied input files.
		/// </summary>
		private readonly string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
		private readonly FibuSyncConfiguration config;

		public EftTests()
		{
			Directory.CreateDirectory(dir);
			// pushInstance makes the new configuration current, so config is taken from Instance
			// afterwards and all changes below stay out of the other tests' instance.
			FibuSyncConfiguration.Instance.pushInstance();
			config = FibuSyncConfiguration.Instance;
			config.Settings.ActivationDate = new DateTime(2024, 1, 1);
			config.Settings.ExportFormat = new FIBUExport.Transformation.Export.GenericXMLExport.GenericXMLExport().Guid;
			config.ProductPool.addProduct(new Product { ProductId = 1, Brand = "Visa", Active = true });
			config.ProductPool.addProduct(new Product { ProductId = 2, Brand = "Maestro", Active = true });
			// Loads the branches of the example file, L1 and L2, which start as new; AddRule and
			// the forms look branches up by location id, so this load must come first.
			config.OrganizationStructure.Update(DataFile("Structure_*.xml"));
		}

		public void Dispose()
		{
			FibuSyncConfiguration.Instance.popInstance();
			// Clears the client path and current client that the rule-form test sets, so no later
			// test writes into this deleted folder.
			MasterConfiguration.Instance.FibuPath.APP_PATH = Util.CurrentClient = null;
			Directory.Delete(dir, true);
		}

		internal static string DataFile(string pattern)
		{
			// Single throws when the pattern matches no example file or more than one.
			return Directory.GetFiles(FormDriver.DataFolder("eft"), pattern).Single();
		}

		/// <summary>
		/// The rule gets every named branch and every product in the pool; the detail rule carries
		/// the booking text "%p %i %d" and the credit account.
		/// </summary>
		private EFTBookingRule AddRule(string name, EFTSourceType source, AmountSourceType amount, string debit, string credit, params string[] locations)
		{
			EFTBookingRule rule = new EFTBookingRule { Description = name, EFTSource = source, AmountSource = amount };
			rule.Element1 = new Account { AccountNo = debit, Currency = "CHF" };
			foreach (string location in locations)
				rule.addBranch(config.OrganizationStructure.getCPBranch(location));
			foreach (Product product in config.ProductPool.Products)
				rule.addProduct(product);
			EFTDetailRule detail = new EFTDetailRule("%p %i %d");
			detail.Element1 = new Account { AccountNo = credit, Currency = "CHF" };
			rule.addDetailRule(detail);
			config.EFTBookingStructure.AddBookingRule(rule);
			return rule;
		}

		private List<MessageObject> messages = new List<MessageObject>();

		private ImportEFT Import()
		{
			// Each call reads the example financial file again, builds fresh bookings and adds its
			// reports to messages.
			return new ImportEFT(new ImportEFTData(DataFile("Financial_*.xml")), config.EFTBookingStructure, ref messages);
		}

		/// <summary>
		/// EFTRuleForm as a user goes through it: pages brings it to the settings page; then the cells of the source
		/// and the destination grid ("row key text") are typed, the first row is clicked, end (if any) acts on the end page
		/// and the wizard finishes.
		/// </summary>
		private static void RunRuleForm(EFTBookingRule rule, bool isNew, Action<EFTRuleForm, Gui.Wizard.Wizard> pages, Action<EFTRuleForm> end, params string[][] cells)
		{
			using (EFTRuleForm form = new EFTRuleForm(rule, isNew))
			{
				form.Show();
				Gui.Wizard.Wizard wizard = FormDriver.Field<Gui.Wizard.Wizard>(form, "ruleWizard");
				pages(form, wizard);
				// The source grid is the page after the settings page, the destination grid the
				// next one; each cell spec is split into at most three parts, so "0 Buchungstext
				// %p %i %d" becomes row 0, column key Buchungstext and the text "%p %i %d" with
				// its spaces.
				foreach (string grid in new[] { "gridEXSources", "gridEXDestinations" })
				{
					wizard.Next();
					GridEX gridEX = FormDriver.Field<GridEX>(form, grid);
					foreach (string[] cell in cells[grid == "gridEXSources" ? 0 : 1].Select(c => c.Split(new[] { ' ' }, 3)))
						FormDriver.TypeInto(gridEX, int.Parse(cell[0]), cell[1], cell[2]);
				}
				// This Next reaches the end page, where end may act; the following Next finishes
				// the wizard.
				wizard.Next();
				end?.Invoke(form);
				wizard.Next();
				Assert.Equal(System.Windows.Forms.DialogResult.OK, form.DialogResult);
			}
		}

		[Fact]
		public void RuleMadeAndEditedInItsFormIsStoredAndBookedByTheNextTransformation()
		{
			// a loaded client: accounts, the branches of the structure file, the products
			MasterConfiguration.Instance.FibuPath.APP_PATH = dir;
			// A client folder under the temp folder, so serialize writes eftrules.xml there and
			// not into a real client.
			Util.CurrentClient = "Client";
			foreach (string accountNo in new[] { "1100", "3200", "3210" })
				config.AccountStructure.addAccount(new Account { AccountNo = accountNo, Currency = "CHF" });
			// Saving and reading back sets up a loaded client before the forms run.
			config.serialize();
			config.deserialize();
			// the client's rules file after a save: per row source > destination account @ branch, and the products
			Func<string> stored = () =>
			{
				// Saves first so the file holds the current rules, then lists each row of the
				// single rule as debit>credit@location followed by the product brands,
				// comma-separated.
				config.serialize();
				XElement saved = XDocument.Load(Path.Combine(MasterConfiguration.Instance.FibuPath.CONFIG_PATH, "eftrules.xml")).Descendants("EFTBookingRule").Single();
				return string.Join(" ", saved.Element("MultiSingleRules").Elements().Select(r => r.Element("Element1").Element("AccountNo").Value + ">"
					+ r.Descendants("DetailRule").Single().Element("Element1").Element("AccountNo").Value + "@" + r.Descendants("LocationId").Single().Value))
					+ " " + string.Join(",", saved.Element("Products").Elements().Select(p => p.Element("Brand").Value));
			};

			// The licence stand-in refuses EnableEditRule, so the configuration window offers no adding or editing of rules
			// (ConfigurationFormTests.AccountsAndBookingRulesStayClosedByTheLicence): the form opens as its handlers open it.
			FormDriver.Sta(() =>
			{
				// A new empty rule, as the add handler passes it to the form.
				EFTBookingRule rule = new EFTBookingRule();
				RunRuleForm(rule, true, (form, wizard) =>
				{
					wizard.Next();
					FormDriver.Field<System.Windows.Forms.TextBox>(form, "nameTextBox").Text = "Sales";
					// Compound posting with the branch box checked leads through the branch page
					// and the product page, where both grids are visited below.
					FormDriver.Field<System.Windows.Forms.RadioButton>(form, "compoundPostingRadioButton").Checked = true;
					FormDriver.Field<System.Windows.Forms.CheckBox>(form, "branchCheckBox").Checked = true;
					foreach (string grid in new[] { "branchGridEX", "productGridEX" })
					{
						wizard.Next();
						// Clicking rows 0 and 1 selects both branches, and on the next page both
						// products.
						FormDriver.Click(FormDriver.Field<GridEX>(form, grid), 0, 0);
						FormDriver.Click(FormDriver.Field<GridEX>(form, grid), 1, 0);
					}
					wizard.Next();
					Janus.Windows.EditControls.UIComboBox amounts = FormDriver.Field<Janus.Windows.EditControls.UIComboBox>(form, "amountTypeComboBox");
					// The CREDIT entry is found by its value, so the order of the combo box items
					// does not matter.
					amounts.SelectedIndex = amounts.Items.Cast<Janus.Windows.EditControls.UIComboBoxItem>().ToList().FindIndex(i => AmountSourceType.CREDIT.Equals(i.Value));
				}, null, new[] { "0 E1 1100", "0 Buchungstext %p %i %d", "1 E1 1100" }, new[] { "0 E1 3200", "1 E1 3200" });
				// as ruleAddMenuItem_Click adds it
				config.EFTBookingStructure.AddBookingRule(rule);
				// Two rows, one per branch, both booking 1100 to 3200, then both product brands.
				Assert.Equal("1100>3200@L1 1100>3200@L2 Visa,Maestro", stored());

				// the stored rule, edited: L2 is booked on 3210, and the item label Red is chosen on the end page
				config.deserialize();
				config.ItemLabelPool.Add(new FIBUExport.Configuration.ItemLabelFolder.ItemLabel { Name = "Red" });
				// Three Next calls reach the settings page without changes; no source cells are
				// typed and only destination row 1, the L2 row, gets 3210.
				RunRuleForm(config.EFTBookingStructure.BookingRules.Single(), false, (form, wizard) => { wizard.Next(); wizard.Next(); wizard.Next(); },
					form => FormDriver.Field<System.Windows.Forms.ContextMenuStrip>(form, "itemLabelContextMenuStrip").Items.OfType<System.Windows.Forms.ToolStripMenuItem>()
						.Single(item => item.Text == "Red").PerformClick(),
					new string[0], new[] { "1 E1 3210" });
				Assert.Equal("1100>3200@L1 1100>3210@L2 Visa,Maestro", stored());
				Assert.Equal("Red", config.EFTBookingStructure.BookingRules.Single().ItemLabel.Name);
			});

			// The import uses the rules as saved by the edit, and the export writes its bookings
			// to out.xml.
			ImportEFT import = Import();
			FIBUExport.Transformation.Export.Export export = ExportHelper.Instance.getExportInstance();
			export.ImportStrategy = import;
			string file = Path.Combine(dir, "out.xml");
			export.run(file, true, messages);
			// The L1 row books 200.00 from 1100 to 3200 with the booking text filled from the
			// record, while the 45.00 of L2 goes to 3210 with an empty text.
			Assert.Equal(new[] { "200.00 1100 3200 Visa L1 01.03.2024", "45.00 1100 3210 " }, XDocument.Load(file).Root.Elements("Booking").Select(b =>
				b.Element("Amount").Value + " " + b.Element("Debit").Element("E1").Value + " " + b.Element("Credit").Element("E1").Value + " " + b.Element("Text").Value));
			// L9 is unknown, the settlements no rule takes: reported, not exported
			Assert.Equal(new[] { "L9", "L1", "L2" }, import.UnprocessedBookings.Select(b => b.Records[0].LocationId));
			// The import and the export together must add no messages.
			Assert.Empty(messages);
		}

		/// <summary>
		/// Runs EFTTransForm (or its "update organisation only" variant) in manual mode on the example
		/// files, answering the dialogs it opens with driver; returns its last status and CSVFile.
		/// </summary>
		private Tuple<string, string> RunTransForm(bool structureOnly, Func<FormDriver> driver = null)
		{
			// Filled inside the STA thread and returned once it has ended.
			string status = null, csv = null;
			FormDriver.Sta(() =>
			{
				// The answering driver is built before the form so any dialog the run opens is
				// handled.
				using (FormDriver answers = driver != null ? driver() : new FormDriver())
				using (FIBUGUI.GUI.Export.EFT.EFTTransForm form = new FIBUGUI.GUI.Export.EFT.EFTTransForm(structureOnly, false))
				{
					form.Show();
					// the licence stand-in refuses EnableEFT2CSV: the box follows the setting, closed
					Assert.False(FormDriver.Field<System.Windows.Forms.CheckBox>(form, "eft2csvCheckBox").Enabled);
					FormDriver.Field<System.Windows.Forms.RadioButton>(form, "manualRadioButton").Checked = true;
					FormDriver.Field<System.Windows.Forms.TextBox>(form, "inputStructureFileTextBox").Text = DataFile("Structure_*.xml");
					FormDriver.Field<System.Windows.Forms.TextBox>(form, "inputDataFileTextBox").Text = DataFile("Financial_*.xml");
					FormDriver.Call(form, "controlButton_Click");
					// controlButton_Click starts a background worker; WaitForWorker blocks until
					// it ends, so the status title and CSVFile read next are final.
					FormDriver.WaitForWorker(form);
					status = FormDriver.Field<StatusMessage>(form, "msg").Title;
					csv = form.CSVFile;
					// Every dialog the driver expected has been answered.
					Assert.Equal(0, answers.Pending);
				}
			});
			return Tuple.Create(status, csv);
		}

		[Fact]
		public void EftTransFormManualRunEndsUnsavedWithoutLicence()
		{
			AddRule("Sales", EFTSourceType.PAYMENT, AmountSourceType.AMOUNT, "1100", "3200", "L1", "L2");
			config.Settings.ExportPath = dir;
			// the licence stand-in refuses EnableSaveExportedFiles: the run ends as unsaved, no file is written
			Assert.Equal("S531", RunTransForm(false).Item1);
			// The run ends with status S531 and the export folder holds no XML file.
			Assert.Empty(Directory.GetFiles(dir, "*.xml"));
		}

		[Fact]
		public void EftToCsvHandsItsFileToTheCsvTransformationWhichReadsItWithALayout()
		{
			AddRule("Sales", EFTSourceType.PAYMENT, AmountSourceType.AMOUNT, "1100", "3200", "L1", "L2");
			config.Settings.ExportPath = dir;
			// as set in the settings window (the transformation's own box is closed by the licence)
			config.Settings.EFT2CSVEnabled = config.Settings.EFT2CSVStartCSVTransformation = true;
			// With both settings on, the run writes a CSV file and hands its path out as CSVFile.
			string csv = RunTransForm(false).Item2;
			Assert.Equal(".csv", Path.GetExtension(csv));

			// a layout of the 200 line (every record type has its columns) and a rule for record type 200
			CSVConfig layout = new CSVConfig { ImportName = "EFT", StartRow = 1 };
			// Field ids are column numbers of the written file: 1 holds the record type used by
			// the filter, 8 the date in yyyy-MM-dd and 11 the amount.
			DataField[] fields = { new DataField(new DataTypeText(), Guid.NewGuid()) { Id = 1 },
				new DataField(new DataTypeDate(), Guid.NewGuid()) { Id = 8, Pattern = "yyyy-MM-dd" },
				new DataField(new DataTypeAmount(), Guid.NewGuid()) { Id = 11, Pattern = "#'###.##" } };
			foreach (DataField field in fields)
				layout.DataFieldPool.AddDataField(field);
			config.CSVConfigPool.AddCSVConfig(layout);
			CSVBookingRule rule = new CSVBookingRule { Description = "EFT", CsvConfigGuid = layout.Guid, BookingDateField = fields[1].Guid, AmountField = fields[2].Guid };
			rule.Element1 = new Account { AccountNo = "1100" };
			// %5 puts column 5 into the booking text.
			rule.addDetailRule(new CSVDetailRule("%5") { Element1 = new Account { AccountNo = "3200" } });
			// Column 1 equal to 200 keeps only the record type 200 lines.
			rule.BookingFilter.Add(new CSVBookingFilter(fields[0].Guid, new Guid(OperatorHelper.Instance.getSupportedOperatorImplementations().Single(o => o.DisplayName == "=").Guid), "200"));
			config.CSVBookingStructure.AddBookingRule(rule);
			List<decimal> reviewed = null;
			FormDriver.Sta(() =>
			{
				using (new FormDriver().Then<FIBUGUI.GUI.Export.CSV.CSVTransEditForm>(edit =>
				{
					reviewed = FormDriver.Field<ImportCSV>(edit, "importCSV").Bookings.Select(b => b.DecimalAmount).ToList();
					FormDriver.Call(edit, "buttonOk_Click");
				}))
				using (FIBUGUI.GUI.Export.CSV.CSVTransForm form = new FIBUGUI.GUI.Export.CSV.CSVTransForm(csv))
				{
					form.Show();
					FormDriver.Call(form, "startButton_Click");
				}
			});
			// Six amounts, one for each 200 line, in the order of the file.
			Assert.Equal(new[] { 120.50m, 79.50m, 45.00m, 10.00m, 200.00m, 45.00m }, reviewed);
		}

		[Fact]
		public void UpdateOrganisationOnlyAddsBranchesAndExportsNothing()
		{
			config.Settings.ExportPath = dir;
			// Removing L2 from the loaded structure makes the structure-only run find it as new
			// again: the status is S291, L2 is marked new, and nothing is written.
			config.OrganizationStructure.getCPCentrals()[0].CPBranches.RemoveAll(b => b.LocationId == "L2");
			Assert.Equal("S291", RunTransForm(true).Item1);
			Assert.Equal(CPState.NEW, config.OrganizationStructure.getCPBranch("L2").CPState);
			Assert.Empty(Directory.GetFiles(dir));
		}

		[Fact]
		public void NewBranchOfAnUpdateIsOfferedByTheMigrationWizardWhenTheLicenceAllows()
		{
			// a rule grouping branches, with the row for L1 as EFTRuleForm saves it
			EFTBookingRule rule = AddRule("Sales", EFTSourceType.PAYMENT, AmountSourceType.AMOUNT, "1100", "3200", "L1");
			// A grouping rule with one row for L1 in MultiSingleRules, so an update may later add
			// a row for a new branch.
			rule.GroupBranches = true;
			rule.Posting = PostingType.SOLL_POSTING;
			((EFTDetailRule)rule.DetailRules[0]).CPBranch = config.OrganizationStructure.getCPBranch("L1");
			BookingRuleBasics row = new BookingRuleBasics { Element1 = rule.Element1 };
			row.addDetailRule(rule.DetailRules[0]);
			rule.MultiSingleRules.Add(row);
			config.AccountStructure.addAccount(new Account { AccountNo = "3210", Currency = "CHF" });
			// L2 is removed so the update meets it as a new branch.
			config.OrganizationStructure.getCPCentrals()[0].CPBranches.RemoveAll(b => b.LocationId == "L2");

			// the licence stand-in refuses EnableEFTBranchMigration: the update only warns of the new branch
			List<string> dialogs = new List<string>();
			// Every form the run opens is recorded by type and caption and closed with OK; a
			// single message box with caption S310 is expected.
			RunTransForm(true, () => new FormDriver().Then<System.Windows.Forms.Form>(box =>
			{
				dialogs.Add(box.GetType().Name + " " + box.Text);
				box.DialogResult = System.Windows.Forms.DialogResult.OK;
			}));
			Assert.Equal(new[] { "MessageBoxForm S310" }, dialogs);

			// the wizard itself offers the new branch and adds it, booked on the account given for it
			FormDriver.Sta(() =>
			{
				using (FIBUGUI.GUI.Export.EFT.EFTBranchMigrationForm form = new FIBUGUI.GUI.Export.EFT.EFTBranchMigrationForm())
				{
					form.Show();
					Gui.Wizard.Wizard wizard = FormDriver.Field<Gui.Wizard.Wizard>(form, "ruleWizard");
					wizard.Next();
					wizard.Next();
					// The tree offers only L2, already checked.
					System.Windows.Forms.TreeNode offered = FormDriver.Field<System.Windows.Forms.TreeView>(form, "branchTreeView").Nodes.Cast<System.Windows.Forms.TreeNode>().Single();
					Assert.Equal("L2", ((CPBranch)offered.Tag).LocationId);
					Assert.True(offered.Checked);
					wizard.Next();
					wizard.Next();
					// The row of the new branch books on 3210.
					FormDriver.Field<Janus.Windows.GridEX.GridEX>(form, "gridEXDestinations").GetRows()[0].Cells["E1"].Value = "3210";
					wizard.Next();
					wizard.Next();
					Assert.Equal(System.Windows.Forms.DialogResult.OK, form.DialogResult);
				}
			});
			ImportEFT import = Import();
			// After the wizard, L1 books on 3200 and the added L2 on 3210.
			Assert.Equal(new[] { "200.00 3200", "45.00 3210" }, import.Bookings.Select(b => b.DecimalAmount + " " + b.DetailBooking.GetElement(1)));
		}

		[Fact]
		public void EasyWizardBuildsFourRulesPerProductWhichTheNextTransformationUses()
		{
			config.Settings.ExportFormat = string.Empty;
			FormDriver.Sta(() =>
			{
				using (LightWizardForm form = new LightWizardForm())
				{
					form.Show();
					Gui.Wizard.Wizard wizard = FormDriver.Field<Gui.Wizard.Wizard>(form, "configWizard");
					// Types one account per product on the current page, the prefix followed by
					// the product id, so prefix 110 and product 1 give 1101, then goes to the next
					// page.
					Action<string, string> accounts = (list, prefix) =>
					{
						foreach (ProductAccountControlSet set in FormDriver.Field<List<ProductAccountControlSet>>(form, list))
							set.AccountTextBox.Text = prefix + set.Product.ProductId;
						wizard.Next();
					};
					wizard.Next();
					wizard.Next();
					foreach (ProductControlSet set in FormDriver.Field<List<ProductControlSet>>(form, "productControlSets"))
						set.ProductCheckBox.Checked = true;
					wizard.Next();
					wizard.Next();
					accounts("dailyControlSets", "110");
					accounts("compoundControlSets", "114");
					accounts("commissionControlSets", "680");
					// Branch accounts are 102 followed by the location id, so L1 gets 102L1.
					foreach (BranchControlSet set in FormDriver.Field<List<BranchControlSet>>(form, "branchControlSets"))
						set.AccountTextBox.Text = "102" + set.Branch.LocationId;
					wizard.Next();
					FormDriver.Field<List<ExportFormatControlSet>>(form, "exportFormatControlSets").First(f => f.Export is FIBUExport.Transformation.Export.GenericXMLExport.GenericXMLExport).RadioButton.Checked = true;
					wizard.Next();
					wizard.Next();
					Assert.Equal(System.Windows.Forms.DialogResult.OK, form.DialogResult);
				}
			});
			// Eight rules: four for each of the two products, each rule holding a single product.
			Assert.Equal(8, config.EFTBookingStructure.BookingRules.Count);
			Assert.All(config.ProductPool.Products, p => Assert.Equal(4, config.EFTBookingStructure.BookingRules.Count(r => r.Products.Single().ProductId == p.ProductId)));

			ImportEFT import = Import();
			FIBUExport.Transformation.Export.Export export = ExportHelper.Instance.getExportInstance();
			export.ImportStrategy = import;
			string file = Path.Combine(dir, "out.xml");
			export.run(file, true, messages);
			// Payouts book from the daily account to the branch account, card payments from the
			// compound account to the daily one, and commissions are inverted and book from the
			// commission account to the compound one, for example 120.50 and 79.50 of product 1
			// both go from 1141 to 1101.
			Assert.Equal(new[] {
				"196.00 1101 102L1", "39.32 1102 102L2",	// payouts per branch
				"120.50 1141 1101", "79.50 1141 1101", "45.00 1142 1102",	// card payments
				"-2.41 6801 1141", "-1.59 6801 1141", "-0.68 6802 1142" },	// commissions (inverse)
				XDocument.Load(file).Root.Elements("Booking").Select(b => b.Element("Amount").Value + " " + b.Element("Debit").Element("E1").Value + " " + b.Element("Credit").Element("E1").Value));
			// Only the record of L9 stays unprocessed.
			Assert.Equal("L9", import.UnprocessedBookings.Single().Records[0].LocationId);
		}

		[Fact]
		public void GroupedRuleSumsPerBranchAndInvertsOnCreditSide()
		{
			// Commissions of acquirer settlements, summed without branch and with products
			// grouped, inverted, credit-flagged and dated by the payment transaction date.
			EFTBookingRule rule = AddRule("Payout", EFTSourceType.ACQUIRER_SETTLEMENT, AmountSourceType.COMMISSION, "6800", "1100", "L1", "L2");
			rule.Posting = PostingType.aggregated_WITHOUT_branch;
			rule.GroupProducts = true;
			rule.InverseAmount = true;
			rule.DCFlag = DCFlagType.CREDIT;
			rule.PostingDateLevel = EFTPostingLevel.PaymentTransactionDate;
			ImportEFT import = Import();

			// The totals -4.00 and -0.68 match the commissions the wizard test books per line,
			// -2.41 with -1.59 and -0.68; with the CREDIT flag, 1100 stands as element 1 and 6800
			// on the detail booking.
			Assert.Equal(new[] { -4.00m, -0.68m }, import.Bookings.Select(b => b.DecimalAmount));
			Assert.All(import.Bookings, b => Assert.Equal("1100", b.Element1.AccountNo));
			Assert.All(import.Bookings, b => Assert.Equal("6800", b.DetailBooking.Element1.AccountNo));
			Assert.All(import.Bookings, b => Assert.Equal(new DateTime(2024, 3, 5), b.BookingDate));
		}

		[Fact]
		public void RecordsBeforeActivationDateAreCountedNotBooked()
		{
			AddRule("Sales", EFTSourceType.PAYMENT, AmountSourceType.AMOUNT, "1100", "3200", "L1", "L2");
			// The later activation date makes all six payment records count as ignored, and none
			// is booked.
			config.Settings.ActivationDate = new DateTime(2024, 3, 2);
			ImportEFT import = Import();
			Assert.Equal(6, import.IgnoredByActivationDate);
			Assert.Empty(import.Bookings);
		}

		[Fact]
		public void RuleWithoutAccountGivesWarning()
		{
			// A rule without debit account yields exactly two warnings and nothing else.
			AddRule("Sales", EFTSourceType.PAYMENT, AmountSourceType.AMOUNT, "1100", "3200", "L1").Element1 = null;
			Import();
			Assert.Equal(new[] { Classification.Warning, Classification.Warning }, messages.Select(m => m.Classification).ToArray());
		}

		[Fact]
		public void UpdateMarksNewAndInexistingBranchesAndTerminals()
		{
			// The load in the constructor marks both branches new.
			Assert.Equal(2, config.OrganizationStructure.getBranchesByState(CPState.NEW).Length);
			CPBranch shop = config.OrganizationStructure.getCPBranch("L1");
			shop.CommonName = "Renamed";
			// Before the update L1 is renamed, loses T12 and gets a T19 the file does not list,
			// while L7 with a new terminal and an Extended L8 are added.
			shop.Terminals.RemoveAll(t => t.TerminalId == "T12");
			shop.Terminals.Add(new CPTerminal { TerminalId = "T19", CPState = CPState.EXISTING });
			List<CPBranch> branches = config.OrganizationStructure.getCPCentrals()[0].CPBranches;
			branches.Add(new CPBranch { LocationId = "L7", CPState = CPState.EXISTING, Terminals = { new CPTerminal { TerminalId = "T71", CPState = CPState.NEW } } });
			branches.Add(new CPBranch { LocationId = "L8", CPState = CPState.Extended });
			// the endpoint comes from the file name (01: Topas)
			string file = Path.Combine(dir, "Structure_01_1.xml");
			// The endpoint is taken from the copied file's name, not its content, and is checked
			// on the central below.
			File.Copy(DataFile("Structure_*.xml"), file);

			// The update returns its feedback as messages; three are expected here.
			List<MessageObject> feedback = config.OrganizationStructure.Update(file);

			// The update keeps the local name, brings T12 back as new, marks T19, L7 and T71
			// inexisting because the file does not list them, and leaves the Extended L8
			// unchanged.
			Assert.Equal(CPState.EXISTING, shop.CPState);
			Assert.Equal("Renamed", shop.CommonName);
			Assert.Equal(CPState.NEW, shop.GetTerminal("T12").CPState);
			Assert.Equal(CPState.INEXISTING, shop.GetTerminal("T19").CPState);
			Assert.Equal(CPState.INEXISTING, config.OrganizationStructure.getCPBranch("L7").CPState);
			Assert.Equal(CPState.INEXISTING, config.OrganizationStructure.getCPBranch("L7").GetTerminal("T71").CPState);
			Assert.Equal(CPState.Extended, config.OrganizationStructure.getCPBranch("L8").CPState);
			Assert.Equal(Abrantix.EFTConnect.EndpointPMS.Topas, config.OrganizationStructure.getCPCentrals()[0].EndpointPMS);
			Assert.Equal(3, feedback.Count);
		}

		[Fact]
		public void SaveToCSVWritesEnabledRecordTypes()
		{
			AddRule("Sales", EFTSourceType.PAYMENT, AmountSourceType.AMOUNT, "1100", "3200", "L1");
			// Only detail, booking reference and end records are enabled, which appear in the file
			// as types 200, 300 and 999.
			config.Settings.EFT2CSVRecordFlags = (int)(EFT2CSVRecordType.Details | EFT2CSVRecordType.BookingReferences | EFT2CSVRecordType.End);
			string file = Path.Combine(dir, "out.csv");
			Import().SaveToCSV(file);
			// The first semicolon-separated column of each line is its record type: six 200 lines,
			// two 300 lines and one 999 line.
			string[] types = File.ReadAllLines(file).Select(l => l.Split(';')[0]).ToArray();
			Assert.Equal(Enumerable.Repeat("200", 6).Concat(new[] { "300", "300", "999" }), types);
		}
	}
}
