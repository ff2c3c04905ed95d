/*
 * A dialog for picking one or more files through an OpenFileDialog, with a label text, filter and
 * multiselect flag set by the caller. The chosen names appear in a read-only text box. After each
 * pick and each text change, validateControls enables OK only when every path the dialog returned
 * exists. Callers read FileName for the text box contents or FileNames for the dialog's full
 * paths.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace FIBUGUI.GUI.Misc
{
    public class FileChooserForm : Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TextBox inputDataFileTextBox;
        private FIBUGUI.CustomControls.AppButton chooseInputDataFileButton;
        private FIBUGUI.CustomControls.AppButton cancelButton;
        private FIBUGUI.CustomControls.AppButton okButton;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private FIBUGUI.CustomControls.AppPanel panelHeader;
        private FIBUGUI.CustomControls.AppLabel labelHeader;
        private System.Windows.Forms.Label InputDataFieldLabel;

        public FileChooserForm(string inputDataFieldLabelText, string fileFilter, bool multiselect)
        {
            InitializeComponent();
            InputDataFieldLabel.Text = inputDataFieldLabelText;
            this.FileFilter = fileFilter;
            openFileDialog1.Multiselect = multiselect;
            labelHeader.Text = Text;
            labelHeader.Location = new Point(Width - labelHeader.Width - 6, labelHeader.Location.Y - 3);
            // Sets the initial OK state and text box color before any file is picked.
            validateControls();
        }

        private void chooseInputDataFileButton_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                if (openFileDialog1.Multiselect)
                {
                    StringBuilder sb = new StringBuilder();

                    foreach (string f in openFileDialog1.FileNames)
                    {
                        // Multiselect shows only bare file names, each quoted and preceded by a
                        // space, for example ' "a.csv" "b.csv"'. Full paths are available only
                        // through FileNames.
                        sb.Append(string.Format(" \"{0}\"", Path.GetFileName(f)));
                    }
                    inputDataFileTextBox.Text = sb.ToString();
                }
                else
                {
                    inputDataFileTextBox.Text = openFileDialog1.FileName;
                }
            }
            else
            {
                // A cancelled dialog clears the text box.
                inputDataFileTextBox.Text = "";
            }
            validateControls();
        }

        public String FileFilter
        {
            get { return openFileDialog1.Filter; }
            set { openFileDialog1.Filter = value; }
        }

        public String FileName
        {
            // With multiselect this is the quoted list of bare names, not a usable path.
            get { return inputDataFileTextBox.Text; }
        }

        public string[] FileNames
        {
            get { return openFileDialog1.FileNames; }
        }

        /// <summary>
        /// Checks the dialog's FileNames rather than the text box; with an empty list the loop does
        /// not run and OK stays enabled.
        /// </summary>
        private void validateControls()
        {
            bool isok = true;
            foreach (string f in openFileDialog1.FileNames)
            {
                if (!File.Exists(f))
                {
                    isok = false;
                    break;
                }
            }
            // MistyRose marks a selection with a missing file, and OK is disabled with it.
            inputDataFileTextBox.BackColor = (isok) ? SystemColors.Window : Color.MistyRose;
            okButton.Enabled = isok;
        }

        /// <summary>
        /// The box is read-only, so only code changes its text: the chooser's assignment triggers
        /// this, and the chooser then validates a second time.
        /// </summary>
        private void inputDataFileTextBox_TextChanged(object sender, EventArgs e)
        {
            validateControls();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Initialize

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FileChooserForm));
            this.inputDataFileTextBox = new System.Windows.Forms.TextBox();
            this.chooseInputDataFileButton = new FIBUGUI.CustomControls.AppButton();
            this.cancelButton = new FIBUGUI.CustomControls.AppButton();
            this.okButton = new FIBUGUI.CustomControls.AppButton();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.panelHeader = new FIBUGUI.CustomControls.AppPanel();
            this.labelHeader = new FIBUGUI.CustomControls.AppLabel();
            this.InputDataFieldLabel = new System.Windows.Forms.Label();
            this.panelHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // inputDataFileTextBox
            // 
            resources.ApplyResources(this.inputDataFileTextBox, "inputDataFileTextBox");
            this.inputDataFileTextBox.BackColor = System.Drawing.SystemColors.Window;
            this.inputDataFileTextBox.Name = "inputDataFileTextBox";
            this.inputDataFileTextBox.ReadOnly = true;
            this.inputDataFileTextBox.TextChanged += new System.EventHandler(this.inputDataFileTextBox_TextChanged);
            // 
            // chooseInputDataFileButton
            // 
            resources.ApplyResources(this.chooseInputDataFileButton, "chooseInputDataFileButton");
            this.chooseInputDataFileButton.FlatAppearance.BorderColor = FIBUGUI.Classes.AppColor.ButtonBorderColor;
            this.chooseInputDataFileButton.FlatAppearance.MouseOverBackColor = FIBUGUI.Classes.AppColor.MouseOverBackColor;
            this.chooseInputDataFileButton.Image = global::FIBUGUI.Properties.Resources.find;
            this.chooseInputDataFileButton.Name = "chooseInputDataFileButton";
            this.chooseInputDataFileButton.Click += new System.EventHandler(this.chooseInputDataFileButton_Click);
            // 
            // cancelButton
            // 
            resources.ApplyResources(this.cancelButton, "cancelButton");
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.FlatAppearance.BorderColor = FIBUGUI.Classes.AppColor.ButtonBorderColor;
            this.cancelButton.FlatAppearance.MouseOverBackColor = FIBUGUI.Classes.AppColor.MouseOverBackColor;
            this.cancelButton.Name = "cancelButton";
            // 
            // okButton
            // 
            resources.ApplyResources(this.okButton, "okButton");
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.FlatAppearance.BorderColor = FIBUGUI.Classes.AppColor.ButtonBorderColor;
            this.okButton.FlatAppearance.MouseOverBackColor = FIBUGUI.Classes.AppColor.MouseOverBackColor;
            this.okButton.Image = global::FIBUGUI.Properties.Resources.check2;
            this.okButton.Name = "okButton";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // panelHeader
            // 
            this.panelHeader.BackColor = FIBUGUI.Classes.AppColor.HeaderBackColor;
            this.panelHeader.Controls.Add(this.labelHeader);
            resources.ApplyResources(this.panelHeader, "panelHeader");
            this.panelHeader.Name = "panelHeader";
            // 
            // labelHeader
            // 
            resources.ApplyResources(this.labelHeader, "labelHeader");
            this.labelHeader.BackColor = System.Drawing.Color.Transparent;
            this.labelHeader.ForeColor = FIBUGUI.Classes.AppColor.LightTextColor;
            this.labelHeader.Name = "labelHeader";
            // 
            // InputDataFieldLabel
            // 
            resources.ApplyResources(this.InputDataFieldLabel, "InputDataFieldLabel");
            this.InputDataFieldLabel.BackColor = System.Drawing.Color.Transparent;
            this.InputDataFieldLabel.Name = "InputDataFieldLabel";
            // 
            // FileChooserForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = global::FIBUGUI.Properties.Resources.BackgroundImage2;
            this.Controls.Add(this.InputDataFieldLabel);
            this.Controls.Add(this.panelHeader);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.chooseInputDataFileButton);
            this.Controls.Add(this.inputDataFileTextBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FileChooserForm";
            this.ShowInTaskbar = false;
            this.panelHeader.ResumeLayout(false);
            this.panelHeader.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
