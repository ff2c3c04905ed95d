using System;
using System.Windows.Forms;
using FIBUExport.Configuration;
using FIBUExport.Configuration.ConnectivityFolder;

namespace FIBUGUI.GUI.Configuration.ConnectivityManagement
{
	/// <summary>
	/// Asks for a connector's password (its own, or without a connector the common one of the
	/// settings). OK closes only when the password opens that protector, or when it has none.
	/// </summary>
	public class ConnectorPwdEntryForm : Form
	{
		private readonly PasswordProtector protector;
		private readonly TextBox passwordTextBox = new TextBox { UseSystemPasswordChar = true, Dock = DockStyle.Top };

		public ConnectorPwdEntryForm() : this(null)
		{
		}

		public ConnectorPwdEntryForm(Connector connector)
		{
			// A connector without its own password falls back to the common protector of the
			// settings.
			protector = connector != null && connector.HasPassword ? connector : FibuSyncConfiguration.Instance.Settings.ConnectorSettings;
			Text = connector != null ? connector.Name : "Password";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			ClientSize = new System.Drawing.Size(300, 90);
			Padding = new Padding(8);
			// OK has no DialogResult, so the dialog stays open until the click handler accepts the
			// password.
			Button okButton = new Button { Text = "OK" };
			Button cancelButton = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
			okButton.Click += okButton_Click;
			FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft };
			// With right-to-left flow, Cancel is added first so it sits rightmost.
			buttons.Controls.Add(cancelButton);
			buttons.Controls.Add(okButton);
			// Docked controls are laid out from the last added, so the label ends above the text
			// box.
			Controls.Add(passwordTextBox);
			Controls.Add(new Label { Text = "Password", Dock = DockStyle.Top });
			Controls.Add(buttons);
			AcceptButton = okButton;
			CancelButton = cancelButton;
		}

		public string Password
		{
			get { return passwordTextBox.Text; }
		}

		private void okButton_Click(object sender, EventArgs e)
		{
			if (protector == null || !protector.HasPassword || protector.ValidatePassword(Password))
			{
				DialogResult = DialogResult.OK;
				return;
			}
			// A rejected password stays selected so that typing replaces it.
			passwordTextBox.SelectAll();
			passwordTextBox.Focus();
		}
	}
}
