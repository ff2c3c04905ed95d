/*
 * Tests of the program's ESR bookings, DTA payment file, PDF receipt unpacking, RAF collection and
 * slip printing, on sample files from FormDriver.DataFolder("esrdta"). The constructor points
 * MasterConfiguration at a random temp root and loads it, creates the "Esr" client folder and
 * makes "Esr" the current client. It then pushes a fresh configuration with the generic XML export
 * as export format and one central with branches L42 (FilialNummer 42) and L43 (FilialNummer 43).
 * Dispose undoes these steps and deletes the root. AddRule adds a booking rule per test, and
 * Messages reads a form's message list as "Classification Message" strings.
 */
using System;
using System.Data;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using FIBUExport.Common;
using FIBUExport.Configuration;
using FIBUExport.Configuration.AccountFolder;
using FIBUExport.Configuration.Export.ESR;
using FIBUExport.Configuration.OrganizationFolder;
using FIBUExport.Transformation.Import;
using FIBUExport.Transformation.Import.DTA;
using FIBUGUI.GUI.Export.DTA;
using FIBUGUI.GUI.Export.PDF_Converter;
using FIBUGUI.GUI.Export.RAF;
using Gui.Wizard;
using Xunit;

namespace FIBUGUI.Tests
{
	/// <summary>
	/// Joins the Config collection, which runs without parallelization, because the tests change
	/// MasterConfiguration, Util.CurrentClient and the pushed FibuSyncConfiguration, all shared by
	/// the whole process.
	/// </summary>
	[Collection("Config")]
	public class EsrDtaTests : IDisposable
	{
		private readonly string root = Path.Combine(Path.GetTempPath(), "esrdta-" + Path.GetRandomFileName());
		private readonly FibuSyncConfiguration config;

		public EsrDtaTests()
		{
			// The root is set before deserialize, and the FibuPath folders used by the tests are
			// read only after that.
			MasterConfiguration.Instance.FibuRootPath = root;
			MasterConfiguration.Instance.deserialize();
			Directory.CreateDirectory(Path.Combine(MasterConfiguration.Instance.FibuPath.APP_PATH, "Esr"));
			// The current client name matches the "Esr" folder created under APP_PATH.
			Util.CurrentClient = "Esr";
			config = FibuSyncConfiguration.Instance.pushInstance();
			config.Settings.ExportFormat = new FIBUExport.Transformation.Export.GenericXMLExport.GenericXMLExport().Guid;
			CPCentral central = new CPCentral { CentralId = "C1" };
			// Only L42 has an address. The FilialNummer values 42 and 43 show up in the references
			// asserted below.
			central.CPBranches.Add(new CPBranch { LocationId = "L42", BranchId = "B42", CommonName = "Shop A", Street = "Street 1", PostalCode = "8000", City = "Zurich", FilialNummer = 42 });
			central.CPBranches.Add(new CPBranch { LocationId = "L43", BranchId = "B43", CommonName = "Shop B", FilialNummer = 43 });
			config.OrganizationStructure.CPCentrals.Add(central);
		}

		public void Dispose()
		{
			FibuSyncConfiguration.Instance.popInstance();
			Util.CurrentClient = null;
			Directory.Delete(root, true);
		}

		private static string Data(string name)
		{
			return Path.Combine(FormDriver.DataFolder("esrdta"), name);
		}

		private static string[] Messages(Form form)
		{
			DataTable table = FormDriver.Field<DataTable>(FormDriver.Field<MessageControl.MessageControl>(form, "messageControl"), "messagesDataTable");
			// Classification is stored as a number and turned back into its enum name, so tests
			// can match prefixes such as "Success", "Error" or "Information".
			return table.Rows.Cast<DataRow>().Select(r => Enum.ToObject(typeof(Classification), r["Classification"]) + " " + r["Message"]).ToArray();
		}

