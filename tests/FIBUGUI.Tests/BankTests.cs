/*
 * Drives the connector wizard, the connector password forms, the pattern template form and a Swift
 * rule form without a user, reading and calling their private members through FormDriver. Each
 * test gets its own temp folder: FIBU_BANK_SERVER points at its "bank" subfolder and
 * FIBU_KEY_MEDIUM at its "medium" subfolder, and a fresh FibuSyncConfiguration is pushed. Dispose
 * clears the variables, pops that configuration and deletes the folder. RunWizard walks a new
 * connector through every page and leaves the bank-specific key page to a callback. Pump keeps the
 * message loop running until a condition holds, because some pages update themselves
 * asynchronously.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security;
using System.Windows.Forms;
using FIBUExport.Configuration;
using FIBUExport.Configuration.ConnectivityFolder;
using FIBUExport.Configuration.DataType;
using FIBUExport.Configuration.Export.Swift;
using FIBUExport.Configuration.TemplateFolder;
using FIBUExport.Connectivity;
using FIBUGUI.GUI.Configuration.ConnectivityManagement;
using FIBUGUI.GUI.Configuration.TemplateManagement;
using FIBUGUI.GUI.Export.Swift;
using Gui.Wizard;
using Janus.Windows.EditControls;
using Xunit;

namespace FIBUGUI.Tests
{
	/// <summary>
	/// Joins the Config collection, which has parallelization disabled, because these tests push
	/// and pop the process-wide FibuSyncConfiguration.Instance and set process-wide environment
	/// variables.
	/// </summary>
	[Collection("Config")]
	public class BankTests : IDisposable
	{
		/// <summary>
		/// xUnit builds a new instance for every test, so each test gets its own random folder.
		/// </summary>
		private readonly string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
		/// <summary>
		/// The instance pushed by the constructor. A test that pushes another one must pop it
		/// again, so that Dispose pops this one.
		/// </summary>
		private readonly FibuSyncConfiguration config;

		public BankTests()
		{
			// The folders exist before the wizard looks into them. The key pages search "medium",
			// and the bank setup writes below "bank".
			Directory.CreateDirectory(Path.Combine(dir, "bank"));
			Directory.CreateDirectory(Path.Combine(dir, "medium"));
			Environment.SetEnvironmentVariable("FIBU_BANK_SERVER", Path.Combine(dir, "bank"));
			Environment.SetEnvironmentVariable("FIBU_KEY_MEDIUM", Path.Combine(dir, "medium"));
			// Instance is read only after the push, so config is the fresh instance and not the
			// one that was current before.
			FibuSyncConfiguration.Instance.pushInstance();
			config = FibuSyncConfiguration.Instance;
		}

		public void Dispose()
		{
			// Setting a variable to null removes it, so later tests fall back to the defaults.
			Environment.SetEnvironmentVariable("FIBU_BANK_SERVER", null);
			Environment.SetEnvironmentVariable("FIBU_KEY_MEDIUM", null);
			FibuSyncConfiguration.Instance.popInstance();
			Directory.Delete(dir, true);
		}

		/// <summary>
		/// An empty folder writes straight into dir, because Path.Combine skips an empty part. The
		/// ZKB key file is written that way.
		/// </summary>
		private string Write(string folder, string name, string text)
		{
			string path = Path.Combine(dir, folder, name);
			File.WriteAllText(path, text);
			return path;
		}

		/// <summary>
		/// Polls done for up to 20 seconds and runs DoEvents between polls so that queued UI work
		/// can finish. done is checked once more after the loop, so a timeout fails the test
		/// instead of letting it go on.
		/// </summary>
		private static void Pump(Func<bool> done)
		{
			DateTime end = DateTime.Now.AddSeconds(20);
			while (!done() && DateTime.Now < end)
			{
				Application.DoEvents();
				System.Threading.Thread.Sleep(10);
			}
			Assert.True(done());
		}

		/// <summary>Runs the wizard for a new connector of the bank: name, key page (filled by fill), own password, finish.</summary>
		private Connector RunWizard(string bankId, string name, Action<Control> fill, FormDriver driver, Action beforeFinish = null)
		{
			Connector connector = new Connector();
			// false opens the wizard for a new connector. The edit test passes true.
			ConnectorWizardForm form = new ConnectorWizardForm(connector, false);
			form.Show();
			Wizard wizard = FormDriver.Field<Wizard>(form, "connectorWizard");
			wizard.Next();
			UIComboBox banks = FormDriver.Field<UIComboBox>(form, "institutionComboBox");
			// Selects the item whose Value equals bankId. First throws if the list has no such
			// bank, which fails the test.
			banks.SelectedIndex = Enumerable.Range(0, banks.Items.Count).First(i => bankId.Equals(banks.Items[i].Value));
			FormDriver.Field<TextBox>(form, "nameTextBox").Text = name;
			// Calls the name check directly. The duplicate-name test shows that this check
			// disables Next for a name already in the pool.
			FormDriver.Call(form, "InstitutionPageUniqueChecks");
			// UBS is later asserted to keep this folder as its DestinationPathMT940.
			FormDriver.Field<TextBox>(form, "destinationFolderTextBox").Text = dir;
			wizard.Next();
			// The key page holds the bank-specific panel as its first control. That panel is what
			// fill receives.
			fill(FormDriver.Field<WizardPage>(form, "keyPage").Controls[0]);
			// Waits until the panel accepts the input, since the UBS panel fills its key file box
			// by itself.
			Pump(() => wizard.NextEnabled);
			wizard.Next();
			FormDriver.Field<CheckBox>(form, "individualPwdCheckBox").Checked = true;
			// matching entries shorter than four characters leave Next disabled
			FormDriver.Field<TextBox>(form, "personalPwdTextBox").Text = "abc";
			FormDriver.Field<TextBox>(form, "personalPwd2TextBox").Text = "abc";
			FormDriver.Call(form, "ValidatePassword", FormDriver.Field<TextBox>(form, "personalPwd2TextBox"));
			Assert.False(wizard.NextEnabled);
			FormDriver.Field<TextBox>(form, "personalPwdTextBox").Text = "own-secret";
			FormDriver.Field<TextBox>(form, "personalPwd2TextBox").Text = "own-secret";
			wizard.Next();
			// beforeFinish (in practice, deleting the key file) runs before the last Next, so the
			// setup fails. The wizard must then settle with every queued answer used and Cancel
			// enabled, and must stay visible before it is cancelled.
			if (beforeFinish != null)
			{
				beforeFinish();
				wizard.Next();
				Pump(() => driver.Pending == 0 && wizard.CancelEnabled);
				Assert.True(form.Visible);
				wizard.Cancel();
			}
			else
				wizard.Next();
			// A closed wizard may be disposed or only hidden; either counts as closed.
			Pump(() => form.IsDisposed || !form.Visible);
			// OK after a normal finish, Cancel after the failed setup.
			Assert.Equal(beforeFinish == null ? DialogResult.OK : DialogResult.Cancel, form.DialogResult);
			Assert.Equal(0, driver.Pending);
			return connector;
		}

		private static void Type(Control page, string box, string text)
		{
			FormDriver.Field<TextBox>(page, box).Text = text;
		}

		[Fact]
		public void WizardSetsUpAConnectorOfEachKeyPageKind()
		{
			FormDriver.Sta(() =>
			{
				Connector ubs, inter, zkb, inbox;
				// Queues two OK answers. RunWizard insists that Pending is zero at the end.
				using (FormDriver driver = new FormDriver().Answer(DialogResult.OK).Answer(DialogResult.OK))
				{
					// The key lies on the medium. The UBS panel finds it by itself, so fill only
					// waits until the panel's key file box shows this path.
					string key = Write("medium", "ubs.key", "UBS KEY");
					ubs = RunWizard("UBS", "UBS account", page =>
					{
						Pump(() => FormDriver.Field<TextBox>(page, "keyFileTextBox").Text == key);
						Type(page, "keyFilePwdTextBox", "key-pwd");
						Type(page, "keyFilePwd2TextBox", "key-pwd");
					}, driver);
				}
				// The UBS key is removed before the InterSystem run, so the medium then holds only
				// PARAMETERS.INI, SESSIONS.INI and INTERSYS.ISS.
				File.Delete(Path.Combine(dir, "medium", "ubs.key"));
				Write("medium", "PARAMETERS.INI", "[Com]\nPort=1");
				Write("medium", "SESSIONS.INI", "[Session]\nId=2");
				using (FormDriver driver = new FormDriver().Answer(DialogResult.OK).Answer(DialogResult.OK))
				{
					string key = Write("medium", "INTERSYS.ISS", "ISS KEY");
					inter = RunWizard("InterSystem", "InterSystem account", page =>
					{
						// The panel fills the session file box once it has found the files on the
						// medium.
						Pump(() => FormDriver.Field<TextBox>(page, "iniSessionFileTextBox").Text.Length > 0);
						Type(page, "initPwdTextBox", "iss-pwd");
						Type(page, "initPwd2TextBox", "iss-pwd");
					}, driver);
				}
				using (FormDriver driver = new FormDriver().Answer(DialogResult.OK))
				{
					// The ZKB key is outside the medium, so fill chooses it through the panel's
					// private ChooseKeyFile, as a file choice would.
					string key = Write("", "elink.key", "ZKB KEY");
					zkb = RunWizard("ZKB", "ZKB account", page =>
					{
						page.GetType().GetMethod("ChooseKeyFile", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(page, new object[] { key });
						Type(page, "keyFilePwdTextBox", "zkb-pwd");
						Type(page, "keyFilePwd2TextBox", "zkb-pwd");
					}, driver);
				}
				// No answers are queued, so the InBOX setup must finish without any.
				using (FormDriver driver = new FormDriver())
				{
					inbox = RunWizard("InBOX", "InBOX account", page =>
					{
						Type(page, "userNameTextBox", "user1");
						Type(page, "initPwdTextBox", "login-pwd");
						Type(page, "initPwd2TextBox", "login-pwd");
					}, driver);
				}
				Assert.Equal("UBS", ubs.Institute);
				Assert.Equal(dir, ubs.DestinationPathMT940);
				// The key password is kept in EncryptedConfig under the connector's own password
				// and comes back when decrypted with "own-secret".
				Assert.Equal("key-pwd", InBOXConfig.deserialize(ubs.EncryptedConfig, "own-secret").Password);
				// The InterSystem setup leaves SESSIONS.INI below bank/Setup/<connector
				// guid>/Keys.
				Assert.True(File.Exists(Path.Combine(dir, "bank", "Setup", inter.Guid.ToString(), "Keys", "SESSIONS.INI")));
				Assert.Equal("zkb-pwd", InBOXConfig.deserialize(zkb.EncryptedConfig, "own-secret").Password);
				Assert.Equal("user1", inbox.Parameters["UserName"]);
				// Neither the encrypted data nor the password hash contains the login password as
				// plain text.
				Assert.DoesNotContain("login-pwd", inbox.EncryptedConfig.Data + inbox.PasswordHash);
				foreach (Connector connector in new[] { ubs, inter, zkb, inbox })
					config.ConnectorPool.Add(connector);
				config.serialize(Path.Combine(dir, "config"));
				// pushInstance returns the new instance. Deserializing into it proves the
				// connectors survive a save and load and do not merely remain in memory.
				FibuSyncConfiguration loaded = config.pushInstance();
				loaded.deserialize(Path.Combine(dir, "config"));
				Connector again = loaded.ConnectorPool.Connectors.Single(c => c.Name == "InBOX account");
				Assert.Equal(4, loaded.ConnectorPool.Connectors.Count);
				// Checked after reloading: the login password still decrypts with the own
				// password.
				Assert.Equal("login-pwd", InBOXConfig.deserialize(again.EncryptedConfig, "own-secret").Password);
				// Pops the instance pushed here, so Dispose pops the constructor's one.
				FibuSyncConfiguration.Instance.popInstance();
			});
		}

		[Fact]
		public void WizardStaysOpenWhenTheSetupFails()
		{
			FormDriver.Sta(() =>
			{
				using (FormDriver driver = new FormDriver().Answer(DialogResult.OK))
				{
					string key = Write("", "elink.key", "ZKB KEY");
					Connector connector = RunWizard("ZKB", "ZKB account", page =>
					{
						page.GetType().GetMethod("ChooseKeyFile", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(page, new object[] { key });
						Type(page, "keyFilePwdTextBox", "zkb-pwd");
						Type(page, "keyFilePwd2TextBox", "zkb-pwd");
					}, driver, () => File.Delete(key));
					// The failed setup leaves the connector without a password and with empty
					// encrypted data.
					Assert.False(connector.HasPassword);
					Assert.Equal("", connector.EncryptedConfig.Data);
				}
			});
			// Checked after the STA run: the failed setup created no Setup folder in the bank.
			Assert.False(Directory.Exists(Path.Combine(dir, "bank", "Setup")));
		}

		[Fact]
		public void WizardRefusesADuplicateName()
		{
			// The pool already holds "Main account", so the name typed below is a duplicate.
			config.ConnectorPool.Add(new Connector { Name = "Main account", Institute = "UBS" });
			FormDriver.Sta(() =>
			{
				using (FormDriver driver = new FormDriver().Answer(DialogResult.OK))
				{
					ConnectorWizardForm form = new ConnectorWizardForm(new Connector(), false);
					form.Show();
					Wizard wizard = FormDriver.Field<Wizard>(form, "connectorWizard");
					wizard.Next();
					FormDriver.Field<UIComboBox>(form, "institutionComboBox").SelectedIndex = 0;
					// The name differs from the taken one only in case and a leading space.
					FormDriver.Field<TextBox>(form, "nameTextBox").Text = " main account";
					// Next is still enabled before the check runs. Afterwards it is disabled, so
					// the comparison ignores case and surrounding spaces, and the one queued
					// answer is used.
					Assert.True(wizard.NextEnabled);
					FormDriver.Call(form, "InstitutionPageUniqueChecks");
					Assert.False(wizard.NextEnabled);
					Assert.Equal(0, driver.Pending);
					form.Close();
				}
			});
		}

		[Fact]
		public void WizardEditsAConnectorAndItsLogin()
		{
			Connector connector = new Connector { Name = "InBOX account", Institute = "InBOX" };
			// true stores the data under the connector's own password "own-1". The common-password
			// tests pass false.
			Assert.True(connector.SetupConfiguration(new ConnectorConfigData("own-1", true) { UserName = "user1", KeyFilePwd = "login-1" }));
			FormDriver.Sta(() =>
			{
				// Whenever a ConnectorPwdEntryForm appears, the driver types "own-1" and presses
				// its OK.
				using (FormDriver driver = new FormDriver().Then<ConnectorPwdEntryForm>(entry =>
				{
					FormDriver.Field<TextBox>(entry, "passwordTextBox").Text = "own-1";
					FormDriver.Call(entry, "okButton_Click");
				}))
				{
					ConnectorWizardForm form = new ConnectorWizardForm(connector, true);
					form.Show();
					Wizard wizard = FormDriver.Field<Wizard>(form, "connectorWizard");
					// In edit mode the institution cannot be changed.
					Assert.True(FormDriver.Field<UIComboBox>(form, "institutionComboBox").ReadOnly);
					FormDriver.Field<TextBox>(form, "nameTextBox").Text = "InBOX main";
					wizard.Next();
					Control page = FormDriver.Field<WizardPage>(form, "keyPage").Controls[0];
					Assert.Equal("user1", FormDriver.Field<TextBox>(page, "userNameTextBox").Text);
					// The change-login button shows the stored login password. That requires
					// decrypting it, which the entry form's password allows.
					FormDriver.Call(page, "changeLoginButton_Click");
					Assert.Equal("login-1", FormDriver.Field<TextBox>(page, "initPwdTextBox").Text);
					Type(page, "userNameTextBox", "user2");
					Type(page, "initPwdTextBox", "login-2");
					Type(page, "initPwd2TextBox", "login-2");
					// Two more Next clicks: past the password page, then finish.
					wizard.Next();
					wizard.Next();
					Pump(() => form.IsDisposed || !form.Visible);
					Assert.Equal(DialogResult.OK, form.DialogResult);
				}
			});
			Assert.Equal("InBOX main", connector.Name);
			// The new login is stored under the unchanged own password "own-1".
			Assert.Equal("login-2", InBOXConfig.deserialize(connector.EncryptedConfig, "own-1").Password);
			Assert.Equal("user2", connector.Parameters["UserName"]);
		}

		/// <summary>Disposes the forms a refused OK left open.</summary>
		private static void DisposeOpenForms()
		{
			// ToList copies the open forms first, because disposing a form removes it from
			// Application.OpenForms during the loop.
			foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
				form.Dispose();
		}

		/// <summary>Fills the password form and presses OK; true when the form closed.</summary>
		private static bool PressOk(ConnectorPwdChangeForm form, string current, string password, bool individual = true)
		{
			if (form.Visible == false)
				form.Show();
			FormDriver.Field<CheckBox>(form, "individualPwdCheckBox").Checked = individual;
			FormDriver.Field<TextBox>(form, "currentPwdTextBox").Text = current;
			FormDriver.Field<TextBox>(form, "newPwdTextBox").Text = password;
			FormDriver.Field<TextBox>(form, "newPwd2TextBox").Text = password;
			// A disabled OK button, for example for a too short or mismatched password, counts as
			// refused without trying to close.
			if (!FormDriver.Field<Button>(form, "okButton").Enabled)
				return false;
			form.DialogResult = DialogResult.OK;
			// The form may refuse to close, for example for a wrong current password. It then
			// stays visible, and false is returned.
			form.Close();
			return form.IsDisposed || !form.Visible;
		}

		[Fact]
		public void PasswordFormSetsAndChangesTheCommonPassword()
		{
			PasswordProtector common = config.Settings.ConnectorSettings;
			FormDriver.Sta(() =>
			{
				// "abc" is too short, so OK stays disabled and the form stays open until
				// DisposeOpenForms.
				Assert.False(PressOk(new ConnectorPwdChangeForm(common), null, "abc"));
				// No password is set yet, so no current password is needed.
				Assert.True(PressOk(new ConnectorPwdChangeForm(common), null, "common-1"));
				Assert.True(common.ValidatePassword("common-1"));
				ConnectorPwdChangeForm change = new ConnectorPwdChangeForm(common);
				change.Show();
				Assert.False(FormDriver.Field<Label>(change, "invalidPwdlabel").Visible);
				// The wrong current password enables OK but the close is refused, and the form
				// then shows its invalid-password label.
				Assert.False(PressOk(change, "wrong-pwd", "common-2"));
				Assert.True(FormDriver.Field<Label>(change, "invalidPwdlabel").Visible);
				// The same still-open form accepts the right current password on the next try.
				Assert.True(PressOk(change, "common-1", "common-2"));
				Assert.True(common.ValidatePassword("common-2"));
				Assert.False(common.ValidatePassword("common-1"));
				DisposeOpenForms();
			});
		}

		[Fact]
		public void PasswordFormMovesAConnectorBetweenItsOwnAndTheCommonPassword()
		{
			// The common password must exist before the connector can move onto it.
			config.Settings.ConnectorSettings.SetPassword("common-1");
			Connector connector = new Connector { Institute = "InBOX" };
			ConnectorConfigData data = new ConnectorConfigData("own-1", true) { UserName = "user1", KeyFilePwd = "login-pwd" };
			Assert.True(connector.SetupConfiguration(data));
			FormDriver.Sta(() =>
			{
				Assert.False(PressOk(new ConnectorPwdChangeForm(connector, true), "wrong-pwd", "own-2"));
				Assert.True(PressOk(new ConnectorPwdChangeForm(connector, true), "own-1", "own-2"));
				using (FormDriver driver = new FormDriver().Then<ConnectorPwdEntryForm>(entry =>
				{
					FormDriver.Field<TextBox>(entry, "passwordTextBox").Text = "common-1";
					FormDriver.Call(entry, "okButton_Click");
				}))
				{
					// individual false with an empty new password moves the connector onto the
					// common password. The entry form asks for the common one, and the driver
					// types "common-1".
					Assert.True(PressOk(new ConnectorPwdChangeForm(connector, true), "own-2", "", false));
					Assert.Equal(0, driver.Pending);
				}
				Assert.False(connector.HasPassword);
				// After the move, the login decrypts with the common password.
				Assert.Equal("login-pwd", InBOXConfig.deserialize(connector.EncryptedConfig, "common-1").Password);
				// Moving back to an own password takes the common password as the current one.
				Assert.True(PressOk(new ConnectorPwdChangeForm(connector, true), "common-1", "own-3"));
				Assert.Equal("login-pwd", InBOXConfig.deserialize(connector.EncryptedConfig, "own-3").Password);
				DisposeOpenForms();
			});
		}

		/// <summary>Adds a field in the template form as a user does (info texts cleared on entry, regex copied from the example).</summary>
		private static void AddField(PatternTemplateForm form, string alias, Type dataType, string pattern, string placeHolder)
		{
			TextBox aliasBox = FormDriver.Field<TextBox>(form, "textBoxAlias");
			// Entering a box clears the info text shown in it before the value is typed, as the
			// summary says.
			FormDriver.Call(form, "formNewColumn_Enter", aliasBox);
			aliasBox.Text = alias;
			UIComboBox types = FormDriver.Field<UIComboBox>(form, "comboBoxDataType");
			// Data types are matched by the runtime type of the item's Value, patterns by their
			// shown text.
			types.SelectedIndex = Enumerable.Range(0, types.Items.Count).First(i => types.Items[i].Value.GetType() == dataType);
			UIComboBox patterns = FormDriver.Field<UIComboBox>(form, "comboBoxPattern");
			patterns.SelectedIndex = Enumerable.Range(0, patterns.Items.Count).First(i => patterns.Items[i].Text == pattern);
			FormDriver.Call(form, "comboBoxPattern_Enter", FormDriver.Field<TextBox>(form, "textBoxRegExValue"));
			FormDriver.Call(form, "pictureBoxRegExCopy_Click");
			FormDriver.Call(form, "comboBoxPattern_Leave", patterns);
			TextBox placeHolderBox = FormDriver.Field<TextBox>(form, "placeholderTextBox");
			FormDriver.Call(form, "formNewColumn_Enter", placeHolderBox);
			placeHolderBox.Text = placeHolder;
			// Add is enabled only once alias, type, pattern, regex and placeholder are all set.
			Assert.True(FormDriver.Field<Button>(form, "buttonAdd").Enabled);
			FormDriver.Call(form, "buttonAdd_Click");
		}

		[Fact]
		public void TemplateFormExtractsADateAndAnAmountThatASwiftRuleOffers()
		{
			FormDriver.Sta(() =>
			{
				PatternTemplate template = new PatternTemplate();
				PatternTemplateForm form = new PatternTemplateForm(template, false);
				form.Show();
				Wizard wizard = FormDriver.Field<Wizard>(form, "wizardPatternTemplate");
				wizard.Next();
				FormDriver.Field<TextBox>(form, "nameTextBox").Text = "Invoices";
				AddField(form, "Paid", typeof(DataTypeDate), "dd.MM.yyyy", "paid on");
				AddField(form, "Total", typeof(DataTypeAmount), "#'###.##", "Total");
				wizard.Next();
				// Two lines, each with a date and an amount in the patterns chosen above.
				FormDriver.Field<RichTextBox>(form, "richTextBoxInput").Text = "Invoice 4711 paid 12.03.2024 total 1'234.50\nsecond 15.03.2024 99.00";
				FormDriver.Call(form, "controlButton_Click");
				// The test run works on a thread of its own. After it ends, DoEvents lets the
				// result labels update before they are read.
				Pump(() => !FormDriver.Field<System.Threading.Thread>(form, "testRunThread").IsAlive);
				Application.DoEvents();
				// "2 / 2" on both labels: each field was found in both lines.
				Assert.Equal("2 / 2", FormDriver.Field<Label>(form, "labelTestResult1").Text);
				Assert.Equal("2 / 2", FormDriver.Field<Label>(form, "labelTestResult2").Text);
				wizard.Next();
				wizard.Next();
				Assert.Same(template, config.TemplatePool.PatternTemplates.Single());
				// Placeholders come back bracketed and without spaces: "paid on" becomes
				// "[paidon]".
				Assert.Equal(new[] { "[paidon]", "[Total]" }, template.DataFieldPool.DataFields.Select(f => f.PlaceHolder));
				PatternDataField amount = template.DataFieldPool.DataFields[1];
				// Converting with the field's own pattern "#'###.##" and culture turns "1'234.50"
				// into 1234.50.
				Assert.Equal(1234.50m, amount.DataTypeStrategy.Convert("1'234.50", amount.Pattern, new CultureInfo(amount.Culture)));

				SwiftChildRuleForm rule = new SwiftChildRuleForm(new SwiftBookingRuleChild());
				// The Swift child rule form loads its template and date-field lists by reflection.
				// The date combo's item at index 1 must be the new template's date field.
				rule.GetType().GetMethod("LoadPatternTemplateComboBox", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(rule, null);
				rule.GetType().GetMethod("LoadFieldRuleComboBox", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(rule, new object[] { new DataTypeDate() });
				UIComboBox dates = FormDriver.Field<UIComboBox>(rule, "comboBoxBookingDate");
				Assert.Equal(template.DataFieldPool.DataFields[0].Id, dates.Items[1].Value);
				form.Dispose();
				rule.Dispose();
			});
		}

		[Fact]
		public void ResettingTheCommonPasswordLocksTheConnectorsThatUseIt()
		{
			PasswordProtector common = config.Settings.ConnectorSettings;
			common.SetPassword("common-1");
			Connector connector = new Connector { Institute = "InBOX" };
			// A wrong common password throws SecurityException.
			Assert.Throws<SecurityException>(() => connector.SetupConfiguration(new ConnectorConfigData("common-2", false)));
			Assert.True(connector.SetupConfiguration(new ConnectorConfigData("common-1", false) { UserName = "user1", KeyFilePwd = "login-pwd" }));
			Assert.Equal("login-pwd", InBOXConfig.deserialize(connector.EncryptedConfig, "common-1").Password);
			// Resetting succeeds and removes the common password. Data encrypted under the old one
			// can then no longer be read with it.
			Assert.True(common.ResetPassword());
			Assert.False(common.HasPassword);
			Assert.Throws<SecurityException>(() => InBOXConfig.deserialize(connector.EncryptedConfig, "common-1"));
		}
	}
}
