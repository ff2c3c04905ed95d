using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using FIBUExport.Configuration;
using FIBUExport.Configuration.ConnectivityFolder;
using FIBUGUI.GUI.Configuration.ConnectivityManagement;
using Gui.Wizard;
using Janus.Windows.EditControls;
using Xunit;

namespace FIBUGUI.Tests
{
	[Collection("Config")]
	public class BankTests : IDisposable
	{
		private readonly string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
		private readonly FibuSyncConfiguration config;

		public BankTests()
		{
			Directory.CreateDirectory(Path.Combine(dir, "bank"));
			Directory.CreateDirectory(Path.Combine(dir, "medium"));
			Environment.SetEnvironmentVariable("FIBU_BANK_SERVER", Path.Combine(dir, "bank"));
			Environment.SetEnvironmentVariable("FIBU_KEY_MEDIUM", Path.Combine(dir, "medium"));
			FibuSyncConfiguration.Instance.pushInstance();
			config = FibuSyncConfiguration.Instance;
		}

		public void Dispose()
		{
			Environment.SetEnvironmentVariable("FIBU_BANK_SERVER", null);
			Environment.SetEnvironmentVariable("FIBU_KEY_MEDIUM", null);
			FibuSyncConfiguration.Instance.popInstance();
			Directory.Delete(dir, true);
		}

		private string Write(string folder, string name, string text)
		{
			string path = Path.Combine(dir, folder, name);
			File.WriteAllText(path, text);
			return path;
		}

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
		private Connector RunWizard(string bankId, string name, Action<Control> fill, FormDriver driver)
		{
			Connector connector = new Connector();
			ConnectorWizardForm form = new ConnectorWizardForm(connector, false);
			form.Show();
			Wizard wizard = FormDriver.Field<Wizard>(form, "connectorWizard");
			wizard.Next();
			UIComboBox banks = FormDriver.Field<UIComboBox>(form, "institutionComboBox");
			banks.SelectedIndex = Enumerable.Range(0, banks.Items.Count).First(i => bankId.Equals(banks.Items[i].Value));
			FormDriver.Field<TextBox>(form, "nameTextBox").Text = name;
			FormDriver.Call(form, "InstitutionPageUniqueChecks");
			FormDriver.Field<TextBox>(form, "destinationFolderTextBox").Text = dir;
			wizard.Next();
			fill(FormDriver.Field<WizardPage>(form, "keyPage").Controls[0]);
			Pump(() => wizard.NextEnabled);
			wizard.Next();
			FormDriver.Field<CheckBox>(form, "individualPwdCheckBox").Checked = true;
			FormDriver.Field<TextBox>(form, "personalPwdTextBox").Text = "own-secret";
			FormDriver.Field<TextBox>(form, "personalPwd2TextBox").Text = "own-secret";
			wizard.Next();
			wizard.Next();
			Pump(() => form.IsDisposed || !form.Visible);
			Assert.Equal(DialogResult.OK, form.DialogResult);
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
				using (FormDriver driver = new FormDriver().Answer(DialogResult.OK).Answer(DialogResult.OK))
				{
					string key = Write("medium", "ubs.key", "UBS KEY");
					ubs = RunWizard("UBS", "UBS account", page =>
					{
						Pump(() => FormDriver.Field<TextBox>(page, "keyFileTextBox").Text == key);
						Type(page, "keyFilePwdTextBox", "key-pwd");
						Type(page, "keyFilePwd2TextBox", "key-pwd");
					}, driver);
				}
				File.Delete(Path.Combine(dir, "medium", "ubs.key"));
				Write("medium", "PARAMETERS.INI", "[Com]\nPort=1");
				Write("medium", "SESSIONS.INI", "[Session]\nId=2");
				using (FormDriver driver = new FormDriver().Answer(DialogResult.OK).Answer(DialogResult.OK))
				{
					string key = Write("medium", "INTERSYS.ISS", "ISS KEY");
					inter = RunWizard("InterSystem", "InterSystem account", page =>
					{
						Pump(() => FormDriver.Field<TextBox>(page, "iniSessionFileTextBox").Text.Length > 0);
						Type(page, "initPwdTextBox", "iss-pwd");
						Type(page, "initPwd2TextBox", "iss-pwd");
					}, driver);
				}
				using (FormDriver driver = new FormDriver().Answer(DialogResult.OK))
				{
					string key = Write("", "elink.key", "ZKB KEY");
					zkb = RunWizard("ZKB", "ZKB account", page =>
					{
						page.GetType().GetMethod("ChooseKeyFile", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(page, new object[] { key });
						Type(page, "keyFilePwdTextBox", "zkb-pwd");
						Type(page, "keyFilePwd2TextBox", "zkb-pwd");
					}, driver);
				}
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
				Assert.Equal("key-pwd", InBOXConfig.deserialize(ubs.EncryptedConfig, "own-secret").Password);
				Assert.True(File.Exists(Path.Combine(dir, "bank", "Setup", inter.Guid.ToString(), "Keys", "SESSIONS.INI")));
				Assert.Equal("zkb-pwd", InBOXConfig.deserialize(zkb.EncryptedConfig, "own-secret").Password);
				Assert.Equal("user1", inbox.Parameters["UserName"]);
				Assert.DoesNotContain("login-pwd", inbox.EncryptedConfig.Data + inbox.PasswordHash);
				foreach (Connector connector in new[] { ubs, inter, zkb, inbox })
					config.ConnectorPool.Add(connector);
				config.serialize(Path.Combine(dir, "config"));
				FibuSyncConfiguration loaded = config.pushInstance();
				loaded.deserialize(Path.Combine(dir, "config"));
				Connector again = loaded.ConnectorPool.Connectors.Single(c => c.Name == "InBOX account");
				Assert.Equal(4, loaded.ConnectorPool.Connectors.Count);
				Assert.Equal("login-pwd", InBOXConfig.deserialize(again.EncryptedConfig, "own-secret").Password);
				FibuSyncConfiguration.Instance.popInstance();
			});
		}

		[Fact]
		public void WizardRefusesADuplicateName()
		{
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
					FormDriver.Field<TextBox>(form, "nameTextBox").Text = " main account";
					Assert.True(wizard.NextEnabled);
					FormDriver.Call(form, "InstitutionPageUniqueChecks");
					Assert.False(wizard.NextEnabled);
					Assert.Equal(0, driver.Pending);
					form.Close();
				}
			});
		}
	}
}