		private ESRBookingRule AddRule(string name, DCFlagType flag, string own, string other, params string[] locations)
		{
			// Element1 is the rule's own account in CHF. Each location adds its branch and a
			// detail rule that books against the other account with the text format "%b %r %t".
			ESRBookingRule rule = new ESRBookingRule { Description = name, DCFlag = flag, Element1 = new Account { AccountNo = own, Currency = "CHF" } };
			foreach (string location in locations)
			{
				CPBranch branch = config.OrganizationStructure.getCPBranch(location);
				rule.addBranch(branch);
				rule.addDetailRule(new ESRDetailRule("%b %r %t") { CPBranch = branch, Element1 = new Account { AccountNo = other } });
			}
			config.ESRBookingStructure.AddBookingRule(rule);
			// Returned so a test can still set flags such as InverseAmount or Ignore.
			return rule;
		}

		[Fact]
		public void AccountPreviewBooksEsrCreditsByTheBranchInTheReference()
		{
			AddRule("Slips", DCFlagType.DEBIT, "1020", "1100", "L42");
			AddRule("Other", DCFlagType.CREDIT, "1020", "3400", "L43").InverseAmount = true;
			string pdf = Path.Combine(root, "preview.pdf");
			FormDriver.Sta(() =>
			{
				using (var form = new FIBUGUI.GUI.Configuration.AccountManagement.AccountPreviewForm("1020"))
				{
					// Private outputPath is set so the preview writes to a known file.
					form.GetType().GetField("outputPath", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, pdf);
					form.GetType().GetMethod("transformESR", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { Data("credits.v11") });
				}
			});
			string text = File.ReadAllText(pdf, Encoding.GetEncoding(1252));
			// Branch 42's records are booked on 1020 against 1100, one of them negative.
			Assert.Contains("06.03.2024        125.50  CHF  1020  1100", text);
			Assert.Contains("06.03.2024        -20.00  CHF  1020  1100", text);
			// The detail text built from the "%b %r %t" format, here with the branch, its name,
			// the reference and a date.
			Assert.Contains("B42 Shop A 123456000000042000000000012 04.03.2024", text);
			// the rule on the credit side, inverted; branch 77 is unknown and not booked
			Assert.Contains("06.03.2024        -10.00  CHF  3400  1020", text);
			Assert.DoesNotContain("45.00", text);
		}

		[Fact]
		public void EsrRuleFormKeepsTheDetailElementsAndSavesTheChosenItemLabel()
		{
			foreach (string accountNo in new[] { "1020", "1100" })
				config.AccountStructure.addAccount(new Account { AccountNo = accountNo, Currency = "CHF" });
			config.ItemLabelPool.Add(new FIBUExport.Configuration.ItemLabelFolder.ItemLabel { Name = "Red" });
			ESRBookingRule rule = AddRule("Slips", DCFlagType.DEBIT, "1020", "1100", "L42");
			ESRDetailRule detail = (ESRDetailRule)rule.DetailRules[0];
			detail.Element3 = "E3";
			detail.Element4 = "E4";
			FormDriver.Sta(() =>
			{
				using (var form = new FIBUGUI.GUI.Export.ESR.ESRRuleForm(rule, false))
				{
					form.Show();
					Wizard wizard = FormDriver.Field<Wizard>(form, "esrRuleWizard");
					wizard.Next();
					wizard.Next();
					wizard.Next();
					FormDriver.Field<ContextMenuStrip>(form, "itemLabelContextMenuStrip").Items.OfType<ToolStripMenuItem>().Single(i => i.Text == "Red").PerformClick();
					wizard.Next();
					Assert.Equal(DialogResult.OK, form.DialogResult);
				}
			});
			detail = (ESRDetailRule)rule.DetailRules[0];
			Assert.Equal("E3 E4 Red", detail.Element3 + " " + detail.Element4 + " " + rule.ItemLabel.Name);
		}

