/*
 * A dialog in which the user picks a configuration folder, by typing it or through a folder
 * browser, and which hands it back through ConfigurationPath. Every text change checks the folder
 * on disk, tinting the box and enabling OK and the Explorer button only when the directory exists.
 * The browse button writes into the same box, so its result goes through that check too.
 */
namespace FIBUGUI.GUI.Configuration
{
    using FIBUGUI.CustomControls;
    using System;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;

    public partial class ConfigurationPathForm : Form
    {
        public ConfigurationPathForm(string configurationPath)
        {
            this.InitializeComponent();
            this.labelHeader.Text = base.Text;
            // Puts the header label near the right edge, at form width minus label width plus 6
            // (e.g. 400 - 120 + 6 = 286), and raises it by 4 pixels.
            this.labelHeader.Location = new Point(base.Width - this.labelHeader.Width + 6, this.labelHeader.Location.Y - 4);
            // Assigned after InitializeComponent, where TextChanged is wired, so a changed text
            // runs the check that sets the OK and Explorer buttons. An unchanged (empty) text raises
            // no TextChanged, so the check is also called directly.
            configurationPathTextBox.Text = configurationPath;
            configurationPathTextBox_TextChanged(configurationPathTextBox, EventArgs.Empty);
        }

        private void buttonInputFile_Click(object sender, EventArgs e)
        {
            // The browser opens at the typed path; on cancel the text stays unchanged.
            folderBrowserDialog.SelectedPath = configurationPathTextBox.Text;
            if (folderBrowserDialog.ShowDialog(this) == DialogResult.OK)
            {
                configurationPathTextBox.Text = folderBrowserDialog.SelectedPath;
            }
        }

        private void configurationPathTextBox_TextChanged(object sender, EventArgs e)
        {
            bool pathExists = true;
            if (Directory.Exists(configurationPathTextBox.Text))
            {
                configurationPathTextBox.BackColor = SystemColors.Window;
                buttonOpenExplorer.Enabled = true;
            }
            else
            {
                configurationPathTextBox.BackColor = Color.MistyRose;
                buttonOpenExplorer.Enabled = false;
                pathExists = false;
            }
            buttonOk.Enabled = pathExists;
        }

        public string ConfigurationPath
        {
            get
            {
                // Leading and trailing white space is removed here only; the existence check and
                // Explorer get the text as typed.
                return this.configurationPathTextBox.Text.Trim();
            }
        }

        private void buttonOpenExplorer_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("explorer", configurationPathTextBox.Text);
            }
            catch (Exception ex)
            {
                // A failure to start explorer is shown to the user instead of being thrown.
                MessageBox.Show(ex.Message);
            }
        }
    }
}
