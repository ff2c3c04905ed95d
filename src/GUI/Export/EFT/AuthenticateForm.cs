using System;
using System.Drawing;
using System.Windows.Forms;
using Abrantix.EFTConnect;
using FIBUExport.Resources;

namespace FIBUGUI.GUI.Export.EFT
{
	/// <summary>
	/// Asks for the login to a card-payment server (PMS): user name, password, optional user to
	/// impersonate, client ids (Mandant, separated by ';') and secure id. OK needs a user name and a
	/// password.
	/// </summary>
	public class AuthenticateForm : Form
	{
		private readonly TextBox usernameTextBox = new TextBox();
		private readonly TextBox passwordTextBox = new TextBox { UseSystemPasswordChar = true };
		private readonly TextBox impersonateTextBox = new TextBox();
		private readonly TextBox mandantTextBox = new TextBox();
		private readonly TextBox secureIdTextBox = new TextBox();
		private readonly Button okButton = new Button { Text = "OK", DialogResult = DialogResult.OK };
		private readonly Button cancelButton = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };

		public AuthenticateForm(EndpointPMS endpoint)
		{
			Text = Resource.GetEnumString(endpoint);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			MaximizeBox = false;
			MinimizeBox = false;
			ClientSize = new Size(360, 215);
			AddRow(0, "Username", usernameTextBox);
			AddRow(1, "Password", passwordTextBox);
			AddRow(2, "Impersonate", impersonateTextBox);
			AddRow(3, "Mandant", mandantTextBox);
			AddRow(4, "SecureId", secureIdTextBox);
			okButton.Location = new Point(185, 180);
			cancelButton.Location = new Point(270, 180);
			Controls.Add(okButton);
			Controls.Add(cancelButton);
			AcceptButton = okButton;
			CancelButton = cancelButton;
			okButton.Enabled = false;
			usernameTextBox.TextChanged += inputChanged;
			passwordTextBox.TextChanged += inputChanged;
		}

		public string Username
		{
			get { return usernameTextBox.Text.Trim(); }
		}

		public string Password
		{
			get { return passwordTextBox.Text; }
		}

		public string ImpersonateUserName
		{
			get { return impersonateTextBox.Text.Trim(); }
		}

		public string Mandant
		{
			get { return mandantTextBox.Text.Trim(); }
		}

		public string SecureId
		{
			get { return secureIdTextBox.Text.Trim(); }
		}

		private void AddRow(int row, string caption, TextBox textBox)
		{
			Controls.Add(new Label { Text = caption, Location = new Point(12, 15 + row * 32), Size = new Size(110, 20) });
			textBox.Location = new Point(130, 12 + row * 32);
			textBox.Size = new Size(215, 20);
			textBox.Name = caption.ToLowerInvariant() + "TextBox";
			Controls.Add(textBox);
		}

		private void inputChanged(object sender, EventArgs e)
		{
			okButton.Enabled = Username.Length > 0 && Password.Length > 0;
		}
	}
}
