namespace FIBUGUI.GUI.Configuration.CurrencyManagement
{
    partial class CurrencyAddForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CurrencyAddForm));
            this.currencyLabel = new System.Windows.Forms.Label();
            this.rateLabel = new System.Windows.Forms.Label();
            this.panelHeader = new FIBUGUI.CustomControls.AppPanel();
            this.labelHeader = new FIBUGUI.CustomControls.AppLabel();
            this.baseCurrencyComboBox = new Janus.Windows.EditControls.UIComboBox();
            this.okButton = new FIBUGUI.CustomControls.AppButton();
            this.cancelButton = new FIBUGUI.CustomControls.AppButton();
            this.okNewButton = new FIBUGUI.CustomControls.AppButton();
            this.baseRateTextBox = new System.Windows.Forms.TextBox();
            this.rateTextBox = new System.Windows.Forms.TextBox();
            this.currencyComboBox = new Janus.Windows.EditControls.UIComboBox();
            this.aliasLabel = new System.Windows.Forms.Label();
            this.aliasTextBox = new System.Windows.Forms.TextBox();
            this.panelHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // currencyLabel
            // 
            resources.ApplyResources(this.currencyLabel, "currencyLabel");
            this.currencyLabel.BackColor = System.Drawing.Color.Transparent;
            this.currencyLabel.Name = "currencyLabel";
            // 
            // rateLabel
            // 
            resources.ApplyResources(this.rateLabel, "rateLabel");
            this.rateLabel.BackColor = System.Drawing.Color.Transparent;
            this.rateLabel.Name = "rateLabel";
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
            // baseCurrencyComboBox
            // 
            this.baseCurrencyComboBox.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
            resources.ApplyResources(this.baseCurrencyComboBox, "baseCurrencyComboBox");
            this.baseCurrencyComboBox.Name = "baseCurrencyComboBox";
            // 
            // okButton
            // 
            resources.ApplyResources(this.okButton, "okButton");
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(244, 155, 0);
            this.okButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(253, 235, 205);
            this.okButton.Image = FIBUGUI.Properties.Resources.check2;
            this.okButton.Name = "okButton";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            resources.ApplyResources(this.cancelButton, "cancelButton");
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(244, 155, 0);
            this.cancelButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(253, 235, 205);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // okNewButton
            // 
            resources.ApplyResources(this.okNewButton, "okNewButton");
            this.okNewButton.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(244, 155, 0);
            this.okNewButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(253, 235, 205);
            this.okNewButton.Image = FIBUGUI.Properties.Resources.add2;
            this.okNewButton.Name = "okNewButton";
            this.okNewButton.UseVisualStyleBackColor = true;
            this.okNewButton.Click += new System.EventHandler(this.okNewButton_Click);
            // 
            // baseRateTextBox
            // 
            resources.ApplyResources(this.baseRateTextBox, "baseRateTextBox");
            this.baseRateTextBox.Name = "baseRateTextBox";
            this.baseRateTextBox.TextChanged += new System.EventHandler(this.Validation);
            // 
            // rateTextBox
            // 
            resources.ApplyResources(this.rateTextBox, "rateTextBox");
            this.rateTextBox.Name = "rateTextBox";
            this.rateTextBox.TextChanged += new System.EventHandler(this.Validation);
            // 
            // currencyComboBox
            // 
            this.currencyComboBox.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
            resources.ApplyResources(this.currencyComboBox, "currencyComboBox");
            this.currencyComboBox.Name = "currencyComboBox";
            this.currencyComboBox.SelectedIndexChanged += new System.EventHandler(this.currencyComboBox_SelectedIndexChanged);
            // 
            // aliasLabel
            // 
            resources.ApplyResources(this.aliasLabel, "aliasLabel");
            this.aliasLabel.BackColor = System.Drawing.Color.Transparent;
            this.aliasLabel.Name = "aliasLabel";
            // 
            // aliasTextBox
            // 
            resources.ApplyResources(this.aliasTextBox, "aliasTextBox");
            this.aliasTextBox.Name = "aliasTextBox";
            // 
            // CurrencyAddForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = FIBUGUI.Properties.Resources.BackgroundImage1;
            this.CancelButton = this.cancelButton;
            this.Controls.Add(this.aliasTextBox);
            this.Controls.Add(this.aliasLabel);
            this.Controls.Add(this.rateTextBox);
            this.Controls.Add(this.currencyComboBox);
            this.Controls.Add(this.baseRateTextBox);
            this.Controls.Add(this.okNewButton);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.baseCurrencyComboBox);
            this.Controls.Add(this.panelHeader);
            this.Controls.Add(this.currencyLabel);
            this.Controls.Add(this.rateLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CurrencyAddForm";
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AccountAddForm_FormClosing);
            this.Load += new System.EventHandler(this.CurrencyAddForm_Load);
            this.panelHeader.ResumeLayout(false);
            this.panelHeader.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label currencyLabel;
        private System.Windows.Forms.Label rateLabel;
        private FIBUGUI.CustomControls.AppPanel panelHeader;
        private FIBUGUI.CustomControls.AppLabel labelHeader;
        private Janus.Windows.EditControls.UIComboBox baseCurrencyComboBox;
        private FIBUGUI.CustomControls.AppButton okButton;
        private FIBUGUI.CustomControls.AppButton cancelButton;
        private FIBUGUI.CustomControls.AppButton okNewButton;
        private System.Windows.Forms.TextBox baseRateTextBox;
        private System.Windows.Forms.TextBox rateTextBox;
        private Janus.Windows.EditControls.UIComboBox currencyComboBox;
        private System.Windows.Forms.Label aliasLabel;
        private System.Windows.Forms.TextBox aliasTextBox;
    }
}
