using System.IO;
using System.Windows.Forms;
using FIBUExport.Configuration;
using Subsembly.EBICS;
using Subsembly.EBICS.Admin;

namespace FIBUGUI.GUI.Export.Swift
{
	/// <summary>
	/// The EBICS files of the client (the XML files in its folder) and the EBICS bank contacts; the
	/// contacts button opens the EBICS client's contact administration.
	/// </summary>
	public class EbicsForm : Form
	{
		private readonly ListBox filesListBox = new ListBox { Dock = DockStyle.Fill };

		public EbicsForm()
		{
			Text = "EBICS";
			ClientSize = new System.Drawing.Size(480, 300);
			StartPosition = FormStartPosition.CenterParent;
			foreach (string file in Directory.GetFiles(MasterConfiguration.Instance.FibuPath.ACTUAL_FULL_PATH, "*.xml"))
			{
				filesListBox.Items.Add(Path.GetFileName(file));
			}
			Button contactsButton = new Button { Text = "Contacts", AutoSize = true };
			contactsButton.Click += contactsButton_Click;
			Button closeButton = new Button { Text = "Close", DialogResult = DialogResult.Cancel, AutoSize = true };
			FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
			buttons.Controls.Add(closeButton);
			buttons.Controls.Add(contactsButton);
			Controls.Add(filesListBox);
			Controls.Add(buttons);
			CancelButton = closeButton;
		}

		private void contactsButton_Click(object sender, System.EventArgs e)
		{
			using (EbicsAdminForm form = new EbicsAdminForm(EbicsContactFolder.Default, false))
			{
				form.ShowDialog(this);
			}
		}
	}
}
