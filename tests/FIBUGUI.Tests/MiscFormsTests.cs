using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using FIBUExport.Common;
using FIBUExport.Configuration;
using FIBUExport.Configuration.Export.Swift;
using FIBUExport.Configuration.OperatorFolder;
using FIBUExport.Configuration.TemplateFolder;
using FIBUGUI.GUI.Configuration.ClientManagement;
using FIBUGUI.GUI.Misc;
using Janus.Windows.GridEX;
using Xunit;

namespace FIBUGUI.Tests
{
	/// <summary>The main window's tools on their own, until MainForm is in the build (then MainFormTests covers them).</summary>
	[Collection("Config")]
	public class MiscFormsTests : IDisposable
	{
		private readonly string root = Path.Combine(Path.GetTempPath(), "mainjobs-" + Path.GetRandomFileName());

		public MiscFormsTests()
		{
			MasterConfiguration.Instance.FibuRootPath = root;
			MasterConfiguration.Instance.deserialize();
			Util.CurrentClient = null;
		}

		public void Dispose()
		{
			Util.CurrentClient = null;
			Directory.Delete(root, true);
		}

		/// <summary>Answers the next file dialog with path (Mono's dialogs are forms of their own).</summary>
		private static FormDriver chooseFile(FileDialog dialog, string path)
		{
			return new FormDriver().Then<Form>(f =>
			{
				BindingFlags flags = BindingFlags.Instance | BindingFlags.NonPublic;
				((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", flags).GetValue(dialog)).Text = path;
				((Button)typeof(FileDialog).GetField("openSaveButton", flags).GetValue(dialog)).PerformClick();
			});
		}

		[Fact]
		public void ClientAddFormRefusesAnEmptyName()
		{
			FormDriver.Sta(() =>
			{
				using (ClientAddForm form = new ClientAddForm())
				{
					FormDriver.Call(form, "okButton_Click");
					Assert.Equal(DialogResult.None, form.DialogResult);
					Assert.Equal(Color.MistyRose, FormDriver.Field<TextBox>(form, "nameTextBox").BackColor);
					FormDriver.Field<TextBox>(form, "nameTextBox").Text = " Beta ";
					FormDriver.Call(form, "okButton_Click");
					Assert.Equal(DialogResult.OK, form.DialogResult);
					Assert.Equal("Beta", form.NewClientName);
				}
			});
		}

		[Fact]
		public void Sha1ToolShowsTheHashOfTheChosenFile()
		{
			string file = Path.Combine(root, "data.txt");
			File.WriteAllText(file, "abc");
			FormDriver.Sta(() =>
			{
				using (SHA1FileForm form = new SHA1FileForm())
				using (chooseFile(FormDriver.Field<OpenFileDialog>(form, "openFileDialog1"), file))
				{
					FormDriver.Call(form, "fileChooseButton_Click");
					Assert.Equal(file, FormDriver.Field<TextBox>(form, "fileNameTextBox").Text);
					Assert.Equal("a9993e364706816aba3e25717850c26c9cd0d89d", FormDriver.Field<TextBox>(form, "sha1TextBox").Text);
				}
			});
		}

		[Fact]
		public void EventViewerListsTheLogEntriesOfTheRun()
		{
			Util.CurrentClient = "Demo";
			FibuSyncConfiguration.Instance.deserialize();
			Util.LogMessage(new LogMessage(Classification.Warning, "first", "one"));
			Util.LogMessage(new LogMessage(Classification.Error, "second", "two"));
			FormDriver.Sta(() =>
			{
				using (EventViewerForm form = new EventViewerForm("viewer", "log", Util.GetLog()))
				{
					GridEX grid = FormDriver.Field<GridEX>(FormDriver.Field<FIBUGUI.MessageControl.MessageControl>(form, "messageControl"), "gridEX");
					Assert.Equal(new[] { "second", "first" }, grid.GetRows().Select(r => r.Cells["Title"].Text));
				}
			});
		}

		[Fact]
		public void RegExAnalyzerHighlightsTheMatchesOfATypedPattern()
		{
			FormDriver.Sta(() =>
			{
				using (RegExAnalyzer form = new RegExAnalyzer())
				{
					form.Show();
					RichTextBox text = FormDriver.Field<RichTextBox>(form, "richTextBoxInput");
					text.Text = "ab12cd345";
					FormDriver.Field<TextBox>(form, "patternTextBox").Text = "[0-9]+";
					Thread worker = FormDriver.Field<Thread>(form, "transformThread");
					while (worker.IsAlive)
						Application.DoEvents();
					Application.DoEvents();
					// Each match is selected and coloured in turn (Mono's RichTextBox keeps no back
					// colour), so the last match stays selected.
					Assert.Equal("345", text.SelectedText);
					Assert.Equal(6, text.SelectionStart);
					FormDriver.Field<TextBox>(form, "patternTextBox").Text = "[0-9";
					Assert.Equal(Color.MistyRose, FormDriver.Field<TextBox>(form, "patternTextBox").BackColor);
				}
			});
		}

		[Fact]
		public void AcquirerChangeLetSwiftFiltersMatchBothAcquirersAndSaves()
		{
			Util.CurrentClient = "Demo";
			FibuSyncConfiguration config = FibuSyncConfiguration.Instance;
			config.deserialize();
			SwiftBookingRule rule = new SwiftBookingRule();
			SwiftBookingFilter visa = new SwiftBookingFilter { PropertyName = "Text", Operator = "2B7F0C41-5E1A-4A52-9D1E-6A0C3F1B7E01", Value = "Visa" };
			SwiftBookingFilter other = new SwiftBookingFilter { PropertyName = "Text", Operator = "2B7F0C41-5E1A-4A52-9D1E-6A0C3F1B7E01", Value = "Amex" };
			rule.SwiftBookingFilters.Add(visa);
			rule.SwiftBookingFilters.Add(other);
			config.SwiftBookingStructure.AddBookingRule(rule);
			PatternTemplate template = new PatternTemplate { Name = "Aduno" };
			template.DataFieldPool.AddDataField(new PatternDataField(Guid.NewGuid(), template) { Alias = "Brutto" });
			config.TemplatePool.AddPatternTemplate(template);
			FormDriver.Sta(() =>
			{
				// One note per renamed template, then the success message.
				using (AcquirerChangeForm form = new AcquirerChangeForm())
				using (FormDriver driver = new FormDriver().Answer(DialogResult.OK).Answer(DialogResult.OK))
				{
					FormDriver.Call(form, "startButton_Click");
					Assert.Equal(0, driver.Pending);
				}
			});
			Assert.Equal("Visa|VP 14", visa.Value);
			Assert.True(OperatorHelper.Instance.getOperatorInstance(visa.Operator).Evaluate("VP 14", visa.Value));
			Assert.Equal("Amex", other.Value);
			Assert.Equal("Aduno & Concardis", template.Name);
			Assert.Equal("Brutto Aduno", template.DataFieldPool.DataFields[0].Alias);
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
					using (FormDriver driver = chooseFile(FormDriver.Field<OpenFileDialog>(form, "openFileDialog1"), file))
					{
						FormDriver.Call(form, "chooseInputDataFileButton_Click");
					}
					Assert.Equal(file, form.FileName);
					Assert.Equal(new[] { file }, form.FileNames);
					Assert.True(FormDriver.Field<Button>(form, "okButton").Enabled);
					File.Delete(file);
					FormDriver.Field<TextBox>(form, "inputDataFileTextBox").Text = "";
					Assert.False(FormDriver.Field<Button>(form, "okButton").Enabled);
				}
			});
		}
	}
}
