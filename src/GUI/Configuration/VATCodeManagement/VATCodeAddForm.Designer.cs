namespace FIBUGUI.GUI.Configuration.VATCodeManagement
{
    partial class VATCodeAddForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VATCodeAddForm));
            this.vatCodeLabel = new System.Windows.Forms.Label();
            this.vatCodeTextBox = new System.Windows.Forms.TextBox();
            this.rateLabel = new System.Windows.Forms.Label();
            this.rateTextBox = new System.Windows.Forms.TextBox();
            this.coefficientTextBox = new System.Windows.Forms.TextBox();
            this.coefficientLabel = new System.Windows.Forms.Label();
            this.descriptionLabel = new System.Windows.Forms.Label();
            this.descriptionTextBox = new System.Windows.Forms.TextBox();
            this.accountLabel = new System.Windows.Forms.Label();
            this.vatTypeComboBox = new Janus.Windows.EditControls.UIComboBox();
            this.vatTypeLabel = new System.Windows.Forms.Label();
            this.accountField = new FIBUGUI.CustomControls.AccountControl();
            this.cancelButton = new FIBUGUI.CustomControls.AppButton();
            this.okButton = new FIBUGUI.CustomControls.AppButton();
            this.panelHeader = new FIBUGUI.CustomControls.AppPanel();
            this.labelHeader = new FIBUGUI.CustomControls.AppLabel();
            this.panelHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // vatCodeLabel
            // 
            resources.ApplyResources(this.vatCodeLabel, "vatCodeLabel");
            this.vatCodeLabel.BackColor = System.Drawing.Color.Transparent;
            this.vatCodeLabel.Name = "vatCodeLabel";
            // 
            // vatCodeTextBox
            // 
            resources.ApplyResources(this.vatCodeTextBox, "vatCodeTextBox");
            this.vatCodeTextBox.Name = "vatCodeTextBox";
            this.vatCodeTextBox.TextChanged += new System.EventHandler(this.Validation);
            // 
            // rateLabel
            // 
            resources.ApplyResources(this.rateLabel, "rateLabel");
            this.rateLabel.BackColor = System.Drawing.Color.Transparent;
            this.rateLabel.Name = "rateLabel";
            // 
            // rateTextBox
            // 
            resources.ApplyResources(this.rateTextBox, "rateTextBox");
            this.rateTextBox.Name = "rateTextBox";
            this.rateTextBox.TextChanged += new System.EventHandler(this.Validation);
            this.rateTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.vatCodeTextBox_KeyPress);
            // 
            // coefficientTextBox
            // 
            resources.ApplyResources(this.coefficientTextBox, "coefficientTextBox");
            this.coefficientTextBox.Name = "coefficientTextBox";
            this.coefficientTextBox.TextChanged += new System.EventHandler(this.Validation);
            this.coefficientTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.vatCodeTextBox_KeyPress);
            // 
            // coefficientLabel
            // 
            resources.ApplyResources(this.coefficientLabel, "coefficientLabel");
            this.coefficientLabel.BackColor = System.Drawing.Color.Transparent;
            this.coefficientLabel.Name = "coefficientLabel";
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
            this.descriptionTextBox.TextChanged += new System.EventHandler(this.Validation);
            // 
            // accountLabel
            // 
            resources.ApplyResources(this.accountLabel, "accountLabel");
            this.accountLabel.BackColor = System.Drawing.Color.Transparent;
            this.accountLabel.Name = "accountLabel";
            // 
            // vatTypeComboBox
            // 
            resources.ApplyResources(this.vatTypeComboBox, "vatTypeComboBox");
            this.vatTypeComboBox.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
            this.vatTypeComboBox.Name = "vatTypeComboBox";
            // 
            // vatTypeLabel
            // 
            resources.ApplyResources(this.vatTypeLabel, "vatTypeLabel");
            this.vatTypeLabel.BackColor = System.Drawing.Color.Transparent;
            this.vatTypeLabel.Name = "vatTypeLabel";
            // 
            // accountField
            // 
            this.accountField.Account = null;
            this.accountField.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.accountField.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.accountField.AutoValidationEnabled = true;
            this.accountField.BackColor = System.Drawing.SystemColors.Window;
            this.accountField.Currency = "CHF";
            this.accountField.IsMandatory = false;
            resources.ApplyResources(this.accountField, "accountField");
            this.accountField.MultiCurrencies = true;
            this.accountField.Name = "accountField";
            this.accountField.TextChanged += new System.EventHandler(this.Validation);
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
            // okButton
            // 
            resources.ApplyResources(this.okButton, "okButton");
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(244, 155, 0);
            this.okButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(253, 235, 205);
            this.okButton.Image = FIBUGUI.Properties.Resources.check2;
            this.okButton.Name = "okButton";
            this.okButton.UseVisualStyleBackColor = true;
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
            // VATCodeAddForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = FIBUGUI.Properties.Resources.BackgroundImage4;
            this.Controls.Add(this.vatTypeComboBox);
            this.Controls.Add(this.vatTypeLabel);
            this.Controls.Add(this.accountField);
            this.Controls.Add(this.accountLabel);
            this.Controls.Add(this.descriptionTextBox);
            this.Controls.Add(this.descriptionLabel);
            this.Controls.Add(this.coefficientLabel);
            this.Controls.Add(this.coefficientTextBox);
            this.Controls.Add(this.rateTextBox);
            this.Controls.Add(this.rateLabel);
            this.Controls.Add(this.vatCodeTextBox);
            this.Controls.Add(this.vatCodeLabel);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.panelHeader);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "VATCodeAddForm";
            this.ShowInTaskbar = false;
            this.panelHeader.ResumeLayout(false);
            this.panelHeader.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private FIBUGUI.CustomControls.AppPanel panelHeader;
        private FIBUGUI.CustomControls.AppLabel labelHeader;
        private FIBUGUI.CustomControls.AppButton okButton;
        private FIBUGUI.CustomControls.AppButton cancelButton;
        private System.Windows.Forms.Label vatCodeLabel;
        private System.Windows.Forms.TextBox vatCodeTextBox;
        private System.Windows.Forms.Label rateLabel;
        private System.Windows.Forms.TextBox rateTextBox;
        private System.Windows.Forms.TextBox coefficientTextBox;
        private System.Windows.Forms.Label coefficientLabel;
        private System.Windows.Forms.Label descriptionLabel;
        private System.Windows.Forms.TextBox descriptionTextBox;
        private System.Windows.Forms.Label accountLabel;
        private FIBUGUI.CustomControls.AccountControl accountField;
        private Janus.Windows.EditControls.UIComboBox vatTypeComboBox;
        private System.Windows.Forms.Label vatTypeLabel;
    }
}
