/*
 * Drives MainForm and the dialogs it opens through FormDriver, running each test body on an STA
 * thread. Afterwards it checks the files, the configuration singletons and the message grid rows
 * left behind. Dialog answers are queued on a FormDriver before the command that opens them, and a
 * Pending count of zero afterwards shows that every expected dialog appeared. Each test gets a
 * fresh temporary root that the constructor sets into MasterConfiguration and deserializes, with
 * no current client. Dispose clears the client, the outbox variable and the root folder.
 */
using System;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using FIBUExport.Common;
using FIBUExport.Configuration;
using FIBUExport.Configuration.Export.Swift;
using FIBUExport.Configuration.OperatorFolder;
using FIBUExport.Configuration.TemplateFolder;
using FIBUGUI.GUI.Configuration;
using FIBUGUI.GUI.Configuration.ClientManagement;
using FIBUGUI.GUI.Configuration.Language;
using FIBUGUI.GUI.Misc;
using Janus.Windows.GridEX;
using Janus.Windows.Ribbon;
using Xunit;

namespace FIBUGUI.Tests
{
	/// <summary>The main window's own jobs (clients, language, support, tools), behind the licence.</summary>
	[Collection("Config")]
	public class MainFormTests : IDisposable
	{
		/// <summary>
		/// xUnit builds a new instance for each test, so every test gets its own random root
		/// folder.
		/// </summary>
		private readonly string root = Path.Combine(Path.GetTempPath(), "mainjobs-" + Path.GetRandomFileName());

		public MainFormTests()
		{
			// The root must be set before deserialize so the configuration is read from the empty
			// temporary folder.
			MasterConfiguration.Instance.FibuRootPath = root;
			MasterConfiguration.Instance.deserialize();
			Util.CurrentClient = null;
		}

		public void Dispose()
		{
			Util.CurrentClient = null;
			// Setting the variable to null removes it from the process environment, so the outbox
			// set by one test does not outlast it.
			Environment.SetEnvironmentVariable(Win32Mapi.Mapi.OutboxVariable, null);
			Directory.Delete(root, true);
		}

		/// <summary>A main window with the client loaded, as after the licence check.</summary>
		private static MainForm mainWith(string client)
		{
			MainForm form = new MainForm();
			// createNewClient is expected to make the new client current. The assertion stops the
			// test right here if it does not.
			form.createNewClient(client);
			Assert.Equal(client, Util.CurrentClient);
			return form;
		}

		/// <summary>Calls a ribbon command's handler of MainForm.</summary>
		private static void command(MainForm form, string handler)
		{
			try
			{
				// Ribbon handlers take a sender and event arguments; the form serves as sender and
				// the arguments are null.
				typeof(MainForm).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { form, null });
			}
			catch (TargetInvocationException ex)
			{
				// Rethrowing with the handler's name surfaces the handler's own exception instead
				// of the reflection wrapper.
				throw new Exception(handler + " failed", ex.InnerException);
			}
		}

		/// <summary>Clicks the ribbon's item of the command, as a user does.</summary>
		private static void click(MainForm form, string commandField)
		{
			// The item is found by the command's displayed text among all ToolStrip items anywhere
			// below the ribbon, and the first match wins.
			string text = FormDriver.Field<ButtonCommand>(form, commandField).Text;
			ToolStripItem item = FormDriver.Field<Ribbon>(form, "mainRibbon").Controls.Cast<Control>()
				.SelectMany(descendants).OfType<ToolStrip>().SelectMany(strip => strip.Items.Cast<ToolStripItem>()).First(i => i.Text == text);
			item.PerformClick();
		}

		private static Control[] descendants(Control control)
		{
			// Returns the control followed by all of its nested children, depth first.
			return new[] { control }.Concat(control.Controls.Cast<Control>().SelectMany(descendants)).ToArray();
		}

		private static T opened<T>() where T : Form
		{
			// Single throws unless exactly one open form of that type exists, so a command that
			// opened none or two fails here.
			return Application.OpenForms.OfType<T>().Single();
		}

