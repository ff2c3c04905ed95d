/*
 * Covers reading bank statements, from SWIFT .sta files and camt.053 XML, and turning them into
 * bookings. It tests parsing, the preview and CSV windows, rule matching by filters and priority,
 * child rules that book captured template fields, and the export. It also drives the
 * transformation window and its review dialog, the bank and EBICS exchange windows, balances, and
 * the pool that keeps payments for a later run. Each test pushes the configuration instance and
 * then sets a delimited export format, the temp folder as Swift export path and four CHF accounts;
 * Dispose pops the instance and deletes the folder. Windows are driven inside FormDriver.Sta,
 * where FormDriver queues handlers for the dialogs they open.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using FIBUExport.Configuration;
using FIBUExport.Configuration.AccountFolder;
using FIBUExport.Configuration.ConnectivityFolder;
using FIBUExport.Connectivity.AccountInfo;
using FIBUExport.Connectivity.PaymentInfo;
using FIBUExport.Configuration.Export.Swift;
using FIBUExport.Configuration.DataType;
using FIBUExport.Configuration.OperatorFolder;
using FIBUExport.Configuration.TemplateFolder;
using FIBUExport.Transformation.Export;
using FIBUExport.Transformation.Import;
using FIBUGUI.GUI.Configuration.ConnectivityManagement;
using FIBUGUI.GUI.Export.Swift;
using Xunit;

namespace FIBUGUI.Tests
{
	[Collection("Config")]
	public class SwiftTests : IDisposable
	{
		private readonly string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
		private readonly FibuSyncConfiguration config;

		public SwiftTests()
		{
			Directory.CreateDirectory(dir);
			// Pushing before any change lets popInstance in Dispose restore the configuration the
			// other tests in the "Config" collection rely on.
			FibuSyncConfiguration.Instance.pushInstance();
			config = FibuSyncConfiguration.Instance;
			config.Settings.ExportFormat = new DelimitedExport().Guid;
			config.Settings.SwiftExportPath = dir;
			foreach (string no in new[] { "1020", "1100", "6000", "6900" })
				config.AccountStructure.addAccount(new Account { AccountNo = no, Currency = "CHF" });
		}

		/// <summary>
		/// Operator ids for filters. The rule form test finds its operator by comparing
		/// Operator.Guid with Contains.
		/// </summary>
		private const string Contains = "2B7F0C41-5E1A-4A52-9D1E-6A0C3F1B7E05";
		private const string Equal = "2B7F0C41-5E1A-4A52-9D1E-6A0C3F1B7E01";

		/// <summary>A rule whose side is debit (or credit) account 'own', the detail rule the other side.</summary>
		private SwiftBookingRule AddRule(string name, int priority, DCFlagType flag, string own, string other, string text, params string[] filters)
		{
			// Priority orders rules with matching filters: the smallest number wins. The DC flag
			// decides whether 'own' is the debit or the credit side.
			SwiftBookingRule rule = new SwiftBookingRule { Description = name, Priority = priority, DCFlag = flag };
			rule.Element1 = config.AccountStructure.getAccountByAccountNo(own);
			SwiftDetailRule detail = new SwiftDetailRule(text);
			detail.Element1 = config.AccountStructure.getAccountByAccountNo(other);
			rule.addDetailRule(detail);
			// The filter arguments come in threes: property name, operator id, value.
			for (int i = 0; i < filters.Length; i += 3)
				rule.SwiftBookingFilters.Add(new SwiftBookingFilter { PropertyName = filters[i], Operator = filters[i + 1], Value = filters[i + 2] });
			config.SwiftBookingStructure.AddBookingRule(rule);
			return rule;
		}

		public void Dispose()
		{
			FibuSyncConfiguration.Instance.popInstance();
			Directory.Delete(dir, true);
		}

		internal static string[] Statements
		{
			get
			{
				// Sorted by path, because Directory.GetFiles returns files in no guaranteed order;
				// this keeps Statements[0] and Statements[1] naming the same files on every
				// platform.
				return Directory.GetFiles(FormDriver.DataFolder("swift"), "*.sta").OrderBy(f => f).ToArray();
			}
		}

		[Fact]
		public void ParsesStatementsWithHeadersSeveralPerFileAndMultiLineDetails()
		{
			ImportSWIFTData data = new ImportSWIFTData(Statements);

			// All three statements are found across the files. The last one has no sheet number
			// and reads it as an empty string.
			Assert.Equal(new[] { "12", "13", "7" }, data.SwiftMessages.Select(m => m.AuszugsNr));
			Assert.Equal(new[] { "1", "1", "" }, data.SwiftMessages.Select(m => m.BlattNr));
			SwiftUmsatz first = data.SwiftMessages[0].SwiftUmsaetze[0];
			// The details, though spread over several lines in the file, arrive as one string.
			Assert.Equal("Zahlung Muster AG Rechnung 1001 Referenz 210000000003139471430009017", first.UnstructuredInfoMessage);
			Assert.Equal("INV-1001", first.CustomerReference);
			Assert.Equal("BR240304001", first.BankReference);
			Assert.Equal("Customer payment", first.SupplementaryDetails);
			Assert.Equal(new DateTime(2024, 3, 4), first.EntryDate);
			// Amounts are signed: credits are positive and debits negative, as in 1500, -250.50
			// and -12.40 of the first statement.
			Assert.Equal(new[] { 1500m, -250.50m, -12.40m }, data.SwiftMessages[0].SwiftUmsaetze.Select(u => u.Amount));
			SwiftMessage euro = data.SwiftMessages[2];
			Assert.Equal(-575m, euro.ClosingBalance);
			Assert.Equal("EUR", euro.SwiftUmsaetze.Single().Currency);
			Assert.Equal(euro.SwiftUmsaetze[0].ValueDate, euro.SwiftUmsaetze[0].EntryDate);
		}

		[Fact]
		public void ReadsCamt053WhenTheSettingsEnableIt()
		{
			string camt = Path.Combine(Path.GetDirectoryName(Statements[0]), "camt053.xml");
			// XML files are read as camt.053 only while this setting is on.
			config.Settings.Camt053 = true;
			SwiftMessage statement = new ImportSWIFTData(new[] { camt }).SwiftMessages.Single();
			Assert.Equal(new[] { "14", "CH9300762011623852957" }, new[] { statement.AuszugsNr, statement.AccountId });
			Assert.Equal(12007.10m, statement.ClosingBalance);
			// As with the SWIFT files, amounts come out signed: the debit of 150 is -150.
			Assert.Equal(new[] { 400m, 200m, -150m }, statement.SwiftUmsaetze.Select(u => u.Amount));
			Assert.Equal(new[] { "Rechnung 1003", "Rechnung 1004", "Strom Februar" }, statement.SwiftUmsaetze.Select(u => u.UnstructuredInfoMessage));
			Assert.Equal(new DateTime(2024, 3, 7), statement.SwiftUmsaetze[2].ValueDate);
			// With aggregation the two credits, 400 and 200, come out as one line of 600, while
			// the debit of -150 stays alone.
			config.Settings.Camt053Aggregation = true;
			Assert.Equal(new[] { 600m, -150m }, new ImportSWIFTData(new[] { camt }).SwiftUmsaetze.Select(u => u.Amount));
		}

		[Fact]
		public void PreviewShowsEveryStatementLine()
		{
			FormDriver.Sta(() =>
			{
				using (SwiftPreviewForm form = new SwiftPreviewForm())
				{
					// The dialog itself is never shown; its FileName is set directly for the
					// handler to pick up.
					FormDriver.Field<OpenFileDialog>(form, "openFileDialog").FileName = Statements[1];
					FormDriver.RunWorker(form, "controlButton_Click");
					DataTable table = FormDriver.Field<DataTable>(form, "swiftUmsatzDataTable");
					Assert.Equal(new object[] { 320m, -75m }, table.Rows.Cast<DataRow>().Select(r => r["Amount"]));
					// Statements[1] holds two lines, 320 and -75, and the label counts them.
					Assert.Equal("Total: 2", FormDriver.Field<Label>(form, "parsedItemCountLabel").Text);
				}
			});
		}

		[Fact]
		public void SwiftToCsvWritesOneRowPerStatementLine()
		{
			string csv = Path.Combine(dir, "statements.csv");
			FormDriver.Sta(() =>
			{
				using (SwiftToCSVForm form = new SwiftToCSVForm())
				{
					OpenFileDialog open = FormDriver.Field<OpenFileDialog>(form, "openSwiftFileDialog");
					open.FileName = Statements[0];
					FormDriver.Field<TextBox>(form, "outputFileTextBox").Text = csv;
					FormDriver.RunWorker(form, "controlButton_Click");
				}
			});
			string[] lines = File.ReadAllLines(csv);
			// A header row plus one row for each of the three lines of Statements[0].
			Assert.Equal(4, lines.Length);
			Assert.StartsWith("\"MessageReference\";\"AccountId\"", lines[0]);
			// lines[2] is the second data row, whose amount is written as "-250.50" with two
			// decimals and a dot.
			Assert.Contains("\"-250.50\"", lines[2]);
		}
	
		[Fact]
		public void TransformationReviewsTheBookingsAndReportsTheUnmatchedLine()
		{
			// Customers takes credit lines, where DebitCredit equals C. Its text "%r %i" becomes
			// the customer reference and the info message, such as "INV-1001 Zahlung Muster AG …".
			AddRule("Customers", 10, DCFlagType.DEBIT, "1020", "1100", "%r %i", "DebitCredit", Equal, "C");
			// Rent takes lines whose info message contains Miete, which is the -250.50 line.
			AddRule("Rent", 5, DCFlagType.CREDIT, "1020", "6000", "Rent %v", "UnstructuredInfoMessage", Contains, "Miete");
			string output = null;
			List<string> messages = null;
			List<SwiftBooking> reviewed = null;
			FormDriver.Sta(() =>
			{
				using (FormDriver driver = new FormDriver())
				using (SwiftTransForm form = new SwiftTransForm())
				{
					// When the review dialog appears during the run, the handler changes the
					// second booking's text to "Rent March", confirms with OK and keeps the
					// reviewed bookings for the assertions.
					driver.Then<SwiftTransEditForm>(edit =>
					{
						DataTable bookings = FormDriver.Field<DataTable>(edit, "swiftBookingTable");
						bookings.Rows[1]["Buchungstext"] = "Rent March";
						FormDriver.Call(edit, "okButton_Click");
						reviewed = FormDriver.Field<ImportSwift>(edit, "importSwift").Bookings;
					});
					FormDriver.Field<OpenFileDialog>(form, "openFileDialog").FileName = Statements[0];
					// The output box holds its default on opening: FIBU_ plus today's date as
					// yyyyMMdd, with .csv, in the Swift export path.
					output = FormDriver.Field<TextBox>(form, "outputFileTextBox").Text;
					form.Show();
					FormDriver.Call(form, "controlButton_Click");
					Assert.Equal(0, driver.Pending);
					DataTable table = FormDriver.Field<DataTable>(FormDriver.Field<MessageControl.MessageControl>(form, "messageControl"), "messagesDataTable");
					// Each message row is flattened to "Classification Title Message" so whole
					// messages can be matched.
					messages = table.Rows.Cast<DataRow>().Select(r => Enum.ToObject(typeof(Classification), r["Classification"]) + " " + r["Title"] + " " + r["Message"]).ToList();
				}
			});
			Assert.Equal(new[] { "INV-1001 Zahlung Muster AG Rechnung 1001 Referenz 210000000003139471430009017", "Rent March" }, reviewed.Select(b => b.BookingText));
			// The fee line of 05.03.2024 over -12.40 matches no rule and is reported with its
			// date, amount and text.
			Assert.Contains(messages, m => m.EndsWith("05.03.2024 -12.40 Kontofuehrungsgebuehr"));
			// the licence stand-in refuses saving: the run ends without the file
			Assert.Contains("Success S531 S532", messages);
			Assert.Equal(Path.Combine(dir, "FIBU_" + DateTime.Today.ToString("yyyyMMdd") + ".csv"), output);
			Assert.False(File.Exists(output));
		}

		[Fact]
		public void ExportWritesEachBookingWithDateSignedAmountAccountsAndText()
		{
			AddRule("Customers", 10, DCFlagType.DEBIT, "1020", "1100", "%r %i", "DebitCredit", Equal, "C");
			AddRule("Rent", 5, DCFlagType.CREDIT, "1020", "6000", "Rent %v", "UnstructuredInfoMessage", Contains, "Miete");
			// The export is the one configured in the settings: the delimited format set in the
			// constructor, which writes semicolon-separated fields.
			FIBUExport.Transformation.Export.Export export = ExportHelper.Instance.getExportInstance();
			export.ImportStrategy = new ImportSwift(new ImportSWIFTData(Statements.Take(1).ToArray()), config.SwiftBookingStructure);
			string output = Path.Combine(dir, "out.csv");
			export.run(output, true, new List<FIBUExport.Common.MessageObject>());
			// Skip(1) drops the header. Each row holds the date, signed amount, currency, debit
			// account, credit account and text. Rent's CREDIT flag puts 1020 on the credit side
			// and 6000 on the debit side, and "Rent %v" becomes "Rent 04.03.2024". The -12.40 fee
			// matches no rule and is not written.
			Assert.Equal(new[]
			{
				"2024-03-04;1500.00;CHF;1020;;;;;1100;;;;;;;INV-1001 Zahlung Muster AG Rechnung 1001 Referenz 210000000003139471430009017",
				"2024-03-04;-250.50;CHF;6000;;;;;1020;;;;;;;Rent 04.03.2024"
			}, File.ReadAllLines(output).Skip(1));
		}

		[Fact]
		public void SmallestPriorityWinsAmongRulesWhoseFiltersAllHold()
		{
			AddRule("Catch all", 999, DCFlagType.DEBIT, "1020", "6900", "%a");
			// Big credits needs a credit line and an amount condition against 1000; with priority
			// 20 it beats Catch all for the 1500 line.
			AddRule("Big credits", 20, DCFlagType.DEBIT, "1020", "1100", "%a", "DebitCredit", Equal, "C", "Amount", "2B7F0C41-5E1A-4A52-9D1E-6A0C3F1B7E04", "1000");
			SwiftBookingRule fees = AddRule("Fees", 1, DCFlagType.CREDIT, "1020", "6900", "%t", "TransactionType", Equal, "NCHG");
			// InverseAmount flips the sign of the fee, so -12.40 is booked as 12.40, and "%t"
			// gives its transaction type, NCHG.
			fees.InverseAmount = true;
			// The filter uses an operator id that matches no operator, and the rule never wins a
			// line.
			AddRule("Unknown", 30, DCFlagType.DEBIT, "1020", "6900", "%a", "AccountId", "no such operator", "x").Invisible = false;
			ImportSwift import = new ImportSwift(new ImportSWIFTData(Statements), config.SwiftBookingStructure);

			Assert.Equal(new[] { "Big credits", "Catch all", "Fees", "Catch all", "Catch all" }, import.Bookings.Select(b => b.Rulename));
			Assert.Equal(12.40m, import.Bookings[2].DecimalAmount);
			Assert.Equal("NCHG", import.Bookings[2].BookingText);
			// Catch all has no filters, so it takes the lines no other rule's filters accept, and
			// no line is left unmatched.
			Assert.Empty(import.Unmatched);
		}
	
		[Fact]
		public void DataExchangeDownloadsStatementsUpdatesBalancesAndUploadsAPaymentFile()
		{
			string bank = Path.Combine(dir, "bank");
			// The bank folder variable points the bank server at this folder; the files in its
			// Statements subfolder are what the download fetches.
			Directory.CreateDirectory(Path.Combine(bank, "Statements"));
			foreach (string statement in Statements)
				File.Copy(statement, Path.Combine(bank, "Statements", Path.GetFileName(statement)));
			string dta = Path.Combine(dir, "payments.dta");
			File.WriteAllText(dta, "01000000            00000240304TEST1\r\n");
			Environment.SetEnvironmentVariable(BankHost.BankServer.FolderVariable, bank);
			MasterConfiguration.Instance.FibuRootPath = Path.Combine(dir, "root");
			MasterConfiguration.Instance.deserialize();
			FIBUExport.Common.Util.CurrentClient = "Swift";
			Connector connector = new Connector { Name = "Bank", FilePrefix = "stmt", FileExtension = "sta", DestFolder = Path.Combine(dir, "in") };
			config.ConnectorPool.Add(connector);
			// Reloaded after the root and client have changed, so the balances start from this
			// client's state.
			AccountBalancePool.Reload();
			try
			{
				FormDriver.Sta(() =>
				{
					using (FormDriver driver = new FormDriver())
					using (SwiftDataExchangeForm form = new SwiftDataExchangeForm())
					{
						// no password is set: an empty one opens, and is asked again for the upload
						driver.Then<ConnectorPwdEntryForm>(pwd => FormDriver.Call(pwd, "okButton_Click"))
							.Then<ConnectorPwdEntryForm>(pwd => FormDriver.Call(pwd, "okButton_Click"));
						FormDriver.RunWorker(form, "controlButton_Click");
						// The second tab switches the same control button to uploading.
						// filesToUpload is filled by reflection in place of choosing files in a
						// dialog.
						FormDriver.Field<TabControl>(form, "tabControl").SelectedIndex = 1;
						form.GetType().GetField("filesToUpload", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(form, new List<string> { dta });
						FormDriver.RunWorker(form, "controlButton_Click");
						Assert.Equal(0, driver.Pending);
					}
				});
				// The download leaves a single file in the connector's DestFolder, and that file
				// holds all three statements.
				string received = Directory.GetFiles(connector.DestFolder).Single();
				Assert.Equal(3, new ImportSWIFTData(new[] { received }).SwiftMessages.Count);
				// One balance for each account, taken from the downloaded statements.
				Assert.Equal(new[] { 11557.10m, -575m }, AccountBalancePool.Instance.Accounts.Select(a => a.Amount));
				// The fetched files are removed from the bank's Statements folder.
				Assert.Empty(Directory.GetFiles(Path.Combine(bank, "Statements")));
				PaymentFileInfo upload = PaymentFileInfoPool.Instance.PaymentFileInfos.Single();
				Assert.Same(connector, upload.Connector);
				// The upload is recorded with its connector and a reference id, and the bank keeps
				// the file under Uploads, in a folder named after that id.
				Assert.True(File.Exists(Path.Combine(bank, "Uploads", upload.ReferenceId, "payments.dta")));
			}
			finally
			{
				Environment.SetEnvironmentVariable(BankHost.BankServer.FolderVariable, null);
				FIBUExport.Common.Util.CurrentClient = null;
			}
		}
	
		[Fact]
		public void EbicsWindowDownloadsTheStatementIntoTheImportPathAndUploadsASelectedFile()
		{
			string banks = Path.Combine(dir, "bank"), contacts = Path.Combine(dir, "contacts"), import = Path.Combine(dir, "in");
			string camt = Path.Combine(FormDriver.DataFolder("swift"), "camt053.xml"), bank = null;
			Directory.CreateDirectory(contacts);
			foreach (string contact in new[] { "House", "Other" })
				File.WriteAllText(Path.Combine(contacts, contact + ".xml"), "<contact/>");
			Environment.SetEnvironmentVariable(BankHost.BankServer.FolderVariable, banks);
			Environment.SetEnvironmentVariable(Subsembly.EBICS.EbicsContactFolder.FolderVariable, contacts);
			MasterConfiguration.Instance.FibuRootPath = Path.Combine(dir, "root");
			MasterConfiguration.Instance.deserialize();
			try
			{
				FormDriver.Sta(() =>
				{
					using (MainForm main = new MainForm())
					{
						// createNewClient makes Ebics the current client, which the finally block
						// clears again.
						main.createNewClient("Ebics");
						// the licence stand-in hides the ribbon's EBICS command: the window is opened directly
						Assert.False(FormDriver.Field<Janus.Windows.Ribbon.ButtonCommand>(main, "buttonCmdEbics").Visible);
					}
					// The order types chosen here, STA for statements and Z53 for camt.053, name
					// the subfolders the bank serves files from.
					config.Settings.AAMt940 = "STA";
					config.Settings.AACamt053 = "Z53";
					config.Settings.SwiftImportPath = import;
					config.Settings.AAPain001 = "XE2";
					foreach (string name in new[] { "payment.xml", "statement.xml" })
						File.WriteAllText(Path.Combine(MasterConfiguration.Instance.FibuPath.ACTUAL_FULL_PATH, name), "<Document/>");
					using (EbicsForm form = new EbicsForm())
					{
						form.Show();
						// the bank is the contact's that is not selected first
						ComboBox contactBox = FormDriver.Field<ComboBox>(form, "contactComboBox");
						// A contact other than the preselected one is chosen, and the bank's files
						// are prepared only under that contact's folder. A download from the wrong
						// contact therefore finds nothing.
						string chosen = contactBox.Items.Cast<string>().First(c => c != (string)contactBox.SelectedItem);
						bank = Path.Combine(banks, chosen);
						Directory.CreateDirectory(Path.Combine(bank, "STA"));
						Directory.CreateDirectory(Path.Combine(bank, "Z53"));
						File.Copy(Statements[0], Path.Combine(bank, "STA", "statement1.sta"));
						File.Copy(camt, Path.Combine(bank, "Z53", "camt053a.xml"));
						File.Copy(camt, Path.Combine(bank, "Z53", "camt053b.xml"));
						contactBox.SelectedItem = chosen;
						Janus.Windows.GridEX.GridEX grid = FormDriver.Field<Janus.Windows.GridEX.GridEX>(FormDriver.Field<FIBUGUI.MessageControl.MessageControl>(form, "messageControl"), "gridEX");
						FormDriver.Call(form, "downloadButton_Click");
						// camt.054, V11 and pain.002 have neither order type nor message name: not run
						Assert.Equal(new[] { "S0240", "camt.053 Z53", "camt.053 Z53" }, grid.GetRows().Select(r => r.Cells["Title"].Text).OrderBy(t => t, StringComparer.Ordinal));
						ListBox files = FormDriver.Field<ListBox>(form, "filesListBox");
						files.SetSelected(files.Items.IndexOf("payment.xml"), true);
						FormDriver.Call(form, "uploadButton_Click");
						// After the upload the grid holds only the upload's own row.
						Assert.Equal(new[] { "S0243" }, grid.GetRows().Select(r => r.Cells["Title"].Text));
					}
				});
				string received = Directory.GetFiles(import, "*.sta").Single();
				// The downloaded .sta file in the import path carries the same statement numbers
				// as the file the bank served.
				Assert.Equal(new ImportSWIFTData(new[] { Statements[0] }).SwiftMessages.Select(m => m.AuszugsNr), new ImportSWIFTData(new[] { received }).SwiftMessages.Select(m => m.AuszugsNr));
				// each served camt.053 file goes into a file of its own
				Assert.Equal(new[] { File.ReadAllText(camt), File.ReadAllText(camt) }, Directory.GetFiles(import, "*.xml").Select(File.ReadAllText));
				// Only the selected payment.xml reached the bank, in a single upload folder.
				Assert.Equal(new[] { "payment.xml" }, Directory.GetFiles(Directory.GetDirectories(Path.Combine(bank, "Uploads")).Single()).Select(Path.GetFileName));
			}
			finally
			{
				Environment.SetEnvironmentVariable(BankHost.BankServer.FolderVariable, null);
				Environment.SetEnvironmentVariable(Subsembly.EBICS.EbicsContactFolder.FolderVariable, null);
				FIBUExport.Common.Util.CurrentClient = null;
			}
		}
	
		[Fact]
		public void ChildRuleBooksTheCapturedAmountAndTemplateFieldsFillDocumentIdAndText()
		{
			PatternTemplate template = new PatternTemplate { Name = "Invoice" };
			// The field captures the digits after "Rechnung " in the info message; the lookbehind
			// leaves the word itself out, so "Rechnung 1001" yields 1001. In the booking text, the
			// placeholder [No] is replaced by that value.
			PatternDataField number = new PatternDataField(Guid.NewGuid(), template)
			{
				Alias = "No", DataTypeGuid = new DataTypeNumeric().Guid, Property = "UnstructuredInfoMessage", RegExValue = @"(?<=Rechnung )\d+", PlaceHolder = "[No]"
			};
			template.DataFieldPool.AddDataField(number);
			config.TemplatePool.AddPatternTemplate(template);
			SwiftBookingRule parent = AddRule("Customers", 10, DCFlagType.DEBIT, "1020", "1100", "Invoice [No]", "DebitCredit", Equal, "C");
			// The captured field also serves as the parent booking's document id.
			parent.DocIdPatternId = number.Id.ToString();
			// The child books to 6900 against 1100 and takes the captured value as its amount
			// through AddDataCaptureRule.
			SwiftBookingRuleChild child = new SwiftBookingRuleChild { Description = "Part", Element1 = config.AccountStructure.getAccountByAccountNo("6900") };
			SwiftDetailRule detail = new SwiftDetailRule("%o");
			detail.Element1 = config.AccountStructure.getAccountByAccountNo("1100");
			child.addDetailRule(detail);
			child.ParentId.Add(parent.Id);
			child.AddDataCaptureRule(number.Id.ToString());
			config.SwiftBookingStructure.AddBookingChild(child);

			ImportSwift import = new ImportSwift(new ImportSWIFTData(Statements), config.SwiftBookingStructure);
			// Each parent booking is followed by its child's booking. The 1500 credit captures
			// 1001 and the 320 credit captures 1002, so the children book 1001 and 1002.
			Assert.Equal(new[] { 1500m, 1001m, 320m, 1002m }, import.Bookings.Select(b => b.DecimalAmount));
			// The parent's text "Invoice [No]" becomes "Invoice 1001", and the child's "%o" gives
			// "1001".
			Assert.Equal(new[] { "Invoice 1001", "1001", "Invoice 1002", "1002" }, import.Bookings.Select(b => b.BookingText));
			Assert.Equal("6900", import.Bookings[1].GetElement(1));
		}

		[Fact]
		public void RuleFormStoresARuleWhoseFilterTakesItsLine()
		{
			FormDriver.Sta(() =>
			{
				using (SwiftRuleForm form = new SwiftRuleForm())
				{
					FormDriver.Field<TextBox>(form, "bookingRuleNameTextBox").Text = "Rent";
					FormDriver.Field<GUI.UserControls.RuleForm.ElementsUserControl>(form, "elementsDebit").AccountTextBox.Text = "6000";
					FormDriver.Field<GUI.UserControls.RuleForm.ElementsUserControl>(form, "elementsCredit").AccountTextBox.Text = "1020";
					FormDriver.Field<TextBox>(form, "bookingTextTextBox").Text = "%i";
					Janus.Windows.EditControls.UIComboBox setting = FormDriver.Field<Janus.Windows.EditControls.UIComboBox>(form, "settingComboBox");
					// The combo box items carry property names as their values, so the index is
					// looked up by value rather than assumed.
					setting.SelectedIndex = setting.Items.Cast<Janus.Windows.EditControls.UIComboBoxItem>().ToList().FindIndex(i => (string)i.Value == "UnstructuredInfoMessage");
					Janus.Windows.EditControls.UIComboBox op = FormDriver.Field<Janus.Windows.EditControls.UIComboBox>(form, "operatorComboBox");
					op.SelectedIndex = op.Items.Cast<Janus.Windows.EditControls.UIComboBoxItem>().ToList().FindIndex(i => ((Operator)i.Value).Guid == Contains);
					FormDriver.Field<TextBox>(form, "valueTextBox").Text = "Miete";
					// The add button takes the property, operator and value chosen above into the
					// rule's filters.
					FormDriver.Call(form, "addButton_Click");
					// The private wizard-page handler is called with null sender and arguments;
					// this stores the rule in the configuration, as finishing the page would.
					form.GetType().GetMethod("DetailRuleWizardPage_CloseFromNext", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(form, new object[] { null, null });
				}
			});
			ImportSwift import = new ImportSwift(new ImportSWIFTData(Statements), config.SwiftBookingStructure);
			SwiftBooking rent = import.Bookings.Single();
			// The single booking debits 6000 and credits 1020 over -250.50, and "%i" gives the
			// line's info message.
			Assert.Equal(new object[] { "6000", "1020", -250.50m, "Miete Lager Maerz" }, new object[] { rent.GetElement(1), rent.DetailBooking.GetElement(1), rent.DecimalAmount, rent.BookingText });
			// No other rule exists, so every other line stays unmatched.
			Assert.Equal(4, import.Unmatched.Count);
		}

		[Fact]
		public void BalancesShowTheLatestClosingBalancePerAccount()
		{
			MasterConfiguration.Instance.FibuRootPath = Path.Combine(dir, "root");
			MasterConfiguration.Instance.deserialize();
			FIBUExport.Common.Util.CurrentClient = "Swift";
			AccountBalancePool.Reload();
			try
			{
				FormDriver.Sta(() =>
				{
					using (SwiftBalancesForm form = new SwiftBalancesForm())
					{
						FIBUGUI.UserControls.AccountSumControl sums = FormDriver.Field<FIBUGUI.UserControls.AccountSumControl>(form, "accountSumControl");
						// The statements are passed in reverse, so the latest balance must be
						// picked by date and not by the order of the files.
						sums.Refresh(Enumerable.Reverse(Statements).ToArray());
						DataTable accounts = FormDriver.Field<DataTable>(sums, "Accounts");
						// Amounts are shown with an apostrophe as thousands separator and two
						// decimals.
						Assert.Equal(new object[] { "11'557.10", "-575.00" }, accounts.Rows.Cast<DataRow>().Select(r => r["Amount"]));
						Assert.Equal(new DateTime(2024, 3, 6), accounts.Rows[0]["BookingDate"]);
					}
				});
			}
			finally
			{
				FIBUExport.Common.Util.CurrentClient = null;
			}
		}
	
		[Fact]
		public void UnresolvedDebitorPaymentsAreKeptForTheNextRunInsteadOfExported()
		{
			MasterConfiguration.Instance.FibuRootPath = Path.Combine(dir, "root");
			MasterConfiguration.Instance.deserialize();
			FIBUExport.Common.Util.CurrentClient = "Swift";
			SwiftPaymentPool.Reload();
			// Debitors takes credit lines as debitor payments; Other, with priority 999 and no
			// filters, takes the rest.
			AddRule("Debitors", 1, DCFlagType.DEBIT, "1020", "1100", "%i", "DebitCredit", Equal, "C").Accounting = AccountingType.Debitor;
			AddRule("Other", 999, DCFlagType.CREDIT, "1020", "6000", "%i");
			ImportSwift import = null;
			try
			{
				FormDriver.Sta(() =>
				{
					using (FormDriver driver = new FormDriver())
					using (SwiftTransForm form = new SwiftTransForm())
					{
						// The first review dialog is confirmed with OK; the second is handled as
						// the comments inside describe, and a No answer waits for a message box
						// the run shows.
						driver.Then<SwiftTransEditForm>(edit => FormDriver.Call(edit, "okButton_Click"))
							.Then<SwiftTransEditForm>(edit => edit.BeginInvoke((MethodInvoker)(() =>
							{
								// no invoice number: OK finds the payment unresolved, the user keeps it for later
								FormDriver.Call(edit, "okButton_Click");
								FormDriver.Call(edit, "saveButton_Click");
								import = FormDriver.Field<ImportSwift>(edit, "importSwift");
								// Abort closes the dialog after the payment has been saved for
								// later, so the run ends without exporting it.
								edit.DialogResult = DialogResult.Abort;
							})))
							.Answer(DialogResult.No);
						FormDriver.Field<OpenFileDialog>(form, "openFileDialog").FileName = Statements[0];
						form.Show();
						FormDriver.Call(form, "controlButton_Click");
						Assert.Equal(0, driver.Pending);
					}
				});
				// The kept 1500 credit is not among the export bookings; only -250.50 and -12.40
				// remain.
				Assert.Equal(new[] { -250.50m, -12.40m }, import.GetExportBookings().Select(b => b.DecimalAmount));
				import.UpdatePaymentPool();
				SwiftPaymentPool.Reload();
				Assert.Equal(1500m, SwiftPaymentPool.Instance.Umsaetze.Single().Amount);
				ImportSwift again = new ImportSwift(new ImportSWIFTData(Statements), config.SwiftBookingStructure);
				// A new import over all statements takes up the kept 1500 payment together with
				// the new 320 credit.
				Assert.Equal(new[] { 1500m, 320m }, again.Payments.Select(p => p.SwiftBooking.DecimalAmount));
			}
			finally
			{
				FIBUExport.Common.Util.CurrentClient = null;
			}
		}
	}
}
