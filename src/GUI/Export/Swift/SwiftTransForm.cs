using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FIBUExport.Common;
using FIBUExport.Configuration;
using FIBUExport.Resources;
using FIBUExport.Transformation.Export;
using FIBUExport.Transformation.Import;
using FIBUGUI.Classes;

namespace FIBUGUI.GUI.Export.Swift
{
	/// <summary>
	/// The SWIFT transformation: statement files are read (ImportSWIFTData), the Swift rules applied
	/// (ImportSwift), the bookings and then the debitor payments reviewed in SwiftTransEditForm, and
	/// the export format of the settings writes the export file (a free versioned name in the Swift
	/// export folder) when the licence enables saving. Lines no rule takes and other warnings are
	/// listed below.
	/// </summary>
	public class SwiftTransForm : Form
	{
		private readonly OpenFileDialog openFileDialog = new OpenFileDialog { Multiselect = true };
		private readonly SaveFileDialog saveFileDialog = new SaveFileDialog();
		private readonly TextBox inputDataFileTextBox = new TextBox { ReadOnly = true };
		private readonly TextBox outputFileTextBox = new TextBox();
		private readonly Button controlButton = new Button { Text = "Start", Width = 90 };
		private readonly Button closeButton = new Button { Text = "Close", Width = 90, DialogResult = DialogResult.Cancel };
		private readonly MessageControl.MessageControl messageControl = new MessageControl.MessageControl { Dock = DockStyle.Fill };
		private readonly FIBUExport.Transformation.Export.Export export = ExportHelper.Instance.getExportInstance();

		public SwiftTransForm()
		{
			Text = "SWIFT";
			ClientSize = new System.Drawing.Size(760, 480);
			StartPosition = FormStartPosition.CenterParent;
			openFileDialog.Filter = Constants.SWIFT_FILTER;
			openFileDialog.InitialDirectory = FibuSyncConfiguration.Instance.Settings.GetImportPath(TransformationType.Swift);
			if (!Directory.Exists(openFileDialog.InitialDirectory))
			{
				openFileDialog.InitialDirectory = MasterConfiguration.Instance.FibuPath.ACTUAL_FULL_PATH;
			}
			if (export != null)
			{
				saveFileDialog.Filter = Util.GenericFileFilter(export.FileNameExtension.TrimStart('.'), true);
				outputFileTextBox.Text = new FileVersionHandler().GetVersionedFullFilename(Path.Combine(
					FibuSyncConfiguration.Instance.Settings.GetExportPath(TransformationType.Swift), export.FileNameWithoutExtension + export.FileNameExtension));
			}

			TableLayoutPanel files = new TableLayoutPanel { Dock = DockStyle.Top, Height = 70, ColumnCount = 3, Padding = new Padding(6) };
			files.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 90));
			files.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
			files.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 40));
			AddFileRow(files, "Input", inputDataFileTextBox, chooseInputDataFileButton_Click);
			AddFileRow(files, "Output", outputFileTextBox, chooseOutputFileButton_Click);
			FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
			buttons.Controls.Add(closeButton);
			buttons.Controls.Add(controlButton);
			controlButton.Click += controlButton_Click;
			Controls.Add(messageControl);
			Controls.Add(files);
			Controls.Add(buttons);
			CancelButton = closeButton;
		}

		private static void AddFileRow(TableLayoutPanel table, string label, TextBox textBox, EventHandler choose)
		{
			Button button = new Button { Text = "...", Width = 30 };
			button.Click += choose;
			textBox.Dock = DockStyle.Fill;
			table.Controls.Add(new Label { Text = label, AutoSize = true, Anchor = AnchorStyles.Left });
			table.Controls.Add(textBox);
			table.Controls.Add(button);
		}

		private void chooseInputDataFileButton_Click(object sender, EventArgs e)
		{
			if (openFileDialog.ShowDialog(this) == DialogResult.OK)
			{
				inputDataFileTextBox.Text = string.Join(" ", openFileDialog.FileNames.Select(f => "\"" + Path.GetFileName(f) + "\""));
			}
		}

		private void chooseOutputFileButton_Click(object sender, EventArgs e)
		{
			saveFileDialog.FileName = outputFileTextBox.Text;
			if (saveFileDialog.ShowDialog(this) == DialogResult.OK)
			{
				outputFileTextBox.Text = saveFileDialog.FileName;
			}
		}

		private void controlButton_Click(object sender, EventArgs e)
		{
			string error;
			if (export == null || openFileDialog.FileNames.Length == 0 || !export.validateFilename(Path.GetFileName(outputFileTextBox.Text), out error))
			{
				messageControl.AddMessage(new InfoMessage(Classification.Warning, Resource.GetString("S263"), outputFileTextBox.Text));
				return;
			}
			UseWaitCursor = true;
			try
			{
				transform(openFileDialog.FileNames, outputFileTextBox.Text);
			}
			catch (Exception ex)
			{
				messageControl.AddMessage(new LogMessage(Classification.Error, Resource.GetString("S511"), Resource.GetString("S514") + ex.Message));
				Util.LogMessage(new LogMessage(Classification.Error, Resource.GetString("S513"), Resource.GetString("S514") + ex));
			}
			finally
			{
				UseWaitCursor = false;
			}
		}

		/// <summary>
		/// Reads, applies the rules, lets the user review bookings and payments and writes the export
		/// file. A review cancelled stops the run; Retry shows the payments again.
		/// </summary>
		private void transform(string[] files, string outputFile)
		{
			messageControl.Clear();
			ImportSwift import = new ImportSwift(new ImportSWIFTData(files), FibuSyncConfiguration.Instance.SwiftBookingStructure);
			foreach (MessageObject message in import.Messages)
			{
				messageControl.AddMessage(message);
			}
			if (import.Bookings.Count > 0 && !Accepted(new SwiftTransEditForm(import, export, ListType.Bookings).ShowDialog(this)))
			{
				Stopped();
				return;
			}
			if (import.Payments.Count > 0)
			{
				DialogResult result;
				while ((result = new SwiftTransEditForm(import, export, ListType.Payments).ShowDialog(this)) == DialogResult.Retry)
				{
				}
				if (!Accepted(result))
				{
					Stopped();
					return;
				}
			}
			List<MessageObject> messages = new List<MessageObject>();
			export.ImportStrategy = import;
			// as the other transformations: the file is written only when the licence enables saving
			bool save = FIBULicence.Licence.Instance.EnableSaveExportedFiles;
			export.run(outputFile, save, messages);
			foreach (MessageObject message in messages)
			{
				messageControl.AddMessage(message);
			}
			if (!save)
			{
				messageControl.AddMessage(new StatusMessage(Classification.Success, Resource.GetString("S531"), Resource.GetString("S532")));
				return;
			}
			import.UpdatePaymentPool();
			messageControl.AddMessage(new ProcessMessage(Classification.Success, Resource.GetString("S529"),
				string.Format(Resource.GetString("S530"), Path.GetFileName(outputFile)), outputFile));
			// the next run writes a new version
			outputFileTextBox.Text = new FileVersionHandler().GetVersionedFullFilename(outputFile);
		}

		/// <summary>
		/// OK (verified) or Abort (the save button: the edits are written back; payments the
		/// verification left unresolved are kept for a later run) go on to the export.
		/// </summary>
		private static bool Accepted(DialogResult result)
		{
			return result == DialogResult.OK || result == DialogResult.Abort;
		}

		private void Stopped()
		{
			messageControl.AddMessage(new StatusMessage(Classification.Abort, Resource.GetString("S493"), Resource.GetString("S492")));
		}
	}
}