		/// <summary>Answers the next file dialog with path: Mono shows it as a form of its own, which knows its dialog.</summary>
		private static FormDriver chooseFile(FormDriver driver, string path)
		{
			// Then<Form> matches any modal form, so this answer goes to whichever modal dialog
			// appears next.
			return driver.Then<Form>(f =>
			{
				BindingFlags flags = BindingFlags.Instance | BindingFlags.NonPublic;
				// The dialog's form keeps its FileDialog in a private owner field. The path is
				// typed into that dialog's file name box and its open/save button is clicked.
				object dialog = f.GetType().GetField("owner", flags).GetValue(f);
				((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", flags).GetValue(dialog)).Text = path;
				((Button)typeof(FileDialog).GetField("openSaveButton", flags).GetValue(dialog)).PerformClick();
			});
		}

		private static FormDriver selectClient(FormDriver driver, string client)
		{
			return driver.Then<ClientSelectForm>(f =>
			{
				FormDriver.Field<ListBox>(f, "clientListBox").SelectedItem = client;
				FormDriver.Call(f, "okButton_Click");
			});
		}

		/// <summary>The message grid's titles, newest first.</summary>
		private static string[] titles(MainForm form)
		{
			// The grid sits inside the form's message control, and both are reached through
			// private fields.
			GridEX grid = FormDriver.Field<GridEX>(FormDriver.Field<FIBUGUI.MessageControl.MessageControl>(form, "messageControl"), "gridEX");
			return grid.GetRows().Select(r => r.Cells["Title"].Text).ToArray();
		}

		[Fact]
		public void NewClientGetsItsConfigFilesAndShowsLoadAndIntegrityRows()
		{
			FormDriver.Sta(() =>
			{
				using (MainForm form = mainWith("Demo"))
				{
					// The load (S456) comes first, the integrity check (S441) last, after the migrations.
					Assert.Equal("S456", titles(form).Last());
					Assert.Equal("S441", titles(form).First());
				}
			});
			// These checks run after the window is disposed and read only the files on disk. The
			// client's Config folder must hold both files, and the stored import path must be the
			// client folder with the receipt path its Receipts subfolder.
			string config = Path.Combine(root, "Clients", "Demo", "Config");
			Assert.True(File.Exists(Path.Combine(config, "settings.xml")));
			Assert.True(File.Exists(Path.Combine(config, "products.xml")));
			Settings settings = (Settings)FibuSyncConfiguration.readPool(config, "settings.xml", typeof(Settings));
			Assert.Equal(new[] { Path.GetDirectoryName(config), Path.Combine(Path.GetDirectoryName(config), "Receipts") }, new[] { settings.ImportPath, settings.ReceiptPath });
		}

		/// <summary>Leaves an autosave copy of the loaded client whose ClientId is "autosaved".</summary>
		private static void autosave()
		{
			// ClientId is changed only for the write to the autosave path and then cleared, so a
			// value of autosaved after loading can only have come from that copy.
			FibuSyncConfiguration.Instance.Settings.ClientId = "autosaved";
			FibuSyncConfiguration.Instance.serialize(MasterConfiguration.Instance.FibuPath.CONFIG_AUTOSAVE_PATH);
			FibuSyncConfiguration.Instance.Settings.ClientId = "";
		}

		[Fact]
		public void AnAutosaveIsOfferedAndRestored()
		{
			FormDriver.Sta(() =>
			{
				using (mainWith("Demo"))
				{
					autosave();
				}
				// A second, fresh window loads Demo while an autosave exists, and the queued Yes
				// answers the one message box this brings up.
				using (MainForm form = new MainForm())
				using (FormDriver driver = new FormDriver().Answer(DialogResult.Yes))
				{
					form.loadClient("Demo");
					Assert.Equal(0, driver.Pending);
					Assert.Equal("autosaved", FibuSyncConfiguration.Instance.Settings.ClientId);
					// After the restore the grid holds exactly these two rows, newest first.
					Assert.Equal(new[] { "S441", "S456" }, titles(form));
				}
			});
		}

		[Fact]
		public void ExitSavesBacksUpAndClearsTheAutosave()
		{
			FormDriver.Sta(() =>
			{
				using (MainForm form = mainWith("Demo"))
				{
					// The autosave is written before the edit, so after exit both the saved and
					// the backed-up settings.xml must carry edited rather than autosaved.
					autosave();
					FibuSyncConfiguration.Instance.Settings.ClientId = "edited";
					command(form, "exitMenuItem_Click");
					Assert.Equal("S463", titles(form)[0]);
				}
			});
			FibuPath paths = MasterConfiguration.Instance.FibuPath;
			Assert.Contains("edited", File.ReadAllText(Path.Combine(paths.CONFIG_PATH, "settings.xml")));
			// Single requires exactly one backup subfolder, and the autosave folder must be gone
			// afterwards.
			Assert.Contains("edited", File.ReadAllText(Path.Combine(Directory.GetDirectories(paths.CONFIG_BACKUP_PATH).Single(), "settings.xml")));
			Assert.False(Directory.Exists(paths.CONFIG_AUTOSAVE_PATH));
		}

		[Fact]
		public void ARefusedLicenceIsReportedAndNoClientIsLoaded()
		{
			// The queue expects the file dialog first, answered with this file, and then one
			// message box answered with OK.
			string file = Path.Combine(root, "chosen.lic");
			File.WriteAllText(file, "licence");
			FormDriver.Sta(() =>
			{
				using (MainForm form = new MainForm())
				using (FormDriver driver = chooseFile(new FormDriver(), file).Answer(DialogResult.OK))
				{
					typeof(MainForm).GetMethod("checkLicence", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { false });
					Assert.Equal(0, driver.Pending);
				}
			});
			// After the refusal, no fibulicence.lic exists in the root, no client is current and
			// no client folder exists.
			Assert.False(File.Exists(Path.Combine(root, "fibulicence.lic")));
			Assert.Null(Util.CurrentClient);
			Assert.Empty(MasterConfiguration.Instance.ClientDirectories);
		}

		[Fact]
		public void SecondClientAndSwitchingLoadEachOnesConfiguration()
		{
			FormDriver.Sta(() =>
			{
				using (MainForm form = mainWith("Alpha"))
				{
					// Alpha's text is written to disk before Beta is created, so switching back
					// can read it from Alpha's files.
					FibuSyncConfiguration.Instance.Settings.BookingTextDefaultEFT = "alpha text";
					FibuSyncConfiguration.Instance.serialize();
					using (FormDriver driver = new FormDriver().Then<ClientAddForm>(f =>
					{
						FormDriver.Field<TextBox>(f, "nameTextBox").Text = "Beta";
						FormDriver.Call(f, "okButton_Click");
					}))
					{
						// The new client command opens ClientAddForm, which the queued step fills
						// with the name Beta and confirms.
						command(form, "newClientmenuItem_Click");
					}
					Assert.Equal("Beta", Util.CurrentClient);
					Assert.EndsWith(" - Beta", form.Text);
					// Beta starts from its own settings, not the values Alpha left in memory.
					Assert.NotEqual("alpha text", FibuSyncConfiguration.Instance.Settings.BookingTextDefaultEFT);

					// Switching saves the current client first.
					FibuSyncConfiguration.Instance.Settings.BookingTextDefaultEFT = "beta text";
					using (FormDriver driver = selectClient(new FormDriver(), "Alpha"))
					{
						command(form, "chooseClientmenuItem_Click");
					}
					Assert.Equal("Alpha", Util.CurrentClient);
					Assert.Equal("alpha text", FibuSyncConfiguration.Instance.Settings.BookingTextDefaultEFT);
					// Beta's text was only ever set in memory, so finding it after switching back
					// shows the earlier switch wrote it out.
					using (FormDriver driver = selectClient(new FormDriver(), "Beta"))
					{
						command(form, "chooseClientmenuItem_Click");
					}
					Assert.Equal("beta text", FibuSyncConfiguration.Instance.Settings.BookingTextDefaultEFT);
				}
			});
		}

		[Fact]
		public void AnEmptyClientNameIsRefused()
		{
			FormDriver.Sta(() =>
			{
				using (MainForm form = mainWith("Alpha"))
				using (FormDriver driver = new FormDriver().Then<ClientAddForm>(f =>
				{
					// A blank name must leave the dialog open with the box coloured MistyRose. The
					// step then sets Cancel to close the modal dialog, so the command can return.
					FormDriver.Field<TextBox>(f, "nameTextBox").Text = "  ";
					FormDriver.Call(f, "okButton_Click");
					Assert.Equal(Color.MistyRose, FormDriver.Field<TextBox>(f, "nameTextBox").BackColor);
					Assert.True(f.Visible);
					f.DialogResult = DialogResult.Cancel;
				}))
				{
					command(form, "newClientmenuItem_Click");
					Assert.Equal(0, driver.Pending);
				}
			});
			// Only Alpha's folder exists and Alpha stays current, so nothing was created for the
			// blank name.
			Assert.Equal(new[] { "Alpha" }, MasterConfiguration.Instance.ClientDirectories.Select(d => d.Name));
			Assert.Equal("Alpha", Util.CurrentClient);
		}

		private static string[] entries(string zip)
		{
			using (ZipArchive archive = ZipFile.OpenRead(zip))
			{
				// Names are sorted the same way as in clientFiles, so the two arrays can be
				// compared element by element.
				return archive.Entries.Select(e => e.FullName).OrderBy(n => n).ToArray();
			}
		}

		/// <summary>The client's configuration files and logs, named relative to the client's folder.</summary>
		private static string[] clientFiles()
		{
			// The trailing separator lets Substring strip the client folder together with its
			// separator, so <client>/Config/settings.xml becomes Config/settings.xml.
			string client = MasterConfiguration.Instance.FibuPath.ACTUAL_FULL_PATH + Path.DirectorySeparatorChar;
			// Only the top-level *.xml files of Config are taken, but all files of the log folder,
			// including subfolders.
			return Directory.GetFiles(MasterConfiguration.Instance.FibuPath.CONFIG_PATH, "*.xml")
				.Concat(Directory.GetFiles(MasterConfiguration.Instance.FibuPath.LOG_PATH, "*", SearchOption.AllDirectories))
				.Select(f => f.Substring(client.Length)).OrderBy(n => n).ToArray();
		}

		[Fact]
		public void SavedConfigurationZipHoldsConfigFilesAndLogsUnderRelativeNames()
		{
			string zip = Path.Combine(root, "saved.zip");
			string[] expected = null;
			FormDriver.Sta(() =>
			{
				// The save command first shows the file dialog, answered with the zip path, and
				// then the info form, closed through its close button.
				using (MainForm form = mainWith("Alpha"))
				using (FormDriver driver = chooseFile(new FormDriver(), zip).Then<ConfigFileSavedInfoForm>(f => FormDriver.Call(f, "closeButton_Click")))
				{
					command(form, "configSaveMenuItem_Click");
					Assert.Equal(0, driver.Pending);
					// The expected list is read right after the save, while the window still
					// exists.
					expected = clientFiles();
				}
			});
			Assert.Contains(Path.Combine("Config", "settings.xml"), expected);
			// The log file name carries the current year and month as six digits.
			Assert.Contains(Path.Combine("Log", "fibulog_" + DateTime.Now.ToString("yyyyMM") + ".xml"), expected);
			// Equal arrays mean the zip holds exactly these files and nothing more, all under
			// names relative to the client folder.
			Assert.Equal(expected, entries(zip));
		}

		[Fact]
		public void SupportMailLandsInTheOutboxWithTheZip()
		{
			string outbox = Path.Combine(root, "outbox");
			// With the variable pointing at outbox, the mail is expected as a single subfolder
			// there, holding message.txt and the zipped client configuration.
			Environment.SetEnvironmentVariable(Win32Mapi.Mapi.OutboxVariable, outbox);
			FormDriver.Sta(() =>
			{
				using (MainForm form = mainWith("Alpha"))
				{
					command(form, "supportMailMenuItem_Click");
				}
			});
			string message = Directory.GetDirectories(outbox).Single();
			string text = File.ReadAllText(Path.Combine(message, "message.txt"));
			Assert.StartsWith("S469", text);
			Assert.Contains("S467: Alpha", text);
			Assert.Contains(Path.Combine("Config", "settings.xml"), entries(Path.Combine(message, "FibuSyncConfig_Alpha.zip")));
		}

		[Fact]
		public void EventViewerListsTheLogEntriesOfTheRun()
		{
			FormDriver.Sta(() =>
			{
				using (MainForm form = mainWith("Alpha"))
				{
					// A warning logged by the test becomes the newest entry in the event viewer.
					Util.LogMessage(new LogMessage(Classification.Warning, "typed", "by the test"));
					command(form, "eventLogMenuItem_Click");
					// The event log command opens a non-modal EventViewerForm, which is found
					// among the open forms and disposed at the end.
					using (EventViewerForm viewer = opened<EventViewerForm>())
					{
						GridEX grid = FormDriver.Field<GridEX>(FormDriver.Field<FIBUGUI.MessageControl.MessageControl>(viewer, "messageControl"), "gridEX");
						string[] titles = grid.GetRows().Select(r => r.Cells["Title"].Text).ToArray();
						// Newest first: the test's entry, then the migrations of the new client's first load.
						Assert.Equal("typed", titles[0]);
						Assert.Contains("S1011", titles);
					}
				}
			});
		}

		[Fact]
		public void RibbonToolsOpenTheirFormsAndGroupsFollowTheLicence()
		{
			string file = Path.Combine(root, "data.txt");
			File.WriteAllText(file, "abc");
			FormDriver.Sta(() =>
			{
				using (MainForm form = mainWith("Alpha"))
				{
					// The licence stand-in enables nothing: transformations stay off, administration and support on.
					Assert.False(FormDriver.Field<RibbonGroup>(form, "ribbonGroupEFT").Enabled);
					Assert.False(FormDriver.Field<RibbonGroup>(form, "ribbonGroupESR").Visible);
					Assert.True(FormDriver.Field<RibbonGroup>(form, "ribbonGroupClientAdmin").Enabled);
					Assert.True(FormDriver.Field<RibbonGroup>(form, "ribbonGroupSupport").Enabled);

					// The SHA-1 tool is opened through its ribbon item. Its file choose button is
					// then answered with the file written above, and the text box must show that
					// content's digest in lower-case hex.
					click(form, "buttonCmdSha1");
					using (SHA1FileForm sha1 = opened<SHA1FileForm>())
					using (FormDriver driver = chooseFile(new FormDriver(), file))
					{
						FormDriver.Call(sha1, "fileChooseButton_Click");
						Assert.Equal("a9993e364706816aba3e25717850c26c9cd0d89d", FormDriver.Field<TextBox>(sha1, "sha1TextBox").Text);
						// The close button only has to hide the form; the using block disposes it.
						FormDriver.Field<Button>(sha1, "closeButton").PerformClick();
						Assert.False(sha1.Visible);
					}

					click(form, "buttonCmdRegex");
					using (RegExAnalyzer regex = opened<RegExAnalyzer>())
					{
						RichTextBox text = FormDriver.Field<RichTextBox>(regex, "richTextBoxInput");
						text.Text = "ab12cd345";
						FormDriver.Field<TextBox>(regex, "patternTextBox").Text = "[0-9]+";
						// Setting the pattern starts matching on the form's transformThread, and
						// WaitForWorker pumps messages until that thread ends.
						FormDriver.WaitForWorker(regex);
						// Each match is selected and coloured in turn (Mono's RichTextBox keeps no back
						// colour), so the last match stays selected.
						Assert.Equal("345", text.SelectedText);
						// In ab12cd345 the matches are 12 at index 2 and 345 at index 6, so the
						// selection ends on 345 starting at 6.
						Assert.Equal(6, text.SelectionStart);
						// An unclosed bracket makes the pattern invalid, which must colour the
						// pattern box MistyRose.
						FormDriver.Field<TextBox>(regex, "patternTextBox").Text = "[0-9";
						Assert.Equal(Color.MistyRose, FormDriver.Field<TextBox>(regex, "patternTextBox").BackColor);
					}
				}
			});
		}

		[Fact]
		public void ChosenLanguageIsStoredForTheNextStart()
		{
			FormDriver.Sta(() =>
			{
				using (MainForm form = mainWith("Alpha"))
				using (FormDriver driver = new FormDriver().Then<LanguageSelectForm>(f =>
				{
					ComboBox box = FormDriver.Field<ComboBox>(f, "languageComboBox");
					// The language dialog is answered with fr-CH and OK, and the message box that
					// follows it with Cancel.
					box.SelectedItem = box.Items.Cast<System.Globalization.CultureInfo>().Single(c => c.Name == "fr-CH");
					f.DialogResult = DialogResult.OK;
				}).Answer(DialogResult.Cancel))
				{
					command(form, "languageToolStripMenuItem_Click");
					Assert.Equal(0, driver.Pending);
				}
			});
			// Deserializing again reads the configuration back from disk, which shows the language
			// was written and not just held in memory.
			MasterConfiguration.Instance.deserialize();
			Assert.Equal("fr-CH", MasterConfiguration.Instance.Language);
		}

		[Fact]
		public void ConfigurationPathChangeMovesTheClientListToTheNewFolder()
		{
			string clients = Path.Combine(root, "other");
			Directory.CreateDirectory(clients);
			FormDriver.Sta(() =>
			{
				using (MainForm form = mainWith("Alpha"))
				using (FormDriver driver = new FormDriver().Then<ConfigurationPathForm>(f =>
				{
					FormDriver.Field<TextBox>(f, "configurationPathTextBox").Text = clients;
					FormDriver.Field<Button>(f, "buttonOk").PerformClick();
				}).Then<ClientAddForm>(f =>
				{
					// The new folder holds no client yet, so one is created there.
					FormDriver.Field<TextBox>(f, "nameTextBox").Text = "Gamma";
					FormDriver.Call(f, "okButton_Click");
				}))
				{
					// The path form is filled with the new folder and confirmed, and then the
					// ClientAddForm it leads to creates Gamma.
					command(form, "configurationPathEditToolStripMenuItem_Click");
					Assert.Equal(0, driver.Pending);
				}
			});
			MasterConfiguration.Instance.deserialize();
			// APP_PATH now points at the new folder, which lists only Gamma, and Gamma's settings
			// file was written there.
			Assert.Equal(clients, MasterConfiguration.Instance.FibuPath.APP_PATH);
			Assert.Equal(new[] { "Gamma" }, MasterConfiguration.Instance.ClientDirectories.Select(d => d.Name));
			Assert.True(File.Exists(Path.Combine(clients, "Gamma", "Config", "settings.xml")));
		}

		[Fact]
		public void AcquirerChangeLetSwiftFiltersMatchBothAcquirersAndSaves()
		{
			// This test loads Demo's configuration directly, without a MainForm, before opening
			// the change form.
			Util.CurrentClient = "Demo";
			FibuSyncConfiguration config = FibuSyncConfiguration.Instance;
			config.deserialize();
			SwiftBookingRule rule = new SwiftBookingRule();
			// Both filters use the same operator and differ only in their value, so only the Visa
			// one should change.
			SwiftBookingFilter visa = new SwiftBookingFilter { PropertyName = "Text", Operator = "2B7F0C41-5E1A-4A52-9D1E-6A0C3F1B7E01", Value = "Visa" };
			SwiftBookingFilter other = new SwiftBookingFilter { PropertyName = "Text", Operator = "2B7F0C41-5E1A-4A52-9D1E-6A0C3F1B7E01", Value = "Amex" };
			rule.SwiftBookingFilters.Add(visa);
			rule.SwiftBookingFilters.Add(other);
			config.SwiftBookingStructure.AddBookingRule(rule);
			PatternTemplate template = new PatternTemplate { Name = "Aduno" };
			// The template gets one field with the alias Brutto, so the renaming of field aliases
			// can be checked.
			template.DataFieldPool.AddDataField(new PatternDataField(Guid.NewGuid(), template) { Alias = "Brutto" });
			config.TemplatePool.AddPatternTemplate(template);
			FormDriver.Sta(() =>
			{
				// One note per renamed template, then the success message.
				using (AcquirerChangeForm form = new AcquirerChangeForm())
				using (FormDriver driver = new FormDriver().Answer(DialogResult.OK).Answer(DialogResult.OK))
				{
					// Calling the start handler runs the whole change; the two queued OK answers
					// must both be used.
					FormDriver.Call(form, "startButton_Click");
					Assert.Equal(0, driver.Pending);
				}
			});
			// The Visa value gains the alternative VP 14 after a | separator, and the operator
			// must accept VP 14 against it, while the Amex value stays as it was.
			Assert.Equal("Visa|VP 14", visa.Value);
			Assert.True(OperatorHelper.Instance.getOperatorInstance(visa.Operator).Evaluate("VP 14", visa.Value));
			Assert.Equal("Amex", other.Value);
			Assert.Equal("Aduno & Concardis", template.Name);
			Assert.Equal("Brutto Aduno", template.DataFieldPool.DataFields[0].Alias);
			// The new value appears in swiftrules.xml on disk, so the change was saved and not
			// only made in memory.
			Assert.Contains("Visa|VP 14", File.ReadAllText(Path.Combine(MasterConfiguration.Instance.FibuPath.CONFIG_PATH, "swiftrules.xml")));
		}

		[Fact]
		public void FileChooserTakesOnlyExistingFiles()
		{
			string file = Path.Combine(root, "in.sta");
			File.WriteAllText(file, "x");
			FormDriver.Sta(() =>
			{
				using (FileChooserForm form = new FileChooserForm("file", "*.sta|*.sta", false))
				{
					using (FormDriver driver = chooseFile(new FormDriver(), file))
					{
						// The choose button's file dialog is answered with the existing file.
						FormDriver.Call(form, "chooseInputDataFileButton_Click");
					}
					Assert.Equal(file, form.FileName);
					Assert.Equal(new[] { file }, form.FileNames);
					Assert.True(FormDriver.Field<Button>(form, "okButton").Enabled);
					// Once the file is deleted and the text box cleared, OK must be disabled.
					File.Delete(file);
					FormDriver.Field<TextBox>(form, "inputDataFileTextBox").Text = "";
					Assert.False(FormDriver.Field<Button>(form, "okButton").Enabled);
				}
			});
		}
	}
}