		[Fact]
		public void EsrRecordsOfBranchesWithoutRuleAreReportedUnprocessed()
		{
			// With L42's rule ignored and no rule for L43, nothing is booked. The 45 and 10
			// records are unprocessed, while L42's records appear in neither list.
			AddRule("Slips", DCFlagType.DEBIT, "1020", "1100", "L42").Ignore = true;
			ImportESR import = new ImportESR(new ImportESRData(Data("credits.v11")), config.ESRBookingStructure);
			Assert.Empty(import.Bookings);
			Assert.Equal(new[] { 45m, 10m }, import.UnprocessedBookings.Select(b => b.DecimalAmount));
		}

		[Fact]
		public void DtaTransformWritesOneTa836RecordPerPaymentAndATotal()
		{
			string output = Path.Combine(root, "payments.dta");
			string[] messages = null;
			FormDriver.Sta(() =>
			{
				using (DTATransform form = new DTATransform())
				{
					// The input path is taken from the dialog's FileName, and the text box shows
					// only the name.
					FormDriver.Field<OpenFileDialog>(form, "openFileDialog").FileName = Data("payments.csv");
					FormDriver.Field<TextBox>(form, "textBoxInputFile").Text = "payments.csv";
					FormDriver.Field<TextBox>(form, "textBoxOutputFile").Text = output;
					FormDriver.Field<TextBox>(form, "textBoxBankClearing").Text = "700";
					FormDriver.Field<MaskedTextBox>(form, "textBoxSourceAccount").Text = "CH93 0070 0110 0000 1234 5";
					FormDriver.Field<TextBox>(form, "textBoxAdress1").Text = "Client AG";
					FormDriver.Field<TextBox>(form, "textBoxAdress2").Text = "Main Street 2";
					FormDriver.Field<TextBox>(form, "textBoxAdress3").Text = "8000 Zurich";
					FormDriver.Field<TextBox>(form, "textBoxPurpose1").Text = "Invoices March";
					FormDriver.Field<Janus.Windows.EditControls.UIComboBox>(form, "comboBoxCharge").SelectedIndex = 2;
					FormDriver.Field<DateTimePicker>(form, "dateTimePicker").Value = new DateTime(2024, 3, 15);
					Assert.True(FormDriver.Field<Button>(form, "buttonStart").Enabled);
					// RunWorker runs the start handler together with its background work, so the
					// messages are complete when read.
					FormDriver.RunWorker(form, "buttonStart_Click");
					messages = Messages(form);
				}
			});
			Assert.Contains(messages, m => m.StartsWith("Success"));
			string[] lines = File.ReadAllLines(output, Encoding.GetEncoding("ISO-8859-1"));
			// Every line has the fixed record length of 128 characters.
			Assert.Equal(11, lines.Length);
			Assert.All(lines, l => Assert.Equal(128, l.Length));
			// The header as asserted: "000000", twelve spaces, "00000", today's date as yyMMdd,
			// clearing "700" padded to seven characters, then "00700".
			string header = "000000" + new string(' ', 12) + "00000" + DateTime.Today.ToString("yyMMdd") + "700    00700";
			Assert.Equal("01" + header + "00001836000070000000000001CH9300700110000012345   240315CHF1250,50        ", lines[0].Substring(0, 117));
			Assert.Equal("Client AG", lines[1].Substring(14, 35).Trim());
			Assert.Equal("03D", lines[2].Substring(0, 3));
			Assert.Equal("CH9300762011623852957", lines[2].Substring(73, 34).Trim());
			Assert.Equal("04Muster AG", lines[3].Substring(0, 37).Trim());
			Assert.Equal("05UInvoices March", lines[4].Substring(0, 38).Trim());
			Assert.Equal('2', lines[4][108]);
			Assert.Equal("03AAGRIFRPP", lines[7].Substring(0, 11));
			Assert.Equal("EUR99,90", lines[5].Substring(99, 18).Trim());
			// The last line is the total record. It has the clearing blanked, and its 1350,40
			// equals 1250,50 plus 99,90, the two amounts seen in the earlier lines.
			Assert.StartsWith("01" + header.Replace("700    ", "       ") + "00003890001350,40 ", lines[10]);
		}

