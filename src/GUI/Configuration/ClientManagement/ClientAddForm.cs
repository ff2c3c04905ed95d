using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using FIBUExport.Common;
using FIBUGUI.CustomControls;

namespace FIBUGUI.GUI.Configuration.ClientManagement
{
	/// <summary>
	/// Asks for a new client's name, which becomes its folder name below FibuPath.APP_PATH. An empty
	/// name, or one that is no plain folder name, is refused: the box turns MistyRose and the form stays open.
	/// </summary>
	public class ClientAddForm : Form
	{
		private static readonly char[] invalidChars = (new string(Path.GetInvalidFileNameChars()) + "*?\\/:\"<>|").ToCharArray();
		private TextBox nameTextBox;
		private AppButton okButton;
		private AppButton cancelButton;

		public ClientAddForm()
		{
			Text = Util.SoftwareName;
			ClientSize = new Size(300, 80);
			StartPosition = FormStartPosition.CenterParent;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;

			nameTextBox = new TextBox { Location = new Point(12, 12), Size = new Size(276, 20) };
			okButton = new AppButton { Text = "OK", Location = new Point(132, 44), Size = new Size(75, 24) };
			cancelButton = new AppButton { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(213, 44), Size = new Size(75, 24) };
			Controls.AddRange(new Control[] { nameTextBox, okButton, cancelButton });
			AcceptButton = okButton;
			CancelButton = cancelButton;
			okButton.Click += okButton_Click;
			nameTextBox.TextChanged += (sender, e) => nameTextBox.BackColor = SystemColors.Window;
		}

		/// <summary>The name typed, without surrounding blanks.</summary>
		public string NewClientName
		{
			get { return nameTextBox.Text.Trim(); }
		}

		private void okButton_Click(object sender, EventArgs e)
		{
			string name = NewClientName;
			if (name.Length == 0 || name.IndexOfAny(invalidChars) >= 0 || name == "." || name == "..")
			{
				nameTextBox.BackColor = Color.MistyRose;
				nameTextBox.Focus();
				return;
			}
			DialogResult = DialogResult.OK;
		}
	}
}
