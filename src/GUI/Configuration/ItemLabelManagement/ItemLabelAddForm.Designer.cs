namespace FIBUGUI.GUI.Configuration.ItemLabelManagement
{
    partial class ItemLabelAddForm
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ItemLabelAddForm));
            this.panelHeader = new FIBUGUI.CustomControls.AppPanel();
            this.labelHeader = new FIBUGUI.CustomControls.AppLabel();
            this.cancelButton = new FIBUGUI.CustomControls.AppButton();
            this.nameLabel = new System.Windows.Forms.Label();
            this.nameTextBox = new System.Windows.Forms.TextBox();
            this.descriptionLabel = new System.Windows.Forms.Label();
            this.descriptionTextBox = new System.Windows.Forms.TextBox();
            this.colorLabel = new System.Windows.Forms.Label();
            this.colorDialog = new System.Windows.Forms.ColorDialog();
            this.exampleLabel = new System.Windows.Forms.Label();
            this.invertFontColorLabel = new System.Windows.Forms.Label();
            this.invertFontColorCheckBox = new System.Windows.Forms.CheckBox();
            this.okButton = new FIBUGUI.CustomControls.AppButton();
            this.buttonInputFile = new FIBUGUI.CustomControls.AppButton();
            this.panelHeader.SuspendLayout();
            this.SuspendLayout();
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
            // cancelButton
            // 
            resources.ApplyResources(this.cancelButton, "cancelButton");
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.FlatAppearance.BorderColor = FIBUGUI.Classes.AppColor.ButtonBorderColor;
            this.cancelButton.FlatAppearance.MouseOverBackColor = FIBUGUI.Classes.AppColor.MouseOverBackColor;
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // nameLabel
            // 
            resources.ApplyResources(this.nameLabel, "nameLabel");
            this.nameLabel.BackColor = System.Drawing.Color.Transparent;
            this.nameLabel.Name = "nameLabel";
            // 
            // nameTextBox
            // 
            resources.ApplyResources(this.nameTextBox, "nameTextBox");
            this.nameTextBox.Name = "nameTextBox";
            this.nameTextBox.TextChanged += new System.EventHandler(this.ValidateForm);
            // 
            // descriptionLabel
            // 
            resources.ApplyResources(this.descriptionLabel, "descriptionLabel");
            this.descriptionLabel.BackColor = System.Drawing.Color.Transparent;
            this.descriptionLabel.Name = "descriptionLabel";
            // 
            // descriptionTextBox
            // 
            resources.ApplyResources(this.descriptionTextBox, "descriptionTextBox");
            this.descriptionTextBox.Name = "descriptionTextBox";
            // 
            // colorLabel
            // 
            resources.ApplyResources(this.colorLabel, "colorLabel");
            this.colorLabel.BackColor = System.Drawing.Color.Transparent;
            this.colorLabel.Name = "colorLabel";
            // 
            // colorDialog
            // 
            this.colorDialog.Color = System.Drawing.Color.Yellow;
            this.colorDialog.SolidColorOnly = true;
            // 
            // exampleLabel
            // 
            resources.ApplyResources(this.exampleLabel, "exampleLabel");
            this.exampleLabel.BackColor = System.Drawing.Color.White;
            this.exampleLabel.Name = "exampleLabel";
            // 
            // invertFontColorLabel
            // 
            resources.ApplyResources(this.invertFontColorLabel, "invertFontColorLabel");
            this.invertFontColorLabel.BackColor = System.Drawing.Color.Transparent;
            this.invertFontColorLabel.Name = "invertFontColorLabel";
            // 
            // invertFontColorCheckBox
            // 
            resources.ApplyResources(this.invertFontColorCheckBox, "invertFontColorCheckBox");
            this.invertFontColorCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.invertFontColorCheckBox.Name = "invertFontColorCheckBox";
            this.invertFontColorCheckBox.UseVisualStyleBackColor = false;
            this.invertFontColorCheckBox.CheckedChanged += new System.EventHandler(this.invertFontColorCheckBox_CheckedChanged);
            // 
            // okButton
            // 
            resources.ApplyResources(this.okButton, "okButton");
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.FlatAppearance.BorderColor = FIBUGUI.Classes.AppColor.ButtonBorderColor;
            this.okButton.FlatAppearance.MouseOverBackColor = FIBUGUI.Classes.AppColor.MouseOverBackColor;
            this.okButton.Image = FIBUGUI.Properties.Resources.check2;
            this.okButton.Name = "okButton";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // buttonInputFile
            // 
            resources.ApplyResources(this.buttonInputFile, "buttonInputFile");
            this.buttonInputFile.FlatAppearance.BorderColor = FIBUGUI.Classes.AppColor.ButtonBorderColor;
            this.buttonInputFile.FlatAppearance.MouseOverBackColor = FIBUGUI.Classes.AppColor.MouseOverBackColor;
            this.buttonInputFile.Image = FIBUGUI.Properties.Resources.find;
            this.buttonInputFile.Name = "buttonInputFile";
            this.buttonInputFile.UseVisualStyleBackColor = true;
            this.buttonInputFile.Click += new System.EventHandler(this.buttonInputFile_Click);
            // 
            // ItemLabelAddForm
            // 
            this.AcceptButton = this.okButton;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = FIBUGUI.Properties.Resources.BackgroundImage1;
            this.CancelButton = this.cancelButton;
            this.Controls.Add(this.invertFontColorCheckBox);
            this.Controls.Add(this.invertFontColorLabel);
            this.Controls.Add(this.exampleLabel);
            this.Controls.Add(this.buttonInputFile);
            this.Controls.Add(this.colorLabel);
            this.Controls.Add(this.descriptionTextBox);
            this.Controls.Add(this.descriptionLabel);
            this.Controls.Add(this.nameTextBox);
            this.Controls.Add(this.nameLabel);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.panelHeader);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ItemLabelAddForm";
            this.panelHeader.ResumeLayout(false);
            this.panelHeader.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private FIBUGUI.CustomControls.AppPanel panelHeader;
        private FIBUGUI.CustomControls.AppLabel labelHeader;
        private FIBUGUI.CustomControls.AppButton cancelButton;
        private FIBUGUI.CustomControls.AppButton okButton;
        private System.Windows.Forms.Label nameLabel;
        private System.Windows.Forms.TextBox nameTextBox;
        private System.Windows.Forms.Label descriptionLabel;
        private System.Windows.Forms.TextBox descriptionTextBox;
        private System.Windows.Forms.Label colorLabel;
        private System.Windows.Forms.ColorDialog colorDialog;
        private FIBUGUI.CustomControls.AppButton buttonInputFile;
        private System.Windows.Forms.Label exampleLabel;
        private System.Windows.Forms.Label invertFontColorLabel;
        private System.Windows.Forms.CheckBox invertFontColorCheckBox;
    }
}