		[Fact]
		public void PaymentListSkipsACaptionRowButRejectsALineWithoutAmount()
		{
			string file = Path.Combine(root, "bad.csv");
			// Appends an empty line and a line whose amount is "ten". The error names the file and
			// the line number in parentheses.
			File.WriteAllLines(file, File.ReadAllLines(Data("payments.csv")).Concat(new[] { "", "Someone;Street;City;CH93;ten" }));
			ImportDTAData data = new ImportDTAData();
			FormatException error = Assert.Throws<FormatException>(() => data.ReadFile(file));
			Assert.Contains("bad.csv(5)", error.Message);
		}

		[Fact]
		public void PdfConverterUnpacksReceiptArchivesIntoTheReceiptsFolder()
		{
			string zip = Path.Combine(root, "receipts.zip");
			// One entry sits in a subfolder, to show that the archive's folders are kept on
			// unpacking.
			using (ZipArchive archive = ZipFile.Open(zip, ZipArchiveMode.Create))
			{
				foreach (string name in new[] { "r1.pdf", "2024/r2.pdf" })
					using (StreamWriter writer = new StreamWriter(archive.CreateEntry(name).Open()))
						writer.Write("%PDF-1.4 " + name);
			}
			string[] messages = null;
			FormDriver.Sta(() =>
			{
				using (PDFConverterForm form = new PDFConverterForm())
				{
					FormDriver.Field<OpenFileDialog>(form, "inputFileDialog").FileName = zip;
					FormDriver.RunWorker(form, "controlButton_Click");
					messages = Messages(form);
				}
			});
			string receipts = MasterConfiguration.Instance.FibuPath.RECEIPT_PATH;
			// The subfolder "2024" of the entry is recreated below RECEIPT_PATH.
			Assert.Equal("%PDF-1.4 2024/r2.pdf", File.ReadAllText(Path.Combine(receipts, "2024", "r2.pdf")));
			Assert.True(File.Exists(Path.Combine(receipts, "r1.pdf")));
			Assert.Equal(3, messages.Count(m => m.StartsWith("Information")));
			Assert.Contains(messages, m => m.StartsWith("Success"));
		}

		[Fact]
		public void RafCollectorCollectsTheFilesOfItsFolder()
		{
			string inbox = Path.Combine(MasterConfiguration.Instance.FibuPath.RAF_PATH, "Inbox");
			Directory.CreateDirectory(inbox);
			File.WriteAllText(Path.Combine(inbox, "raf1.xml"), "<Raf Seq=\"1\"/>");
			File.WriteAllText(Path.Combine(inbox, "raf2.xml"), "<Raf Seq=\"2\"/>");
			File.WriteAllText(Path.Combine(inbox, "broken.xml"), "<Raf");
			// The current directory is saved and restored in finally, whatever the form does to it
			// during its run.
			string current = Environment.CurrentDirectory;
			int progress = 0;
			string[] messages = null;
			try
			{
				FormDriver.Sta(() =>
				{
					using (RAFTransForm form = new RAFTransForm())
					{
						form.Show();
						FormDriver.Call(form, "controlButton_Click");
						Button close = FormDriver.Field<Button>(form, "closeButton");
						// Close stays disabled while the run is going. The loop waits until it is
						// enabled again, failing after 20 seconds.
						Assert.False(close.Enabled);
						DateTime end = DateTime.Now.AddSeconds(20);
						while (!close.Enabled)
						{
							Assert.True(DateTime.Now < end);
							Application.DoEvents();
							Thread.Sleep(20);
						}
						progress = FormDriver.Field<ProgressBar>(form, "progressBar").Value;
						messages = Messages(form);
					}
				});
			}
			finally
			{
				Environment.CurrentDirectory = current;
			}
			string raf = MasterConfiguration.Instance.FibuPath.RAF_PATH;
			// The two valid files are moved to Collected and the broken one to Error. The progress
			// bar ends at 3, one step per file.
			Assert.Equal(new[] { "raf1.xml", "raf2.xml" }, Directory.GetFiles(Path.Combine(raf, "Collected")).Select(Path.GetFileName).OrderBy(f => f));
			Assert.True(File.Exists(Path.Combine(raf, "Error", "broken.xml")));
			Assert.Equal(3, progress);
			Assert.Contains(messages, m => m.StartsWith("Error") && m.Contains("broken.xml"));

			// Closed during a run, the window asks first and, answered Yes, stops the run.
			for (int i = 0; i < 50; i++)
				File.WriteAllText(Path.Combine(inbox, "late" + i + ".xml"), "<Raf/>");
			// The 50 added files keep the second run busy long enough for Close to fall inside it.
			try
			{
				FormDriver.Sta(() =>
				{
					using (FormDriver driver = new FormDriver().Answer(DialogResult.Yes))
					using (RAFTransForm form = new RAFTransForm())
					{
						form.Show();
						FormDriver.Call(form, "controlButton_Click");
						// Gives the run time to start before the window is closed.
						Thread.Sleep(300);
						form.Close();
						// The queued Yes has been used, so closing asked first.
						Assert.Equal(0, driver.Pending);
					}
				});
			}
			finally
			{
				Environment.CurrentDirectory = current;
			}
		}

