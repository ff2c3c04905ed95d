using System;
using System.Drawing;
using System.Windows.Forms;

namespace FIBUGUI.GUI.Export.EFT
{
	/// <summary>
	/// Asks for a new password for the card-payment server, typed twice; OK needs both to agree.
	/// The message (may be null) says why the password must change.
	/// </summary>
	public class EFTPwdChangeForm : Form
	{
		private readonly TextBox newPasswordTextBox = new TextBox { UseSystemPasswordChar = true };
		private readonly TextBox repeatTextBox = new TextBox { UseSystemPasswordChar = true };
		private readonly Button okButton = new Button { Text = "OK", DialogResult = DialogResult.OK, Enabled = false };
		private readonly Button cancelButton = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };

		public EFTPwdChangeForm(string message)
		{
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			MaximizeBox = false;
			MinimizeBox = false;
			ClientSize = new Size(360, 150);
			Controls.Add(new Label { Text = message ?? string.Empty, Location = new Point(12, 10), Size = new Size(336, 30) });
			Controls.Add(new Label { Text = "Password", Location = new Point(12, 48), Size = new Size(110, 20) });
			Controls.Add(new Label { Text = "Repeat", Location = new Point(12, 80), Size = new Size(110, 20) });
			newPasswordTextBox.Location = new Point(130, 45);
			newPasswordTextBox.Size = new Size(215, 20);
			repeatTextBox.Location = new Point(130, 77);
			repeatTextBox.Size = new Size(215, 20);
			okButton.Location = new Point(185, 115);
			cancelButton.Location = new Point(270, 115);
			Controls.AddRange(new Control[] { newPasswordTextBox, repeatTextBox, okButton, cancelButton });
			AcceptButton = okButton;
			CancelButton = cancelButton;
			newPasswordTextBox.TextChanged += inputChanged;
			repeatTextBox.TextChanged += inputChanged;
		}

		public string NewUserPassword
		{
			get { return newPasswordTextBox.Text; }
		}

		private void inputChanged(object sender, EventArgs e)
		{
			okButton.Enabled = newPasswordTextBox.Text.Length > 0 && newPasswordTextBox.Text == repeatTextBox.Text;
		}
	}
}
