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
	/// for each of MT940, camt.053, camt.054, V11 and pain.002 whose order type or service name the
	/// settings hold (named by the settings' values; the UBS order types stay unused, as nothing tells a
	/// contact's bank), each received into one new file where the import of its kind looks (its import
	/// path, else the client folder). Upload sends each listed XML file of the client folder as a pain.001
	/// order. Each order's result is listed below; the contacts button opens the contact administration.
	/// </summary>
	public class EbicsForm : Form
	{
		private readonly ListBox filesListBox = new ListBox { Dock = DockStyle.Left, Width = 200 };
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

		/// <summary>An order runs when its order type or its service name is set; its title is the kind and that value.</summary>
		private static bool Runs(EbicsOrder order, string kind, out string title)
		{
			title = kind + " " + (string.IsNullOrEmpty(order.OrderType) ? order.ServiceName : order.OrderType);
			return !string.IsNullOrEmpty(order.OrderType) || !string.IsNullOrEmpty(order.ServiceName);
		}

		private void downloadButton_Click(object sender, EventArgs e)
		{
			Settings s = FibuSyncConfiguration.Instance.Settings;
			// the folder each import reads (pain.002 is read by none: the general import path)
			Exchange(() =>
			{
				Download("MT940", Order(s.AAMt940, s.Mt940EbicsServiceName, s.Mt940EbicsServiceScope, s.Mt940EbicsServiceOption, s.Mt940EbicsMsgName, s.Mt940EbicsMsgVersion, s.Mt940EbicsContainer), s.GetImportPath(TransformationType.Swift), ".sta");
				Download("camt.053", Order(s.AACamt053, s.Camt53EbicsServiceName, s.Camt53EbicsServiceScope, s.Camt53EbicsServiceOption, s.Camt53EbicsMsgName, s.Camt53EbicsMsgVersion, s.Camt53EbicsContainer), s.GetImportPath(TransformationType.Swift), ".xml");
				Download("camt.054", Order(s.AACamt054, s.Camt54EbicsServiceName, s.Camt54EbicsServiceScope, s.Camt54EbicsServiceOption, s.Camt54EbicsMsgName, s.Camt54EbicsMsgVersion, s.Camt54EbicsContainer), s.GetImportPath(TransformationType.ESR), ".xml");
				Download("V11", Order(s.AAV11, s.V11BesrEbicsServiceName, s.V11BesrEbicsServiceScope, s.V11BesrEbicsServiceOption, s.V11BesrEbicsMsgName, s.V11BesrEbicsMsgVersion, s.V11BesrEbicsContainer), s.GetImportPath(TransformationType.ESR), ".v11");
				Download("pain.002", Order(s.AAPain002, s.Pain002EbicsServiceName, s.Pain002EbicsServiceScope, s.Pain002EbicsServiceOption, s.Pain002EbicsMsgName, s.Pain002EbicsMsgVersion, s.Pain002EbicsContainer), s.ImportPath, ".xml");
			});
		}

		/// <summary>What the bank serves for the order goes into one new file in the folder (else the client folder).</summary>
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
				List(new StatusMessage(Classification.Abort, title, Resource.GetString("S824")));
				return;
			}
			if (string.IsNullOrEmpty(folder))
			{
				folder = MasterConfiguration.Instance.FibuPath.ACTUAL_FULL_PATH;
			}
			Directory.CreateDirectory(folder);
			string file = FIBUExport.Connectivity.BankConnection.WriteNewFile(folder, kind + "_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + extension, served);
			List(new ProcessMessage(Classification.Success, title, string.Format(Resource.GetString("S0929"), Path.GetFileName(file)), file));
		}

		private void uploadButton_Click(object sender, EventArgs e)
		{
			Settings s = FibuSyncConfiguration.Instance.Settings;
			EbicsOrder order = Order(s.AAPain001, s.Pain001EbicsServiceName, s.Pain001EbicsServiceScope, s.Pain001EbicsServiceOption, s.Pain001EbicsMsgName, s.Pain001EbicsMsgVersion, s.Pain001EbicsContainer);
			string title;
			if (!Runs(order, "pain.001", out title))
			{
				return;
			}
			Exchange(() =>
			{
				foreach (string name in filesListBox.Items)
				{
					string file = Path.Combine(MasterConfiguration.Instance.FibuPath.ACTUAL_FULL_PATH, name);
					string reference = order.Upload((string)contactComboBox.SelectedItem, file);
					List(new ProcessMessage(Classification.Success, title, string.Format(Resource.GetString("S1095"), name) + " " + reference, file));
				}
			});
		}

		/// <summary>Runs the orders; a failure ends them and is listed, as in the bank data exchange.</summary>
		private void Exchange(Action orders)
		{
			messageControl.Clear();
			UseWaitCursor = true;
			try
			{
				orders();
			}
			catch (Exception ex)
			{
				messageControl.AddMessage(new LogMessage(Classification.Warning, Resource.GetString("S0511"), Resource.GetString("S0514") + ex.Message));
				Util.LogMessage(new LogMessage(Classification.Warning, Resource.GetString("S0513"), Resource.GetString("S0514") + ex));
			}
			finally
			{
				UseWaitCursor = false;
			}
		}

		private void List(MessageObject message)
		{
			messageControl.AddMessage(message);
			Util.LogMessage(message);
		}
	}
}