		[Fact]
		public void SlipWizardWritesOneSlipPerBranchAndCopyWithCheckedReferences()
		{
			ESRSettings esr = config.Settings.ESRSettings;
			esr.InternalUserNo = "123456";
			esr.PostAccountNo = "01-12345-6";
			// Set one second back, so the PDF written by the wizard is found by its write time.
			DateTime start = DateTime.Now.AddSeconds(-1);
			FormDriver.Sta(() =>
			{
				using (FormDriver driver = new FormDriver().Answer(DialogResult.OK))
				using (BESRPrintWizardForm form = new BESRPrintWizardForm())
				{
					form.Show();
					TreeView tree = FormDriver.Field<TreeView>(form, "branchTreeView");
					foreach (TreeNode node in tree.Nodes)
						node.Checked = true;
					FormDriver.Field<RadioButton>(form, "esrTypeRadioButton1").Checked = true;
					FormDriver.Field<TextBox>(form, "esrAmountTextBox").Text = "12.50";
					FormDriver.Field<TextBox>(form, "copyCountTextBox").Text = "2";
					// Two checked branches with two copies each give four slips.
					Assert.Equal("4", FormDriver.Field<TextBox>(form, "totalPrintCountTextBox").Text);
					// Calls the finish handler directly, as the wizard's last Next would.
					form.GetType().GetMethod("FinishWizardPage_CloseFromNext", BindingFlags.Instance | BindingFlags.NonPublic)
						.Invoke(form, new object[] { form, new PageEventArgs(null) });
				}
			});
			// The newest PDF in the temp folder with a fourteen-character name written since the
			// start.
			string pdf = new DirectoryInfo(Path.GetTempPath()).GetFiles("??????????????.pdf")
				.Where(f => f.LastWriteTime >= start).OrderBy(f => f.LastWriteTime).Last().FullName;
			string text = File.ReadAllText(pdf, Encoding.GetEncoding(1252));
			File.Delete(pdf);
			// Two references per branch. Each starts with InternalUserNo 123456 and contains the
			// branch's FilialNummer as 042 or 043.
			string[] references = { "123456000000042000000000012", "123456000000042000000000028", "123456000000043000000000018", "123456000000043000000000023" };
			foreach (string reference in references)
				Assert.Contains("(0100000012505>" + reference + "+ 010123456>) Tj", text);
			// The reference is also printed in groups of five digits.
			Assert.Contains("(12 34560 00000 04200 00000 00012 ) Tj", text);
			// L43's Laufnummer has advanced to 2 after its two slips.
			Assert.Equal(2, config.OrganizationStructure.getCPBranch("L43").Laufnummer);
		}
	}
}
