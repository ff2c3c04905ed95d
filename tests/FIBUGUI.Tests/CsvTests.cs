/*
 * Tests the generic CSV import from text file to bookings, and the forms that build and run it.
 * The constructor pushes a fresh configuration holding two CHF accounts and a semicolon layout of
 * four fields read from row 2, with culture 2055 and code page 1252; Dispose pops it and deletes
 * the folder. AddRule and Filter build booking rules on that layout, and Import writes text to
 * in.csv and runs ImportCSV, which adds its reports to the shared messages list. Other tests drive
 * the layout and rule wizards, CSVTransForm with its review and missing-accounts dialogs answered
 * through FormDriver, and the converters whose CSV output is read back with a rebuilt layout.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using FIBUExport.Common;
using FIBUExport.Configuration;
using FIBUExport.Configuration.AccountFolder;
using FIBUExport.Configuration.DataType;
using FIBUExport.Configuration.Export.CSV;
using FIBUExport.Configuration.OperatorFolder;
using FIBUExport.Transformation.Import.CSVGenericImport;
using FIBUGUI.GUI.Export.CSV;
using Xunit;

namespace FIBUGUI.Tests
{
	[Collection("Config")]
	public class CsvTests : IDisposable
	{
		/// <summary>
		/// One random folder per test instance serves as root, export path and the place where the
		/// input files are written.
		/// </summary>
		private readonly string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
		private readonly FibuSyncConfiguration config;
		private readonly CSVConfig layout;
		/// <summary>
		/// Passed by ref to ImportCSV, which adds its reports here; the field cannot be readonly
		/// because a readonly field may only be passed by ref inside the constructor.
		/// </summary>
		private List<MessageObject> messages = new List<MessageObject>();

		public CsvTests()
		{
			Directory.CreateDirectory(dir);
			MasterConfiguration.Instance.FibuRootPath = dir;
			// pushInstance makes a fresh configuration current, so the accounts, layout and rules
			// added here stay out of the instance the other test classes use until Dispose pops
			// it.
			config = FibuSyncConfiguration.Instance.pushInstance();
			config.Settings.ExportPath = dir;
			config.Settings.ExportFormat = new FIBUExport.Transformation.Export.GenericXMLExport.GenericXMLExport().Guid;
			config.AccountStructure.addAccount(new Account { AccountNo = "1020", Description = "Bank", Currency = "CHF" });
			config.AccountStructure.addAccount(new Account { AccountNo = "3200", Description = "Sales", Currency = "CHF" });
			// Swiss layout: header row, date dd.MM.yyyy, amount with ' groups, text, account column.
			layout = new CSVConfig { ImportName = "Bank", FieldSeperator = ';', StringChar = '"', StartRow = 2, CultureInfo = 2055, EncodingCodePage = 1252 };
			// Field ids are the 1-based column numbers of the file: the form test enters the
			// account column as the letter D and gets id 4, the same column this field reads.
			Field(1, "Date", new DataTypeDate(), "dd.MM.yyyy");
			Field(2, "Amount", new DataTypeAmount(), "#'###.##");
			Field(3, "Text", new DataTypeText(), "");
			Field(4, "Account", new DataTypeNumeric(), "");
			config.CSVConfigPool.AddCSVConfig(layout);
		}

		public void Dispose()
		{
			FibuSyncConfiguration.Instance.popInstance();
			Directory.Delete(dir, true);
		}

		/// <summary>
		/// Rules and filters point at a field through its Guid; the alias is used only by FieldOf
		/// to find the field again.
		/// </summary>
		private DataField Field(int id, string alias, DataTypeStrategy type, string pattern)
		{
			DataField field = new DataField(type, Guid.NewGuid()) { Id = id, Alias = alias, Pattern = pattern };
			layout.DataFieldPool.AddDataField(field);
			return field;
		}

		private DataField FieldOf(string alias)
		{
			// Single throws when an alias is missing or appears twice, so aliases must stay unique
			// within the layout.
			return layout.DataFieldPool.DataFields.Single(f => f.Alias == alias);
		}

		/// <summary>A rule booking the amount on a fixed debit account and the credit account of column 4.</summary>
		private CSVBookingRule AddRule(string name, int priority, params CSVBookingFilter[] filters)
		{
			// The rule with the lower priority number gets a line first: in the priority test the
			// filtered rule at 10 takes the matching line before the rule at 20 sees it.
			CSVBookingRule rule = new CSVBookingRule { Description = name, CsvConfigGuid = layout.Guid, Priority = priority };
			rule.AmountField = FieldOf("Amount").Guid;
			rule.BookingDateField = FieldOf("Date").Guid;
			rule.Element1 = config.AccountStructure.getAccountByAccountNo("1020");
			CSVDetailRule detail = new CSVDetailRule(name + " %3 #");
			// The credit account is read per line from the Account column, so each value there,
			// such as 3200, must be an account of the structure or the line is not booked.
			detail.Element1FieldId = FieldOf("Account").Guid.ToString();
			rule.addDetailRule(detail);
			rule.BookingFilter.AddRange(filters);
			config.CSVBookingStructure.AddBookingRule(rule);
			return rule;
		}

		private static CSVBookingFilter Filter(DataField field, string op, string value)
		{
			// Operators are found by display name; Single throws when no implementation or more
			// than one has that name.
			return new CSVBookingFilter(field.Guid, new Guid(OperatorHelper.Instance.getSupportedOperatorImplementations().Single(o => o.DisplayName == op).Guid), value);
		}

		private ImportCSV Import(string text)
		{
			string file = Path.Combine(dir, "in.csv");
			File.WriteAllText(file, text, Encoding.GetEncoding(1252));
			// Each call overwrites the same in.csv, so a test can import twice; messages keeps
			// growing unless the test clears it.
			return new ImportCSV(file, layout, config.CSVBookingStructure, ref messages);
		}

		[Fact]
		public void LayoutReadsFromStartRowWithQuotesCultureAndPatterns()
		{
			// A rule without filters, so both data lines below are booked by it.
			AddRule("Sales", 999);
			ImportCSV import = Import("Date;Amount;Text;Account\r\n"
				+ "01.03.2024;1'234.50;\"Coffee; \"\"large\"\"\";3200\r\n"
				+ "\r\n"
				+ "02.03.2024;-7.25;\"two\nlines\";3200\r\n");

			Assert.True(import.IsValid);
			Assert.Equal(new[] { 1234.50m, -7.25m }, import.Bookings.Select(b => b.DecimalAmount));
			Assert.Equal(new DateTime(2024, 3, 1), import.Bookings[0].BookingDate);
			Assert.Equal("Sales Coffee; \"large\" 2", import.Bookings[0].BookingText);
			Assert.Equal("Sales two\nlines 4", import.Bookings[1].BookingText);
			// Element 1 of the booking is the rule's fixed debit 1020, that of the detail booking
			// the credit 3200 read from the line.
			Assert.Equal(new[] { "1020", "3200" }, new[] { import.Bookings[0].GetElement(1), import.Bookings[0].DetailBooking.GetElement(1) });
			Assert.Equal("CHF", import.Bookings[0].Currency);
		}

		[Fact]
		public void AWrongFileForTheLayoutIsReportedAndNotValid()
		{
			AddRule("Sales", 999);
			// The first data line has a date that does not fit dd.MM.yyyy and the second has only
			// three columns; each gives one error and the import is not valid.
			ImportCSV import = Import("Date;Amount;Text;Account\r\n2024-03-01;12.00;Tea;3200\r\n01.03.2024;5.00;short\r\n");

			Assert.False(import.IsValid);
			Assert.Equal(2, messages.Count(m => m.Classification == Classification.Error));
		}

		[Fact]
		public void RulesApplyByPriorityAndFiltersAndMultiBooking()
		{
			// The 8.00 Coffee line passes both filters and is booked as Coffee, the 3.00 line
			// fails the amount filter and falls to Other, and the skip line is taken by the hidden
			// rule at priority 5, which books nothing yet leaves no unprocessed line.
			CSVBookingRule coffee = AddRule("Coffee", 10, Filter(FieldOf("Text"), "x*", "coff"), Filter(FieldOf("Amount"), ">", "5"));
			AddRule("Other", 20);
			CSVBookingRule hidden = AddRule("Hidden", 5, Filter(FieldOf("Text"), "=", "skip"));
			hidden.Ignore = hidden.Invisible = true;
			ImportCSV import = Import("Date;Amount;Text;Account\r\n01.03.2024;8.00;Coffee;3200\r\n01.03.2024;3.00;Coffee;3200\r\n01.03.2024;9.00;skip;3200\r\n");

			Assert.Equal(new[] { "Coffee", "Other" }, import.Bookings.Select(b => b.Rulename));
			Assert.Empty(import.UnprocessedLines);

			// With multi-booking allowed on Coffee, its matching line is also booked by the next
			// rule, so the single line yields a Coffee and an Other booking.
			coffee.MultiBookingAllowd = true;
			messages.Clear();
			import = Import("Date;Amount;Text;Account\r\n01.03.2024;8.00;Coffee;3200\r\n");
			Assert.Equal(new[] { "Coffee", "Other" }, import.Bookings.Select(b => b.Rulename));
		}

		[Fact]
		public void ConsolidationSumsLinesOfOneDayAndInverseTurnsTheSign()
		{
			CSVBookingRule rule = AddRule("Sales", 1);
			rule.ConsolidateBooking = true;
			rule.InverseAmount = true;
			// The heading h is skipped by StartRow 2; the two lines of the first day, 8.00 and
			// 2.00, sum to 10.00 and turn into -10, the other day stays alone as -1, and the
			// consolidated booking keeps both source lines.
			ImportCSV import = Import("h\r\n01.03.2024;8.00;a;3200\r\n01.03.2024;2.00;b;3200\r\n02.03.2024;1.00;c;3200\r\n");

			Assert.Equal(new[] { -10m, -1m }, import.Bookings.Select(b => b.DecimalAmount));
			Assert.Equal(2, import.Bookings[0].Lines.Count);
		}

		[Fact]
		public void UnknownAccountsAreCollectedForTheMissingAccountsMessage()
		{
			AddRule("Sales", 1);
			// Account 4400 is unknown: no booking is made, and a single CreateMessage lists 4400
			// once although two lines carry it, with currency CHF.
			ImportCSV import = Import("h\r\n01.03.2024;8.00;a;4400\r\n01.03.2024;2.00;b;4400\r\n");

			Assert.False(import.IsValid);
			Assert.Empty(import.Bookings);
			CreateMessage create = messages.OfType<CreateMessage>().Single();
			Assert.Equal(new[] { "4400" }, create.MissingAccounts.Keys);
			Assert.Equal("CHF", create.MissingAccounts["4400"].Currency);
		}
	
		/// <summary>Starts CSVTransForm on the file; the review dialog is confirmed with OK and the bookings it shows are kept in reviewed.</summary>
		private string RunTransForm(string text, Action<CSVTransForm> more = null)
		{
			string file = Path.Combine(dir, "bank.csv");
			File.WriteAllText(file, text, Encoding.GetEncoding(1252));
			string written = null;
			FormDriver.Sta(() =>
			{
				// The driver is created before the form so it can answer the CSVTransEditForm that
				// startButton_Click opens; Review keeps that dialog's bookings and confirms with
				// OK.
				using (var driver = new FormDriver().Then<CSVTransEditForm>(Review))
				using (var form = new CSVTransForm(file))
				{
					form.Show();
					// The output path is read before the run, so tests can check afterwards
					// whether anything was written there.
					written = FormDriver.Field<System.Windows.Forms.TextBox>(form, "outputFileTextBox").Text;
					Assert.True(FormDriver.Field<System.Windows.Forms.Button>(form, "startButton").Enabled);
					FormDriver.Call(form, "startButton_Click");
					if (more != null)
						more(form);
				}
			});
			return written;
		}

		/// <summary>
		/// Set by Review only; it stays null when no review dialog opens, which the
		/// missing-accounts test relies on.
		/// </summary>
		private List<CSVBooking> reviewed;

		private void Review(CSVTransEditForm edit)
		{
			reviewed = FormDriver.Field<ImportCSV>(edit, "importCSV").Bookings.Cast<CSVBooking>().ToList();
			FormDriver.Call(edit, "buttonOk_Click");
		}

		private static T F<T>(object form, string name)
		{
			return FormDriver.Field<T>(form, name);
		}

		[Fact]
		public void LayoutAndRuleMadeInTheirFormsTurnTheFileIntoTheExportFile()
		{
			// Removing the constructor's layout leaves the pool empty, so the layout made in the
			// wizard is the only one, as Single below requires.
			config.CSVConfigPool.RemoveCSVConfig(layout);
			FormDriver.Sta(() =>
			{
				using (var form = new CSVConfigForm(config.CSVConfigPool))
				{
					form.Show();
					var wizard = F<Gui.Wizard.Wizard>(form, "wizardCSVConfig");
					wizard.Next();
					F<System.Windows.Forms.TextBox>(form, "textBoxImportName").Text = "Shop";
					F<System.Windows.Forms.TextBox>(form, "textBoxStartRow").Text = "2";
					F<Janus.Windows.EditControls.UIComboBox>(form, "comboBoxCulture").Text = new System.Globalization.CultureInfo(2055).DisplayName;
					wizard.Next();
					// Each entry gives column, alias, data type name and pattern;
					// textBoxColumn_Leave is called by hand because setting Text raises no Leave,
					// and buttonAdd_Click then adds the field.
					foreach (var column in new[] { new[] { "1", "Date", "Date", "dd.MM.yyyy" }, new[] { "2", "Amount", "Amount", "#'###.##" },
						new[] { "3", "Text", "Text", "" }, new[] { "D", "Account", "Numeric", "" } })
					{
						F<System.Windows.Forms.TextBox>(form, "textBoxColumn").Text = column[0];
						FormDriver.Call(form, "textBoxColumn_Leave", F<System.Windows.Forms.TextBox>(form, "textBoxColumn"));
						F<System.Windows.Forms.TextBox>(form, "textBoxAlias").Text = column[1];
						F<Janus.Windows.EditControls.UIComboBox>(form, "comboBoxDataType").Text = column[2];
						if (column[3].Length > 0)
							F<System.Windows.Forms.TextBox>(form, "textBoxPattern").Text = column[3];
						FormDriver.Call(form, "buttonAdd_Click");
					}
					// The two remaining Next calls finish the wizard, which stores the layout in
					// the pool passed to the form.
					wizard.Next();
					wizard.Next();
				}
			});
			CSVConfig shop = config.CSVConfigPool.CSVConfigs.Single();
			Assert.Equal(new[] { 1, 2, 3, 4 }, shop.DataFieldPool.DataFields.Select(f => f.Id).OrderBy(i => i));
			Assert.Equal(2055, shop.CultureInfo);

			FormDriver.Sta(() =>
			{
				using (var form = new CSVRuleForm(config.CSVConfigPool, shop))
				{
					form.Show();
					var wizard = F<Gui.Wizard.Wizard>(form, "wizardCSVRule");
					wizard.Next();
					F<System.Windows.Forms.TextBox>(form, "textBoxRuleName").Text = "Sales";
					// %3 takes the booking text from column 3, and %4 as credit account takes the
					// account from column 4 of each line.
					F<System.Windows.Forms.TextBox>(form, "textBoxBookingText").Text = "%3";
					F<FIBUGUI.GUI.UserControls.RuleForm.ElementsUserControl>(form, "elementsDebit").AccountTextBox.Text = "1020";
					F<FIBUGUI.GUI.UserControls.RuleForm.ElementsUserControl>(form, "elementsCredit").AccountTextBox.Text = "%4";
					wizard.Next();
					F<Janus.Windows.EditControls.UIComboBox>(form, "comboBoxAmountFields").Text = "Amount";
					F<Janus.Windows.EditControls.UIComboBox>(form, "comboBoxBookingDateFields").Text = "Date";
					F<Janus.Windows.EditControls.UIComboBox>(form, "comboBoxFields").Text = "Text";
					// A filter Text <> Total keeps the totals line out of the bookings.
					F<Janus.Windows.EditControls.UIComboBox>(form, "comboBoxOperators").Text = "<>";
					F<System.Windows.Forms.TextBox>(form, "textBoxFilter").Text = "Total";
					FormDriver.Call(form, "buttonAdd_Click");
					wizard.Next();
					wizard.Next();
				}
			});
			Assert.Equal("Sales", config.CSVBookingStructure.BookingRules.Single().Description);

			// Of the three lines the Total line is filtered out, so the review shows two bookings,
			// and the first message in the control must be S532.
			string written = RunTransForm("Date;Amount;Text;Account\r\n01.03.2024;1'234.50;Coffee;3200\r\n02.03.2024;7.25;Tea;3200\r\n02.03.2024;9.00;Total;3200\r\n",
				form => Assert.Equal("S532", F<System.Data.DataTable>(F<FIBUGUI.MessageControl.MessageControl>(form, "messageControl"), "messagesDataTable").Rows[0]["Message"]));
			Assert.Equal(new[] { 1234.50m, 7.25m }, reviewed.Select(b => b.DecimalAmount));
			Assert.Equal(new[] { "Coffee", "Tea" }, reviewed.Select(b => b.BookingText));
			Assert.Equal("3200", reviewed[1].DetailBooking.Element1.AccountNo);
			// the licence stand-in refuses EnableSaveExportedFiles: the reviewed bookings are not saved
			Assert.False(File.Exists(written));
		}

		[Fact]
		public void CSVTransFormOffersMissingAccountsAndExportsOnceTheyAreAdded()
		{
			AddRule("Sales", 1);
			RunTransForm("h\r\n01.03.2024;8.00;a;4400\r\n", form =>
			{
					// Account 4400 stopped the run before any review, so reviewed is still null.
					Assert.Null(reviewed);
				var grid = FormDriver.Field<Janus.Windows.GridEX.GridEX>(FormDriver.Field<FIBUGUI.MessageControl.MessageControl>(form, "messageControl"), "gridEX");
				// The CreateMessage is found through the MessageObject column of the message grid;
				// its details button opens the missing-accounts form.
				CreateMessage create = grid.GetRows().Select(r => ((System.Data.DataRowView)r.DataRow)["MessageObject"]).OfType<CreateMessage>().Single();
				using (new FormDriver().Then<CSVMissingAccountsForm>(missing =>
				{
					// A description is given to the offered account before OK, and the form adds
					// the account to the structure, as the next assert checks.
					FormDriver.Field<System.Data.DataTable>(missing, "Accounts").Rows[0]["Description"] = "Fees";
					FormDriver.Call(missing, "okButton_Click");
					// Setting DialogResult to OK ends the modal dialog with OK, which the caller
					// sees as accepted.
					missing.DialogResult = System.Windows.Forms.DialogResult.OK;
				}))
				{
					form.GetType().GetMethod("messageControl_DetailButtonClicked", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
						.Invoke(form, new object[] { form, new FIBUGUI.MessageControl.DetailEventArgs(create) });
				}
				Assert.Equal("Fees", config.AccountStructure.getAccountByAccountNo("4400").Description);
				// A second start now finds 4400 and opens the review.
				using (new FormDriver().Then<CSVTransEditForm>(Review))
					FormDriver.Call(form, "startButton_Click");
			});
			Assert.Equal("4400", reviewed.Single().DetailBooking.Element1.AccountNo);
		}

		[Fact]
		public void CSVTransFormReportsAWrongFileAndWritesNothing()
		{
			AddRule("Sales", 1);
			// Comma-separated text with a yyyy-MM-dd date does not fit the semicolon layout, so
			// the run reports it and writes no file.
			string written = RunTransForm("Date,Amount,Text,Account\r\n2024-03-01,8.00,a,3200\r\n");
			Assert.False(File.Exists(written));
		}
	
		private static string DataFile(string name)
		{
			return Path.Combine(FormDriver.DataFolder("csv"), name);
		}

		[Theory]
		[InlineData(typeof(FIBUGUI.GUI.Export.MRX.MRXCSVTransForm), "example.mrx")]
		[InlineData(typeof(FIBUGUI.GUI.Export.EVG.EVGCSVTransForm), "example.evg")]
		[InlineData(typeof(FIBUGUI.GUI.Export.EPA.EPACSVTransForm), "example.epa")]
		public void ConverterWritesACSVFileTheCSVTransformationReads(Type formType, string example)
		{
			config.Settings.Evr03 = config.Settings.Evr04 = true;
			string input = Path.Combine(dir, example);
			File.Copy(DataFile(example), input);
			FormDriver.Sta(() =>
			{
				using (var form = (System.Windows.Forms.Form)Activator.CreateInstance(formType))
				{
					form.Show();
					var flags = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
					// The input box and startButton_Click belong to ConvertToCSVForm, and
					// reflection on the derived type does not return private members of its base,
					// so both are looked up on the base type.
					var baseForm = typeof(FIBUGUI.GUI.Export.ConvertToCSVForm);
					((System.Windows.Forms.TextBox)baseForm.GetField("inputFileTextBox", flags).GetValue(form)).Text = input;
					baseForm.GetMethod("startButton_Click", flags).Invoke(form, new object[] { null, EventArgs.Empty });
				}
			});

			// The converted file: header row, then Date;Amount;...;Account;Text (EVG: the record type first).
			layout.DataFieldPool.Clear();
			// The EVG output starts with a record type column, which moves Date and Amount to
			// columns 2 and 3; Account and Text are columns 4 and 5 in all three formats.
			int first = example.EndsWith("evg") ? 2 : 1;
			Field(first, "Date", new DataTypeDate(), "dd.MM.yyyy");
			Field(first + 1, "Amount", new DataTypeAmount(), "#'###.##");
			Field(4, "Account", new DataTypeNumeric(), "");
			Field(5, "Text", new DataTypeText(), "");
			// The converted file is read with the invariant culture and as UTF-8, in place of the
			// constructor's culture 2055 and code page 1252.
			layout.CultureInfo = System.Globalization.CultureInfo.InvariantCulture.LCID;
			layout.EncodingCodePage = Encoding.UTF8.CodePage;
			AddRule("Sales", 1);
			// The converter writes its output next to the input, with the extension changed to
			// .csv.
			string csv = Path.ChangeExtension(input, ".csv");
			ImportCSV import = new ImportCSV(csv, layout, config.CSVBookingStructure, ref messages);

			Assert.True(import.IsValid);
			Assert.Equal(new[] { 120.50m, -8m }, import.Bookings.Select(b => b.DecimalAmount));
			Assert.Equal(new DateTime(2024, 3, 2), import.Bookings[1].BookingDate);
			Assert.Equal("Refund; coffee", import.Bookings[1].Lines[0].GetText(FieldOf("Text")));
			if (example.EndsWith("mrx"))
			{
				// an amount that cannot be read is reported on its entry's line
				File.WriteAllText(input, File.ReadAllText(input).Replace("-8.00", "x"));
				// With an amount replaced by x, ConvertMRX throws a FormatException whose message
				// starts with the line number of that entry, here 4.
				Assert.StartsWith("4: ", Assert.Throws<FormatException>(() => CSVConverter.ConvertMRX(input, csv)).Message);
			}
		}
	}
}
