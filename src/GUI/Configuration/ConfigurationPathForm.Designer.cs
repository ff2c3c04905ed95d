namespace FIBUGUI.GUI.Configuration
{
    partial class ConfigurationPathForm
    {
        private System.ComponentModel.IContainer components;
        private FIBUGUI.CustomControls.AppPanel panelHeader;
        private FIBUGUI.CustomControls.AppLabel labelHeader;
        private System.Windows.Forms.Label configurationPathLabel;
        private System.Windows.Forms.TextBox configurationPathTextBox;
        private FIBUGUI.CustomControls.AppButton buttonOk;
        private FIBUGUI.CustomControls.AppButton buttonClose;
        private FIBUGUI.CustomControls.AppButton buttonInputFile;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
        private FIBUGUI.CustomControls.AppButton buttonOpenExplorer;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigurationPathForm));
            this.panelHeader = new FIBUGUI.CustomControls.AppPanel();
            this.labelHeader = new FIBUGUI.CustomControls.AppLabel();
            this.configurationPathLabel = new System.Windows.Forms.Label();
            this.configurationPathTextBox = new System.Windows.Forms.TextBox();
            this.buttonOk = new FIBUGUI.CustomControls.AppButton();
            this.buttonClose = new FIBUGUI.CustomControls.AppButton();
            this.buttonInputFile = new FIBUGUI.CustomControls.AppButton();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.buttonOpenExplorer = new FIBUGUI.CustomControls.AppButton();
            this.panelHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelHeader
            // 
            this.panelHeader.BackColor = System.Drawing.Color.FromArgb(244, 155, 0);
            this.panelHeader.Controls.Add(this.labelHeader);
            resources.ApplyResources(this.panelHeader, "panelHeader");
            this.panelHeader.ForeColor = System.Drawing.Color.White;
            this.panelHeader.Name = "panelHeader";
            // 
            // labelHeader
            // 
            resources.ApplyResources(this.labelHeader, "labelHeader");
            this.labelHeader.BackColor = System.Drawing.Color.Transparent;
            this.labelHeader.ForeColor = System.Drawing.Color.White;
            this.labelHeader.Name = "labelHeader";
            // 
            // configurationPathLabel
            // 
            resources.ApplyResources(this.configurationPathLabel, "configurationPathLabel");
            this.configurationPathLabel.BackColor = System.Drawing.Color.Transparent;
            this.configurationPathLabel.Name = "configurationPathLabel";
            // 
            // configurationPathTextBox
            // 
            resources.ApplyResources(this.configurationPathTextBox, "configurationPathTextBox");
            this.configurationPathTextBox.Name = "configurationPathTextBox";
            this.configurationPathTextBox.TextChanged += new System.EventHandler(this.configurationPathTextBox_TextChanged);
            // 
            // buttonOk
            // 
            resources.ApplyResources(this.buttonOk, "buttonOk");
            this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOk.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(244, 155, 0);
            this.buttonOk.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(253, 235, 205);
            this.buttonOk.Image = FIBUGUI.Properties.Resources.check2_24;
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.UseVisualStyleBackColor = true;
            // 
            // buttonClose
            // 
            resources.ApplyResources(this.buttonClose, "buttonClose");
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonClose.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(244, 155, 0);
            this.buttonClose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(253, 235, 205);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.UseVisualStyleBackColor = true;
            // 
            // buttonInputFile
            // 
            resources.ApplyResources(this.buttonInputFile, "buttonInputFile");
            this.buttonInputFile.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(244, 155, 0);
            this.buttonInputFile.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(253, 235, 205);
            this.buttonInputFile.Image = FIBUGUI.Properties.Resources.find;
            this.buttonInputFile.Name = "buttonInputFile";
            this.buttonInputFile.UseVisualStyleBackColor = true;
            this.buttonInputFile.Click += new System.EventHandler(this.buttonInputFile_Click);
            // 
            // buttonOpenExplorer
            // 
            resources.ApplyResources(this.buttonOpenExplorer, "buttonOpenExplorer");
            this.buttonOpenExplorer.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(244, 155, 0);
            this.buttonOpenExplorer.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(253, 235, 205);
            this.buttonOpenExplorer.Image = FIBUGUI.Properties.Resources.folder;
            this.buttonOpenExplorer.Name = "buttonOpenExplorer";
            this.buttonOpenExplorer.UseVisualStyleBackColor = true;
            this.buttonOpenExplorer.Click += new System.EventHandler(this.buttonOpenExplorer_Click);
            // 
            // ConfigurationPathForm
            // 
            this.AcceptButton = this.buttonOk;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = FIBUGUI.Properties.Resources.BackgroundImage2;
            this.CancelButton = this.buttonClose;
            this.Controls.Add(this.buttonOpenExplorer);
            this.Controls.Add(this.buttonInputFile);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.configurationPathTextBox);
            this.Controls.Add(this.configurationPathLabel);
            this.Controls.Add(this.panelHeader);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "ConfigurationPathForm";
            this.ShowInTaskbar = false;
            this.panelHeader.ResumeLayout(false);
            this.panelHeader.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
