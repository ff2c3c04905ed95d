using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using FIBUExport.Common;
using FIBUExport.Configuration;
using FIBUExport.Resources;
using Subsembly.EBICS;
using Subsembly.EBICS.Admin;

namespace FIBUGUI.GUI.Export.Swift
{
	/// <summary>
	/// The EBICS exchange with one contact of the EBICS client's contact folder. Download runs one order
	/// for each of MT940, camt.053, camt.054, V11 and pain.002 whose order type or message name the
	/// settings hold (named by the settings' values; the UBS order types stay unused, as nothing tells a
	/// contact's bank), received into the import path of its kind (else the client folder): the MT940 and
	/// V11 files joined into one new file, each XML file into a new file of its own. Upload sends each
	/// selected XML file of the client folder as a pain.001 order. Each order's result is listed below;
	/// the contacts button opens the contact administration.
	/// </summary>
	public class EbicsForm : Form
	{
		private readonly ListBox filesListBox = new ListBox { Dock = DockStyle.Left, Width = 200, SelectionMode = SelectionMode.MultiExtended };
		private readonly ComboBox contactComboBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 250 };
		private readonly Button downloadButton = new Button { Text = "Download", AutoSize = true };
		private readonly Button uploadButton = new Button { Text = "Upload", AutoSize = true };
		private readonly MessageControl.MessageControl messageControl = new MessageControl.MessageControl { Dock = DockStyle.Fill };

