/*
 * A settings panel for one transformation: booking text, file extension, and the import and export
 * folders. Each path box has two states: an explicit path in WindowText colour, or the configured
 * default from FibuSyncConfiguration shown in gray. The ImportPath and ExportPath getters read
 * that colour and return an empty string while the box is gray, so callers can tell "use the
 * default" apart from a chosen folder. Entering a box or picking a folder switches it to
 * WindowText, which marks the text as explicit. The help window is created only when Type is set
 * to something other than BackupFile, and the help icon's click handler depends on it existing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using FIBUExport.Configuration;
using FIBUGUI.GUI.Export;
using FIBUGUI.Properties;

namespace FIBUGUI.GUI.UserControls
{
    public partial class TransformationSettingsControl : UserControl
    {
        private TransformationType type;
        private BookingTextHelpForm bookingTextHelpForm;

        #region Private Methods

        /// <summary>
        /// Opens the folder dialog at initPath and returns the chosen folder on OK, otherwise
        /// initPath unchanged. The callers mark the result as explicit either way, so cancelling on
        /// a gray default turns that default into a set path.
        /// </summary>
        private string getPath(string initPath)
        {
            string path = initPath;
            this.folderBrowserDialog.SelectedPath = initPath;
            if (this.folderBrowserDialog.ShowDialog(this) == DialogResult.OK)
            {
                path = this.folderBrowserDialog.SelectedPath;
            }
            return path;
        }

        #endregion

        public TransformationSettingsControl()
        {
            this.InitializeComponent();
        }

        #region Public Properties

        /// <summary>
        /// Setting BackupFile hides the help icon and creates no help form. Any other value builds
        /// a new BookingTextHelpForm for that type on each set.
        /// </summary>
        public TransformationType Type 
        {
            get { return this.type; }
            set
            {
                this.type = value;
                if (this.type == TransformationType.BackupFile)
                {
                    this.helpPictureBox.Visible = false;
                    return;
                }
                this.bookingTextHelpForm = new BookingTextHelpForm(this.type);
            }
        }

        public string BookingText
        {
            get { return this.bookingTextTextBox.Text; }
            set { this.bookingTextTextBox.Text = value; }
        }

        /// <summary>
        /// The text colour acts as the "explicitly set" flag. Example: setting "" fills the box
        /// with the configured ImportPath in gray, and the getter then returns "" rather than that
        /// path.
        /// </summary>
        public string ImportPath
        {
            get
            {
                string text = (this.importPathTextBox.ForeColor == SystemColors.WindowText) ?
                    this.importPathTextBox.Text : string.Empty;
                return text;
            }
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    this.importPathTextBox.Text = FibuSyncConfiguration.Instance.Settings.ImportPath;
                    this.importPathTextBox.ForeColor = Color.Gray;
                    return;
                }
                this.importPathTextBox.Text = value;
                this.importPathTextBox.ForeColor = SystemColors.WindowText;
            }
        }

        public string ExportPath
        {
            get
            {
                string text = (this.exportPathTextBox.ForeColor == SystemColors.WindowText) ?
                    this.exportPathTextBox.Text : string.Empty;
                return text;
            }
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    this.exportPathTextBox.Text = FibuSyncConfiguration.Instance.Settings.ExportPath;
                    this.exportPathTextBox.ForeColor = Color.Gray;
                    return;
                }
                this.exportPathTextBox.Text = value;
                this.exportPathTextBox.ForeColor = SystemColors.WindowText;
            }
        }

        /// <summary>
        /// A value that is not in the list is appended and selected, so it stays available in the
        /// drop-down. An empty string only sets the text. The value must not be null, since its
        /// Length is read.
        /// </summary>
        public string FileExtension
        {
            get { return this.fileExtensionComboBox.Text; }
            set
            {
                this.fileExtensionComboBox.Text = value;
                if (value.Length > 0 && !this.fileExtensionComboBox.Items.Contains(value))
                {
                    this.fileExtensionComboBox.Items.Add(value);
                    this.fileExtensionComboBox.SelectedIndex = this.fileExtensionComboBox.Items.Count - 1;
                }
            }
        }
        #endregion

        #region Event-Handling

        /// <summary>
        /// Shows the form, owned by this control, only while it is hidden, then brings it forward,
        /// so repeated clicks reuse the same window.
        /// </summary>
        private void helpPictureBox_Click(object sender, EventArgs e)
        {
            if (!this.bookingTextHelpForm.Visible)
            {
                this.bookingTextHelpForm.Show(this);
            }
            this.bookingTextHelpForm.BringToFront();
        }

        private void importPathButton_Click(object sender, EventArgs e)
        {
            this.importPathTextBox.Text = this.getPath(importPathTextBox.Text);
            this.importPathTextBox.ForeColor = SystemColors.WindowText;
        }

        /// <summary>
        /// Assigning ImportPath here clears a gray placeholder, because the getter returns "" in
        /// that case, while an explicit path is kept as it is.
        /// </summary>
        private void importPathTextBox_Enter(object sender, EventArgs e)
        {
            this.importPathTextBox.Text = this.ImportPath;
            this.importPathTextBox.ForeColor = SystemColors.WindowText;
        } 
        
        private void exportPathButton_Click(object sender, EventArgs e)
        {
            this.exportPathTextBox.Text = this.getPath(this.exportPathTextBox.Text);
            this.exportPathTextBox.ForeColor = SystemColors.WindowText;
        }

        /// <summary>
        /// Same placeholder clearing as the import box, for the export path.
        /// </summary>
        private void exportPathTextBox_Enter(object sender, EventArgs e)
        {
            this.exportPathTextBox.Text = this.ExportPath;
            this.exportPathTextBox.ForeColor = SystemColors.WindowText;
        }
        #endregion
    }
}
