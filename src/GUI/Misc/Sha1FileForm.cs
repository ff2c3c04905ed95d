/*
 * Lets the user pick a file and shows its path and its SHA1 hash from Util.GetSHA1Hash in
 * read-only boxes; cancelling the dialog clears both boxes.
 */
using System;
using System.Windows.Forms;

using FIBUExport.Common;

namespace FIBUGUI.GUI.Misc
{
	public partial class SHA1FileForm : Form
	{
		public SHA1FileForm()
		{
			InitializeComponent();
			// CancelButton closes only modal dialogs, and the form is shown modeless.
			closeButton.Click += (sender, e) => Close();
		}

		private void fileChooseButton_Click(object sender, EventArgs e)
		{
			if (openFileDialog1.ShowDialog() == DialogResult.OK)
			{
				this.fileNameTextBox.Text = openFileDialog1.FileName;
				this.sha1TextBox.Text = Util.GetSHA1Hash(openFileDialog1.FileName);
			}
			else
			{
				this.fileNameTextBox.Text = String.Empty;
				this.sha1TextBox.Text = String.Empty;
			}
		}
	}
}
