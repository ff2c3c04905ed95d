/*
 * Checks how the main form and the EFT transformation window reach services outside the program:
 * the support mail's outbox and an EFT server folder, each found through an environment variable
 * the test sets. The constructor points the master configuration at a fresh temporary root and
 * sets the outbox variable. Dispose clears both variables and the current client and deletes the
 * root, so the next test in the shared "Config" collection starts clean. The call helper runs a
 * method by name through reflection, whether it is public or not.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using FIBUExport.Common;
using Abrantix.EFTConnect;
using FIBUExport.Configuration;
using FIBUExport.Configuration.AccountFolder;
using FIBUExport.Configuration.Export.EFT;
using FIBUExport.Configuration.ProductFolder;
using FIBUGUI.GUI.Export.EFT;
using Xunit;

namespace FIBUGUI.Tests
{
	/// <summary>The outside libraries' stand-ins as the program's own code uses them.</summary>
	[Collection("Config")]
	public class OutsideTests : IDisposable
	{
		/// <summary>
		/// A random folder name under the temp path keeps each test instance's files apart from the
		/// others; Dispose removes the whole tree.
		/// </summary>
		private readonly string root = Path.Combine(Path.GetTempPath(), "outside-" + Path.GetRandomFileName());
		private readonly string outbox;

		public OutsideTests()
		{
			MasterConfiguration.Instance.FibuRootPath = root;
			// Loaded only after FibuRootPath is set, so the master configuration reads against the
			// new root and not the one a previous test left behind.
			MasterConfiguration.Instance.deserialize();
			outbox = Path.Combine(root, "outbox");
			Environment.SetEnvironmentVariable(Win32Mapi.Mapi.OutboxVariable, outbox);
		}

		public void Dispose()
		{
			// Environment variables and the current client are process-wide, so they are reset
			// here or the next test would inherit them.
			Environment.SetEnvironmentVariable(Win32Mapi.Mapi.OutboxVariable, null);
			Environment.SetEnvironmentVariable(ConnectEFT.ServerFolderVariable, null);
			Util.CurrentClient = null;
			Directory.Delete(root, true);
		}

		/// <summary>
		/// Matches on name and argument count among public and non-public instance methods; Single
		/// throws if none or several overloads match.
		/// </summary>
		private static object call(object target, string method, params object[] args)
		{
			MethodInfo info = target.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
				.Single(m => m.Name == method && m.GetParameters().Length == args.Length);
			try
			{
				return info.Invoke(target, args);
			}
			catch (TargetInvocationException ex)
			{
				// Reflection wraps whatever the method throws in a TargetInvocationException;
				// unwrapping it makes the method's own exception the inner one.
				throw new Exception(method + " failed", ex.InnerException);
			}
		}

		[Fact]
		public void SupportMailThatCannotBeWrittenIsReported()
		{
			Directory.CreateDirectory(root);
			// A file where the outbox folder should be: the message cannot be written.
			File.WriteAllText(outbox, "");
			FormDriver.Sta(() =>
			{
				using (MainForm form = new MainForm())
				using (FormDriver driver = new FormDriver().Answer(DialogResult.OK))
				{
					form.createNewClient("Demo");
					call(form, "sendSupportMail");
					// The single queued OK answer has been used up: a dialog appeared, so the
					// failed write was reported to the user.
					Assert.Equal(0, driver.Pending);
				}
			});
		}

		[Fact]
		public void EftDataComesFromTheServerFolderIntoTheExport()
		{
			string server = Path.Combine(root, "server");
			// The server folder holds Structure.xml at its top and one subfolder per mandant; 4711
			// is the mandant typed into the login dialog below.
			Directory.CreateDirectory(Path.Combine(server, "4711"));
			File.Copy(EftTests.DataFile("Structure_*.xml"), Path.Combine(server, "Structure.xml"));
			File.Copy(EftTests.DataFile("Financial_*.xml"), Path.Combine(server, "4711", "Batch_Seq_1_to_6.xml"));
			Environment.SetEnvironmentVariable(ConnectEFT.ServerFolderVariable, server);
			Directory.CreateDirectory(Path.Combine(MasterConfiguration.Instance.FibuPath.APP_PATH, "Demo"));
			Util.CurrentClient = "Demo";
			FibuSyncConfiguration config = FibuSyncConfiguration.Instance;
			config.deserialize();
			config.Settings.ActivePMSFlags = 1;
			config.Settings.ImportPath = Path.Combine(root, "import");
			config.Settings.ActivationDate = new DateTime(2024, 1, 1);
			config.ProductPool.addProduct(new Product { ProductId = 1, Brand = "Visa", Active = true });
			config.OrganizationStructure.Update(Path.Combine(server, "Structure.xml"));
			EFTBookingRule rule = new EFTBookingRule { Description = "Sales", EFTSource = EFTSourceType.PAYMENT, AmountSource = AmountSourceType.AMOUNT };
			rule.Element1 = new Account { AccountNo = "1100", Currency = "CHF" };
			// The rule books only branch L1 from the structure just loaded and the one product in
			// the pool; its detail rule books to account 3200.
			rule.addBranch(config.OrganizationStructure.getCPBranch("L1"));
			rule.addProduct(config.ProductPool.Products.Single());
			EFTDetailRule detail = new EFTDetailRule("%p %i");
			detail.Element1 = new Account { AccountNo = "3200", Currency = "CHF" };
			rule.addDetailRule(detail);
			config.EFTBookingStructure.AddBookingRule(rule);
			string output = Path.Combine(root, "out.xml");
			string status = null;
			FormDriver.Sta(() =>
			{
				using (EFTTransForm form = new EFTTransForm(false, false))
				using (FormDriver driver = new FormDriver().Then<AuthenticateForm>(login =>
				{
					FormDriver.Field<TextBox>(login, "usernameTextBox").Text = "user";
					FormDriver.Field<TextBox>(login, "passwordTextBox").Text = "secret";
					FormDriver.Field<TextBox>(login, "mandantTextBox").Text = "4711";
					login.DialogResult = DialogResult.OK;
				}))
				{
					form.Show();
					FormDriver.Field<TextBox>(form, "outputFileTextBox").Text = output;
					FormDriver.Call(form, "controlButton_Click");
					// The run happens on a background worker, so the status message is read only
					// after the worker has finished.
					FormDriver.WaitForWorker(form);
					status = FormDriver.Field<StatusMessage>(form, "msg").Title;
				}
			});
			// The stored sequence number for the default endpoint and mandant 4711 is now 6, the
			// upper end of the batch file's name.
			Assert.Equal(6, EftPMS.GetSequenceNo(EndpointPMS.DEFAULT, "4711"));
			// the licence stand-in refuses EnableSaveExportedFiles: the run ends as unsaved
			Assert.Equal("S531", status);
			Assert.False(File.Exists(output));
		}
	}
}
