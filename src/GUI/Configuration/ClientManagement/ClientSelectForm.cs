using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using FIBUExport.Common;
using FIBUExport.Configuration;
using FIBUGUI.CustomControls;

namespace FIBUGUI.GUI.Configuration.ClientManagement
{
	/// <summary>
	/// Lists the client folders (MasterConfiguration.ClientDirectories); OK returns the chosen one's
	/// name, Cancel keeps the loaded client.
	/// </summary>
	public class ClientSelectForm : Form
	{
		private ListBox clientListBox;
		private AppButton okButton;
		private AppButton cancelButton;

		public ClientSelectForm()
		{
			Text = Util.SoftwareName;
			ClientSize = new Size(300, 260);
			StartPosition = FormStartPosition.CenterParent;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;

			clientListBox = new ListBox { Location = new Point(12, 12), Size = new Size(276, 200), Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Bottom };
			// OK sets no DialogResult, so only okButton_Click closes the dialog with OK.
			okButton = new AppButton { Text = "OK", Location = new Point(132, 224), Size = new Size(75, 24) };
			cancelButton = new AppButton { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(213, 224), Size = new Size(75, 24) };
			Controls.AddRange(new Control[] { clientListBox, okButton, cancelButton });
			AcceptButton = okButton;
			CancelButton = cancelButton;

			// Only folder names are listed.
			clientListBox.Items.AddRange(MasterConfiguration.Instance.ClientDirectories.Select(directory => directory.Name).ToArray());
			// The loaded client is preselected; otherwise the first one.
			int current = clientListBox.Items.IndexOf(Util.CurrentClient ?? string.Empty);
			clientListBox.SelectedIndex = current >= 0 ? current : (clientListBox.Items.Count > 0 ? 0 : -1);
			// OK stays disabled while nothing is selected.
			clientListBox.SelectedIndexChanged += (sender, e) => okButton.Enabled = clientListBox.SelectedIndex >= 0;
			// A double-click goes through the same guard as OK.
			clientListBox.DoubleClick += okButton_Click;
			okButton.Enabled = clientListBox.SelectedIndex >= 0;
			okButton.Click += okButton_Click;
		}

		/// <summary>Name of the chosen client folder (below FibuPath.APP_PATH).</summary>
		public string SelectedClient
		{
			// Null when nothing is selected.
			get { return clientListBox.SelectedItem as string; }
		}

		private void okButton_Click(object sender, EventArgs e)
		{
			// A double-click can fire with nothing selected. Setting DialogResult closes the modal
			// dialog.
			if (SelectedClient != null)
			{
				DialogResult = DialogResult.OK;
			}
		}
	}
}
