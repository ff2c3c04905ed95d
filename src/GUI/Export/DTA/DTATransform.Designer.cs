namespace FIBUGUI.GUI.Export.DTA 
{
    partial class DTATransform
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DTATransform));
			Janus.Windows.EditControls.UIComboBoxItem uiComboBoxItem1 = new Janus.Windows.EditControls.UIComboBoxItem();
			Janus.Windows.EditControls.UIComboBoxItem uiComboBoxItem2 = new Janus.Windows.EditControls.UIComboBoxItem();
			Janus.Windows.EditControls.UIComboBoxItem uiComboBoxItem3 = new Janus.Windows.EditControls.UIComboBoxItem();
			this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
			this.groupBoxOutput = new System.Windows.Forms.GroupBox();
			this.buttonOutputFile = new FIBUGUI.CustomControls.AppButton();
			this.textBoxOutputFile = new System.Windows.Forms.TextBox();
			this.labelOutputFile = new System.Windows.Forms.Label();
			this.groupBoxSettings = new System.Windows.Forms.GroupBox();
			this.textBoxSourceAccount = new System.Windows.Forms.MaskedTextBox();
			this.labelCharges = new System.Windows.Forms.Label();
			this.labelProcessDate = new System.Windows.Forms.Label();
			this.labelAccountClient = new System.Windows.Forms.Label();
			this.labelBcNo = new System.Windows.Forms.Label();
			this.groupBoxPurpose = new System.Windows.Forms.GroupBox();
			this.textBoxPurpose1 = new System.Windows.Forms.TextBox();
			this.textBoxPurpose3 = new System.Windows.Forms.TextBox();
			this.textBoxPurpose2 = new System.Windows.Forms.TextBox();
			this.groupBoxAdress = new System.Windows.Forms.GroupBox();
			this.textBoxAdress1 = new System.Windows.Forms.TextBox();
			this.textBoxAdress3 = new System.Windows.Forms.TextBox();
			this.textBoxAdress2 = new System.Windows.Forms.TextBox();
			this.textBoxInputFile = new System.Windows.Forms.TextBox();
			this.comboBoxCharge = new Janus.Windows.EditControls.UIComboBox();
			this.dateTimePicker = new System.Windows.Forms.DateTimePicker();
			this.textBoxBankClearing = new System.Windows.Forms.TextBox();
			this.buttonInputFile = new FIBUGUI.CustomControls.AppButton();
			this.labelInputFile = new System.Windows.Forms.Label();
			this.buttonStart = new FIBUGUI.CustomControls.AppButton();
			this.buttonClose = new FIBUGUI.CustomControls.AppButton();
			this.panelHeader = new FIBUGUI.CustomControls.AppPanel();
			this.labelHeader = new FIBUGUI.CustomControls.AppLabel();
			this.groupBoxStatus = new System.Windows.Forms.GroupBox();
			this.progressBar = new System.Windows.Forms.ProgressBar();
			this.messageControl = new FIBUGUI.MessageControl.MessageControl();
			this.groupBoxOutput.SuspendLayout();
			this.groupBoxSettings.SuspendLayout();
			this.groupBoxPurpose.SuspendLayout();
			this.groupBoxAdress.SuspendLayout();
			this.panelHeader.SuspendLayout();
			this.groupBoxStatus.SuspendLayout();
			this.SuspendLayout();
			// 
			// openFileDialog
			// 
			resources.ApplyResources(this.openFileDialog, "openFileDialog");
			// 
			// saveFileDialog
			// 
			resources.ApplyResources(this.saveFileDialog, "saveFileDialog");
			// 
			// groupBoxOutput
			// 
			resources.ApplyResources(this.groupBoxOutput, "groupBoxOutput");
			this.groupBoxOutput.BackColor = System.Drawing.Color.Transparent;
			this.groupBoxOutput.Controls.Add(this.buttonOutputFile);
			this.groupBoxOutput.Controls.Add(this.textBoxOutputFile);
			this.groupBoxOutput.Controls.Add(this.labelOutputFile);
			this.groupBoxOutput.Name = "groupBoxOutput";
			this.groupBoxOutput.TabStop = false;
			// 
			// buttonOutputFile
			// 
			resources.ApplyResources(this.buttonOutputFile, "buttonOutputFile");
			this.buttonOutputFile.FlatAppearance.BorderColor = System.Drawing.Color.RoyalBlue;
			this.buttonOutputFile.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightBlue;
			this.buttonOutputFile.Image = global::FIBUGUI.Properties.Resources.find;
			this.buttonOutputFile.Name = "buttonOutputFile";
			this.buttonOutputFile.UseVisualStyleBackColor = true;
			this.buttonOutputFile.Click += new System.EventHandler(this.buttonOutputFile_Click);
			// 
			// textBoxOutputFile
			// 
			resources.ApplyResources(this.textBoxOutputFile, "textBoxOutputFile");
			this.textBoxOutputFile.Name = "textBoxOutputFile";
			this.textBoxOutputFile.Leave += new System.EventHandler(this.textBoxOutputFile_Leave);
			// 
			// labelOutputFile
			// 
			resources.ApplyResources(this.labelOutputFile, "labelOutputFile");
			this.labelOutputFile.Name = "labelOutputFile";
			// 
			// groupBoxSettings
			// 
			resources.ApplyResources(this.groupBoxSettings, "groupBoxSettings");
			this.groupBoxSettings.BackColor = System.Drawing.Color.Transparent;
			this.groupBoxSettings.Controls.Add(this.textBoxSourceAccount);
			this.groupBoxSettings.Controls.Add(this.labelCharges);
			this.groupBoxSettings.Controls.Add(this.labelProcessDate);
			this.groupBoxSettings.Controls.Add(this.labelAccountClient);
			this.groupBoxSettings.Controls.Add(this.labelBcNo);
			this.groupBoxSettings.Controls.Add(this.groupBoxPurpose);
			this.groupBoxSettings.Controls.Add(this.groupBoxAdress);
			this.groupBoxSettings.Controls.Add(this.textBoxInputFile);
			this.groupBoxSettings.Controls.Add(this.comboBoxCharge);
			this.groupBoxSettings.Controls.Add(this.dateTimePicker);
			this.groupBoxSettings.Controls.Add(this.textBoxBankClearing);
			this.groupBoxSettings.Controls.Add(this.buttonInputFile);
			this.groupBoxSettings.Controls.Add(this.labelInputFile);
			this.groupBoxSettings.Name = "groupBoxSettings";
			this.groupBoxSettings.TabStop = false;
			// 
			// textBoxSourceAccount
			// 
			resources.ApplyResources(this.textBoxSourceAccount, "textBoxSourceAccount");
			this.textBoxSourceAccount.Name = "textBoxSourceAccount";
			this.textBoxSourceAccount.TextChanged += new System.EventHandler(this.textBox_TextChanged);
			// 
			// labelCharges
			// 
			resources.ApplyResources(this.labelCharges, "labelCharges");
			this.labelCharges.Name = "labelCharges";
			// 
			// labelProcessDate
			// 
			resources.ApplyResources(this.labelProcessDate, "labelProcessDate");
			this.labelProcessDate.Name = "labelProcessDate";
			// 
			// labelAccountClient
			// 
			resources.ApplyResources(this.labelAccountClient, "labelAccountClient");
			this.labelAccountClient.Name = "labelAccountClient";
			// 
			// labelBcNo
			// 
			resources.ApplyResources(this.labelBcNo, "labelBcNo");
			this.labelBcNo.Name = "labelBcNo";
			// 
			// groupBoxPurpose
			// 
			resources.ApplyResources(this.groupBoxPurpose, "groupBoxPurpose");
			this.groupBoxPurpose.Controls.Add(this.textBoxPurpose1);
			this.groupBoxPurpose.Controls.Add(this.textBoxPurpose3);
			this.groupBoxPurpose.Controls.Add(this.textBoxPurpose2);
			this.groupBoxPurpose.Name = "groupBoxPurpose";
			this.groupBoxPurpose.TabStop = false;
			// 
			// textBoxPurpose1
			// 
			resources.ApplyResources(this.textBoxPurpose1, "textBoxPurpose1");
			this.textBoxPurpose1.Name = "textBoxPurpose1";
			// 
			// textBoxPurpose3
			// 
			resources.ApplyResources(this.textBoxPurpose3, "textBoxPurpose3");
			this.textBoxPurpose3.Name = "textBoxPurpose3";
			// 
			// textBoxPurpose2
			// 
			resources.ApplyResources(this.textBoxPurpose2, "textBoxPurpose2");
			this.textBoxPurpose2.Name = "textBoxPurpose2";
			// 
			// groupBoxAdress
			// 
			resources.ApplyResources(this.groupBoxAdress, "groupBoxAdress");
			this.groupBoxAdress.Controls.Add(this.textBoxAdress1);
			this.groupBoxAdress.Controls.Add(this.textBoxAdress3);
			this.groupBoxAdress.Controls.Add(this.textBoxAdress2);
			this.groupBoxAdress.Name = "groupBoxAdress";
			this.groupBoxAdress.TabStop = false;
			// 
			// textBoxAdress1
			// 
			resources.ApplyResources(this.textBoxAdress1, "textBoxAdress1");
			this.textBoxAdress1.Name = "textBoxAdress1";
			this.textBoxAdress1.TextChanged += new System.EventHandler(this.textBox_TextChanged);
			// 
			// textBoxAdress3
			// 
			resources.ApplyResources(this.textBoxAdress3, "textBoxAdress3");
			this.textBoxAdress3.Name = "textBoxAdress3";
			this.textBoxAdress3.TextChanged += new System.EventHandler(this.textBox_TextChanged);
			// 
			// textBoxAdress2
			// 
			resources.ApplyResources(this.textBoxAdress2, "textBoxAdress2");
			this.textBoxAdress2.Name = "textBoxAdress2";
			this.textBoxAdress2.TextChanged += new System.EventHandler(this.textBox_TextChanged);
			// 
			// textBoxInputFile
			// 
			resources.ApplyResources(this.textBoxInputFile, "textBoxInputFile");
			this.textBoxInputFile.Name = "textBoxInputFile";
			// 
			// comboBoxCharge
			// 
			resources.ApplyResources(this.comboBoxCharge, "comboBoxCharge");
			this.comboBoxCharge.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
			uiComboBoxItem1.FormatStyle.Alpha = 0;
			resources.ApplyResources(uiComboBoxItem1, "uiComboBoxItem1");
			uiComboBoxItem1.IsSeparator = false;
			uiComboBoxItem2.FormatStyle.Alpha = 0;
			resources.ApplyResources(uiComboBoxItem2, "uiComboBoxItem2");
			uiComboBoxItem2.IsSeparator = false;
			uiComboBoxItem3.FormatStyle.Alpha = 0;
			resources.ApplyResources(uiComboBoxItem3, "uiComboBoxItem3");
			uiComboBoxItem3.IsSeparator = false;
			this.comboBoxCharge.Items.AddRange(new Janus.Windows.EditControls.UIComboBoxItem[] {
            uiComboBoxItem1,
            uiComboBoxItem2,
            uiComboBoxItem3});
			this.comboBoxCharge.Name = "comboBoxCharge";
			this.comboBoxCharge.SelectedIndexChanged += new System.EventHandler(this.comboBoxCharge_SelectedIndexChanged);
			// 
			// dateTimePicker
			// 
			resources.ApplyResources(this.dateTimePicker, "dateTimePicker");
			this.dateTimePicker.Name = "dateTimePicker";
			// 
			// textBoxBankClearing
			// 
			resources.ApplyResources(this.textBoxBankClearing, "textBoxBankClearing");
			this.textBoxBankClearing.Name = "textBoxBankClearing";
			this.textBoxBankClearing.TextChanged += new System.EventHandler(this.textBox_TextChanged);
			// 
			// buttonInputFile
			// 
			resources.ApplyResources(this.buttonInputFile, "buttonInputFile");
			this.buttonInputFile.FlatAppearance.BorderColor = System.Drawing.Color.RoyalBlue;
			this.buttonInputFile.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightBlue;
			this.buttonInputFile.Image = global::FIBUGUI.Properties.Resources.find;
			this.buttonInputFile.Name = "buttonInputFile";
			this.buttonInputFile.UseVisualStyleBackColor = true;
			this.buttonInputFile.Click += new System.EventHandler(this.buttonInputFile_Click);
			// 
			// labelInputFile
			// 
			resources.ApplyResources(this.labelInputFile, "labelInputFile");
			this.labelInputFile.Name = "labelInputFile";
			// 
			// buttonStart
			// 
			resources.ApplyResources(this.buttonStart, "buttonStart");
			this.buttonStart.FlatAppearance.BorderColor = System.Drawing.Color.RoyalBlue;
			this.buttonStart.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightBlue;
			this.buttonStart.Image = global::FIBUGUI.Properties.Resources.media_play_green;
			this.buttonStart.Name = "buttonStart";
			this.buttonStart.UseVisualStyleBackColor = true;
			this.buttonStart.Click += new System.EventHandler(this.buttonStart_Click);
			// 
			// buttonClose
			// 
			resources.ApplyResources(this.buttonClose, "buttonClose");
			this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonClose.FlatAppearance.BorderColor = System.Drawing.Color.RoyalBlue;
			this.buttonClose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightBlue;
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.UseVisualStyleBackColor = true;
			// 
			// panelHeader
			// 
			resources.ApplyResources(this.panelHeader, "panelHeader");
			this.panelHeader.BackColor = System.Drawing.Color.RoyalBlue;
			this.panelHeader.Controls.Add(this.labelHeader);
			this.panelHeader.ForeColor = System.Drawing.Color.AliceBlue;
			this.panelHeader.Name = "panelHeader";
			// 
			// labelHeader
			// 
			resources.ApplyResources(this.labelHeader, "labelHeader");
			this.labelHeader.BackColor = System.Drawing.Color.Transparent;
			this.labelHeader.ForeColor = System.Drawing.Color.AliceBlue;
			this.labelHeader.Name = "labelHeader";
			// 
			// groupBoxStatus
			// 
			resources.ApplyResources(this.groupBoxStatus, "groupBoxStatus");
			this.groupBoxStatus.BackColor = System.Drawing.Color.Transparent;
			this.groupBoxStatus.Controls.Add(this.progressBar);
			this.groupBoxStatus.Controls.Add(this.messageControl);
			this.groupBoxStatus.Name = "groupBoxStatus";
			this.groupBoxStatus.TabStop = false;
			// 
			// progressBar
			// 
			resources.ApplyResources(this.progressBar, "progressBar");
			this.progressBar.Name = "progressBar";
			this.progressBar.Step = 0;
			// 
			// messageControl
			// 
			resources.ApplyResources(this.messageControl, "messageControl");
			this.messageControl.BackColor = System.Drawing.SystemColors.ControlDark;
			this.messageControl.EventLog = false;
			this.messageControl.Name = "messageControl";
			// 
			// DTATransform
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.BackgroundImage = global::FIBUGUI.Properties.Resources.BackgroundImage2;
			this.Controls.Add(this.groupBoxStatus);
			this.Controls.Add(this.buttonStart);
			this.Controls.Add(this.buttonClose);
			this.Controls.Add(this.groupBoxSettings);
			this.Controls.Add(this.groupBoxOutput);
			this.Controls.Add(this.panelHeader);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.Name = "DTATransform";
			this.ShowInTaskbar = false;
			this.groupBoxOutput.ResumeLayout(false);
			this.groupBoxOutput.PerformLayout();
			this.groupBoxSettings.ResumeLayout(false);
			this.groupBoxSettings.PerformLayout();
			this.groupBoxPurpose.ResumeLayout(false);
			this.groupBoxPurpose.PerformLayout();
			this.groupBoxAdress.ResumeLayout(false);
			this.groupBoxAdress.PerformLayout();
			this.panelHeader.ResumeLayout(false);
			this.panelHeader.PerformLayout();
			this.groupBoxStatus.ResumeLayout(false);
			this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private System.Windows.Forms.GroupBox groupBoxOutput;
        private System.Windows.Forms.Label labelOutputFile;
        private System.Windows.Forms.TextBox textBoxOutputFile;
        private System.Windows.Forms.GroupBox groupBoxSettings;
        private System.Windows.Forms.Label labelInputFile;
        private System.Windows.Forms.TextBox textBoxInputFile;
		private FIBUGUI.CustomControls.AppPanel panelHeader;
        private FIBUGUI.CustomControls.AppButton buttonOutputFile;
		private FIBUGUI.CustomControls.AppButton buttonClose;
		private FIBUGUI.CustomControls.AppButton buttonStart;
        private FIBUGUI.CustomControls.AppButton buttonInputFile;
        private System.Windows.Forms.GroupBox groupBoxAdress;
        private System.Windows.Forms.TextBox textBoxAdress1;
        private System.Windows.Forms.TextBox textBoxAdress3;
        private System.Windows.Forms.TextBox textBoxAdress2;
		private Janus.Windows.EditControls.UIComboBox comboBoxCharge;
        private System.Windows.Forms.DateTimePicker dateTimePicker;
        private System.Windows.Forms.TextBox textBoxBankClearing;
        private System.Windows.Forms.GroupBox groupBoxPurpose;
        private System.Windows.Forms.TextBox textBoxPurpose1;
        private System.Windows.Forms.TextBox textBoxPurpose3;
        private System.Windows.Forms.TextBox textBoxPurpose2;
        private System.Windows.Forms.Label labelCharges;
        private System.Windows.Forms.Label labelProcessDate;
        private System.Windows.Forms.Label labelAccountClient;
        private System.Windows.Forms.Label labelBcNo;
		private FIBUGUI.CustomControls.AppLabel labelHeader;
        private System.Windows.Forms.GroupBox groupBoxStatus;
        private FIBUGUI.MessageControl.MessageControl messageControl;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.MaskedTextBox textBoxSourceAccount;
    }
}