		public EbicsForm()
		{
			Text = "EBICS";
			ClientSize = new System.Drawing.Size(760, 420);
			StartPosition = FormStartPosition.CenterParent;
			foreach (string file in Directory.GetFiles(MasterConfiguration.Instance.FibuPath.ACTUAL_FULL_PATH, "*.xml"))
			{
				filesListBox.Items.Add(Path.GetFileName(file));
			}
			FlowLayoutPanel contact = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 32 };
			contact.Controls.Add(new Label { Text = "Contact", AutoSize = true, Anchor = AnchorStyles.Left });
			contact.Controls.Add(contactComboBox);
			LoadContacts();
			Button contactsButton = new Button { Text = "Contacts", AutoSize = true };
			contactsButton.Click += contactsButton_Click;
			downloadButton.Click += downloadButton_Click;
			uploadButton.Click += uploadButton_Click;
			Button closeButton = new Button { Text = "Close", DialogResult = DialogResult.Cancel, AutoSize = true };
			FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
			buttons.Controls.Add(closeButton);
			buttons.Controls.Add(uploadButton);
			buttons.Controls.Add(downloadButton);
			buttons.Controls.Add(contactsButton);
			Controls.Add(messageControl);
			Controls.Add(filesListBox);
			Controls.Add(contact);
			Controls.Add(buttons);
			CancelButton = closeButton;
		}

		/// <summary>The contacts by name (their file's name); without one, nothing can be exchanged.</summary>
		private void LoadContacts()
		{
			contactComboBox.Items.Clear();
			foreach (FileInfo file in EbicsContactFolder.Default.GetContacts())
			{
				contactComboBox.Items.Add(Path.GetFileNameWithoutExtension(file.Name));
			}
			if (contactComboBox.Items.Count > 0)
			{
				contactComboBox.SelectedIndex = 0;
			}
			downloadButton.Enabled = uploadButton.Enabled = contactComboBox.Items.Count > 0;
		}

		private void contactsButton_Click(object sender, System.EventArgs e)
		{
			using (EbicsAdminForm form = new EbicsAdminForm(EbicsContactFolder.Default, false))
			{
				form.ShowDialog(this);
			}
			LoadContacts();
		}

		private static EbicsOrder Order(string type, string name, string scope, string option, string message, string version, string container)
		{
			return new EbicsOrder { OrderType = type, ServiceName = name, ServiceScope = scope, ServiceOption = option, MessageName = message, MessageVersion = version, Container = container };
		}

		/// <summary>An order runs when its order type or its message name is set; its title is the kind and that value.</summary>
		private static bool Runs(EbicsOrder order, string kind, out string title)
		{
			title = kind + " " + (string.IsNullOrEmpty(order.OrderType) ? order.MessageName : order.OrderType);
			return !string.IsNullOrEmpty(order.OrderType) || !string.IsNullOrEmpty(order.MessageName);
		}

		private void downloadButton_Click(object sender, EventArgs e)
		{
			Settings s = FibuSyncConfiguration.Instance.Settings;
			// the Swift import path for the statements, the ESR one for the credit files, the general one for pain.002
			Exchange(() =>
			{
				Download("MT940", Order(s.AAMt940, s.Mt940EbicsServiceName, s.Mt940EbicsServiceScope, s.Mt940EbicsServiceOption, s.Mt940EbicsMsgName, s.Mt940EbicsMsgVersion, s.Mt940EbicsContainer), s.GetImportPath(TransformationType.Swift), ".sta");
				Download("camt.053", Order(s.AACamt053, s.Camt53EbicsServiceName, s.Camt53EbicsServiceScope, s.Camt53EbicsServiceOption, s.Camt53EbicsMsgName, s.Camt53EbicsMsgVersion, s.Camt53EbicsContainer), s.GetImportPath(TransformationType.Swift), ".xml");
				Download("camt.054", Order(s.AACamt054, s.Camt54EbicsServiceName, s.Camt54EbicsServiceScope, s.Camt54EbicsServiceOption, s.Camt54EbicsMsgName, s.Camt54EbicsMsgVersion, s.Camt54EbicsContainer), s.GetImportPath(TransformationType.ESR), ".xml");
				Download("V11", Order(s.AAV11, s.V11BesrEbicsServiceName, s.V11BesrEbicsServiceScope, s.V11BesrEbicsServiceOption, s.V11BesrEbicsMsgName, s.V11BesrEbicsMsgVersion, s.V11BesrEbicsContainer), s.GetImportPath(TransformationType.ESR), ".v11");
				Download("pain.002", Order(s.AAPain002, s.Pain002EbicsServiceName, s.Pain002EbicsServiceScope, s.Pain002EbicsServiceOption, s.Pain002EbicsMsgName, s.Pain002EbicsMsgVersion, s.Pain002EbicsContainer), s.ImportPath, ".xml");
			});
		}

		/// <summary>
		/// What the bank serves for the order goes into the folder (else the client folder): MT940 and V11
		/// joined into one new file, each XML file into a new file of its own.
		/// </summary>
		private void Download(string kind, EbicsOrder order, string folder, string extension)
		{
			string title;
			if (!Runs(order, kind, out title))
			{
				return;
			}
			List<string> served = order.Download((string)contactComboBox.SelectedItem);
			if (served.Count == 0)
			{
				showProcessMessage(new StatusMessage(Classification.Abort, title, Resource.GetString("S824")));
				return;
			}
			if (string.IsNullOrEmpty(folder))
			{
				folder = MasterConfiguration.Instance.FibuPath.ACTUAL_FULL_PATH;
			}
			Directory.CreateDirectory(folder);
			string name = kind + "_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + extension;
			// titled as the bank data exchange titles a received statement or credit file
			string received = kind == "MT940" ? Resource.GetString("S0240") : kind == "V11" ? Resource.GetString("S0239") : title;
			foreach (List<string> parts in extension == ".xml" ? served.ConvertAll(part => new List<string> { part }) : new List<List<string>> { served })
			{
				string file = FIBUExport.Connectivity.BankConnection.WriteNewFile(folder, name, parts);
				showProcessMessage(new ProcessMessage(Classification.Information, received, string.Format(Resource.GetString("S0929"), Path.GetFileName(file)), file));
			}
		}

		private void uploadButton_Click(object sender, EventArgs e)
		{
			Settings s = FibuSyncConfiguration.Instance.Settings;
			EbicsOrder order = Order(s.AAPain001, s.Pain001EbicsServiceName, s.Pain001EbicsServiceScope, s.Pain001EbicsServiceOption, s.Pain001EbicsMsgName, s.Pain001EbicsMsgVersion, s.Pain001EbicsContainer);
			if (!Runs(order, "pain.001", out _))
			{
				return;
			}
			Exchange(() =>
			{
				foreach (string name in filesListBox.SelectedItems)
				{
					string file = Path.Combine(MasterConfiguration.Instance.FibuPath.ACTUAL_FULL_PATH, name);
					order.Upload((string)contactComboBox.SelectedItem, file);
					showProcessMessage(new ProcessMessage(Classification.Information, string.Format(Resource.GetString("S0243"), "pain.001"), string.Format(Resource.GetString("S1095"), name), file));
				}
			});
		}

		/// <summary>Runs the orders; a failure ends them and is listed, as in the bank data exchange.</summary>
		private void Exchange(Action orders)
		{
			messageControl.Clear();
			try
			{
				orders();
			}
			catch (Exception ex)
			{
				messageControl.AddMessage(new LogMessage(Classification.Warning, Resource.GetString("S0511"), Resource.GetString("S0514") + ex.Message));
				Util.LogMessage(new LogMessage(Classification.Warning, Resource.GetString("S0513"), Resource.GetString("S0514") + ex));
			}
		}

		private void showProcessMessage(MessageObject message)
		{
			messageControl.AddMessage(message);
			Util.LogMessage(message);
		}
	}
}
