namespace FIBUGUI.GUI.UserControls
{
    partial class TransformationSettingsControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TransformationSettingsControl));
            this.bookingTextLabel = new System.Windows.Forms.Label();
            this.exportPathLabel = new System.Windows.Forms.Label();
            this.exportPathTextBox = new System.Windows.Forms.TextBox();
            this.fileExtensionLabel = new System.Windows.Forms.Label();
            this.fileExtensionComboBox = new System.Windows.Forms.ComboBox();
            this.bookingTextTextBox = new System.Windows.Forms.TextBox();
            this.importPathLabel = new System.Windows.Forms.Label();
            this.importPathTextBox = new System.Windows.Forms.TextBox();
            this.importPathButton = new FIBUGUI.CustomControls.AppButton();
            this.exportPathButton = new FIBUGUI.CustomControls.AppButton();
            this.helpPictureBox = new System.Windows.Forms.PictureBox();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.helpPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // bookingTextLabel
            // 
            resources.ApplyResources(this.bookingTextLabel, "bookingTextLabel");
            this.bookingTextLabel.Name = "bookingTextLabel";
            // 
            // exportPathLabel
            // 
            resources.ApplyResources(this.exportPathLabel, "exportPathLabel");
            this.exportPathLabel.Name = "exportPathLabel";
            // 
            // exportPathTextBox
            // 
            resources.ApplyResources(this.exportPathTextBox, "exportPathTextBox");
            this.exportPathTextBox.Name = "exportPathTextBox";
            this.exportPathTextBox.Enter += new System.EventHandler(this.exportPathTextBox_Enter);
            // 
            // fileExtensionLabel
            // 
            resources.ApplyResources(this.fileExtensionLabel, "fileExtensionLabel");
            this.fileExtensionLabel.Name = "fileExtensionLabel";
            // 
            // fileExtensionComboBox
            // 
            this.fileExtensionComboBox.FormattingEnabled = true;
            this.fileExtensionComboBox.Items.AddRange(new object[] {
            resources.GetString("fileExtensionComboBox.Items"),
            resources.GetString("fileExtensionComboBox.Items1"),
            resources.GetString("fileExtensionComboBox.Items2")});
            resources.ApplyResources(this.fileExtensionComboBox, "fileExtensionComboBox");
            this.fileExtensionComboBox.Name = "fileExtensionComboBox";
            // 
            // bookingTextTextBox
            // 
            resources.ApplyResources(this.bookingTextTextBox, "bookingTextTextBox");
            this.bookingTextTextBox.Name = "bookingTextTextBox";
            // 
            // importPathLabel
            // 
            resources.ApplyResources(this.importPathLabel, "importPathLabel");
            this.importPathLabel.Name = "importPathLabel";
            // 
            // importPathTextBox
            // 
            resources.ApplyResources(this.importPathTextBox, "importPathTextBox");
            this.importPathTextBox.Name = "importPathTextBox";
            this.importPathTextBox.Enter += new System.EventHandler(this.importPathTextBox_Enter);
            // 
            // importPathButton
            // 
            this.importPathButton.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(244, 155, 0);
            this.importPathButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(253, 235, 205);
            resources.ApplyResources(this.importPathButton, "importPathButton");
            this.importPathButton.Image = global::FIBUGUI.Properties.Resources.find;
            this.importPathButton.Name = "importPathButton";
            this.importPathButton.UseVisualStyleBackColor = true;
            this.importPathButton.Click += new System.EventHandler(this.importPathButton_Click);
            // 
            // exportPathButton
            // 
            this.exportPathButton.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(244, 155, 0);
            this.exportPathButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(253, 235, 205);
            resources.ApplyResources(this.exportPathButton, "exportPathButton");
            this.exportPathButton.Image = global::FIBUGUI.Properties.Resources.find;
            this.exportPathButton.Name = "exportPathButton";
            this.exportPathButton.UseVisualStyleBackColor = true;
            this.exportPathButton.Click += new System.EventHandler(this.exportPathButton_Click);
            // 
            // helpPictureBox
            // 
            this.helpPictureBox.Image = global::FIBUGUI.Properties.Resources.help;
            resources.ApplyResources(this.helpPictureBox, "helpPictureBox");
            this.helpPictureBox.Name = "helpPictureBox";
            this.helpPictureBox.TabStop = false;
            this.toolTip.SetToolTip(this.helpPictureBox, resources.GetString("helpPictureBox.ToolTip"));
            this.helpPictureBox.Click += new System.EventHandler(this.helpPictureBox_Click);
            // 
            // TransformationSettingsControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.importPathButton);
            this.Controls.Add(this.exportPathButton);
            this.Controls.Add(this.importPathTextBox);
            this.Controls.Add(this.bookingTextLabel);
            this.Controls.Add(this.importPathLabel);
            this.Controls.Add(this.exportPathLabel);
            this.Controls.Add(this.exportPathTextBox);
            this.Controls.Add(this.bookingTextTextBox);
            this.Controls.Add(this.helpPictureBox);
            this.Controls.Add(this.fileExtensionComboBox);
            this.Controls.Add(this.fileExtensionLabel);
            this.Name = "TransformationSettingsControl";
            this.toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
            ((System.ComponentModel.ISupportInitialize)(this.helpPictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label bookingTextLabel;
        private System.Windows.Forms.Label exportPathLabel;
        private System.Windows.Forms.TextBox exportPathTextBox;
        private System.Windows.Forms.PictureBox helpPictureBox;
        private System.Windows.Forms.Label fileExtensionLabel;
        private System.Windows.Forms.ComboBox fileExtensionComboBox;
        private System.Windows.Forms.TextBox bookingTextTextBox;
        private System.Windows.Forms.Label importPathLabel;
        private System.Windows.Forms.TextBox importPathTextBox;
        private FIBUGUI.CustomControls.AppButton importPathButton;
        private FIBUGUI.CustomControls.AppButton exportPathButton;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
        private System.Windows.Forms.ToolTip toolTip;
    }
}
