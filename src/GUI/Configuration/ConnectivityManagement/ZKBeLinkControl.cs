using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using FIBUExport.Configuration;
using FIBUExport.Configuration.ConnectivityFolder;
using FIBUExport.Connectivity;
using FIBUExport.Resources;
using FIBUGUI.CustomControls;

namespace FIBUGUI.GUI.Configuration.ConnectivityManagement
{
	/// <summary>
	/// Wizard page for a ZKB eLink connector: the eLink key file, chosen by hand, and its password,
	/// entered twice. There are no settings files and no key medium to wait for.
	/// </summary>
	public class ZKBeLinkControl : UserControl, IKeyPage
	{
		private ValidationEvent validation;
		private bool isValid;
		private readonly TextBox keyFileTextBox = new TextBox { ReadOnly = true, Location = new Point(120, 72), Size = new Size(260, 20) };
		private readonly AppButton chooseKeyFileButton = new AppButton { Image = Properties.Resources.find, Location = new Point(386, 70), Size = new Size(28, 24) };
		private readonly TextBox keyFilePwdTextBox = new TextBox { UseSystemPasswordChar = true, Location = new Point(120, 102), Size = new Size(160, 20) };
		private readonly TextBox keyFilePwd2TextBox = new TextBox { UseSystemPasswordChar = true, Location = new Point(120, 132), Size = new Size(160, 20) };
		private readonly OpenFileDialog openFileDialog = new OpenFileDialog();

		public ZKBeLinkControl()
		{
			BackColor = Color.White;
			Size = new Size(430, 180);
			AppPanel panelHeader = new AppPanel { Dock = DockStyle.Top, Height = 50 };
			panelHeader.Controls.Add(new AppLabel { Text = "ZKB eLink", Location = new Point(8, 8), AutoSize = true });
			Controls.Add(panelHeader);
			Controls.Add(new Label { Text = "Key file", Location = new Point(8, 75), AutoSize = true });
			Controls.Add(new Label { Text = "Password", Location = new Point(8, 105), AutoSize = true });
			Controls.Add(new Label { Text = "Password", Location = new Point(8, 135), AutoSize = true });
			Controls.AddRange(new Control[] { keyFileTextBox, chooseKeyFileButton, keyFilePwdTextBox, keyFilePwd2TextBox });
			keyFileTextBox.TextChanged += Validate;
			keyFilePwdTextBox.TextChanged += Validate;
			keyFilePwd2TextBox.TextChanged += Validate;
			keyFilePwd2TextBox.Leave += ValidatePassword;
			chooseKeyFileButton.Click += chooseKeyFileButton_Click;
		}

		public void Initialize(Connector c, bool isEdit)
		{
		}

		public void ShowPage(ValidationEvent vEvent)
		{
			if (validation == null)
			{
				validation += vEvent;
			}
			Visible = true;
			Validate(this, null);
		}

		public void Cancel()
		{
			Visible = false;
		}

		public void ConfigUpdate(ref ConnectorConfigData config)
		{
			config.KeyFile = keyFileTextBox.Text;
			config.KeyFilePwd = keyFilePwdTextBox.Text;
		}

		public void UpdateEncryptedConfig()
		{
		}

		public bool IsValid
		{
			get { return isValid; }
		}

		public bool ConfigChanged
		{
			get { return false; }
		}

		/// <summary>Valid when a key file is chosen and both password boxes are filled alike.</summary>
		private void Validate(object sender, EventArgs e)
		{
			bool valid = true;
			foreach (TextBox box in new[] { keyFileTextBox, keyFilePwdTextBox, keyFilePwd2TextBox })
			{
				box.BackColor = box.Text.Trim().Length == 0 ? Color.MistyRose : SystemColors.Window;
				valid &= box.Text.Trim().Length > 0;
			}
			valid &= keyFilePwd2TextBox.Text.Equals(keyFilePwdTextBox.Text);
			isValid = valid;
			if (validation != null)
			{
				validation(valid);
			}
		}

		private void ValidatePassword(object sender, EventArgs e)
		{
			if (keyFilePwd2TextBox.Text.Length > 0 && !keyFilePwd2TextBox.Text.Equals(keyFilePwdTextBox.Text))
			{
				keyFilePwd2TextBox.Clear();
				keyFilePwd2TextBox.Focus();
				MessageBox.Show(Resource.GetString("S810"), Resource.GetString("S263"), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void chooseKeyFileButton_Click(object sender, EventArgs e)
		{
			openFileDialog.FileName = keyFileTextBox.Text;
			openFileDialog.Filter = Constants.ALL_FILTER;
			if (openFileDialog.ShowDialog(this) == DialogResult.OK)
			{
				ChooseKeyFile(openFileDialog.FileName);
			}
		}

		/// <summary>Takes a key file (an existing, non-empty file); S808 otherwise.</summary>
		private void ChooseKeyFile(string keyFile)
		{
			if (File.Exists(keyFile) && new FileInfo(keyFile).Length > 0)
			{
				keyFileTextBox.Text = keyFile;
				keyFilePwdTextBox.Focus();
			}
			else
			{
				MessageBox.Show(Resource.GetString("S808"), Resource.GetString("S263"), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
	}
}
