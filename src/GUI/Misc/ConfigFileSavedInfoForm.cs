/*
 * Shows the path of a saved file in a read-only box and closes itself after a countdown. The
 * timer, enabled once the form is first shown, ticks every 1000 ms, lowers c and writes the
 * remaining count into the close button text. Closing by button or any other way stops the timer.
 * Another button opens the folder that contains the path.
 */
using System;
using System.Windows.Forms;

using FIBUExport.Resources;

using FIBUGUI.Classes;

namespace FIBUGUI.GUI.Misc
{
	public partial class ConfigFileSavedInfoForm : Form
	{
		/// <summary>
		/// Countdown value: starting at 10, the ticks show 9 down to 0, and the eleventh tick,
		/// about 11 seconds after Shown, closes the form.
		/// </summary>
		private int c = 10;

		public ConfigFileSavedInfoForm(string path)
		{
			InitializeComponent();
			this.pathTextBox.Text = path;
			this.labelHeader.Text = this.Text;
			// Right-aligns the header label at form width minus label width minus 6, and lifts it
			// by 3 pixels.
			this.labelHeader.Location = new System.Drawing.Point(this.Width - this.labelHeader.Width - 6, this.labelHeader.Location.Y - 3);
		}

		private void ConfigFileSavedInfoForm_Shown(object sender, EventArgs e)
		{
			this.countDownTimer.Enabled = true;
		}

		private delegate void countDownTextChance(object i);
		private void countDownTimer_Tick(object sender, EventArgs e)
		{
			if (c > 0)
			{
				c--;
                closeButton.Text = string.Format(Resource.GetString("S061"), c);
			}
			else
			{
				countDownTimer.Enabled = false;
				this.Close();
			}
		}

		private void closeButton_Click(object sender, EventArgs e)
		{
			countDownTimer.Enabled = false;
			this.Close();
		}

		private void ConfigFileSavedInfoForm_FormClosed(object sender, FormClosedEventArgs e)
		{
			countDownTimer.Enabled = false;
		}

		private void button1_Click(object sender, EventArgs e)
		{
			System.IO.FileInfo fileInfo = new System.IO.FileInfo(pathTextBox.Text);
			// The shell opens the folder with the host's file manager (explorer exists on Windows only).
			System.Diagnostics.Process.Start(fileInfo.DirectoryName);
		}
	}
}
