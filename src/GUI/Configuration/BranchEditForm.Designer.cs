namespace FIBUGUI.GUI.Configuration
{
    partial class BranchEditForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BranchEditForm));
            this.filialNummerTextBox = new System.Windows.Forms.TextBox();
            this.branchIdTextBox = new System.Windows.Forms.TextBox();
            this.filialNummerLabel = new System.Windows.Forms.Label();
            this.cityTextBox = new System.Windows.Forms.TextBox();
            this.branchIdLabel = new System.Windows.Forms.Label();
            this.plzTextBox = new System.Windows.Forms.TextBox();
            this.cityLabel = new System.Windows.Forms.Label();
            this.streetTextBox = new System.Windows.Forms.TextBox();
            this.nameTextBox = new System.Windows.Forms.TextBox();
            this.cancelButton = new FIBUGUI.CustomControls.AppButton();
            this.streetLabel = new System.Windows.Forms.Label();
            this.nameLabel = new System.Windows.Forms.Label();
            this.okButton = new FIBUGUI.CustomControls.AppButton();
            this.panelHeader = new FIBUGUI.CustomControls.AppPanel();
            this.labelHeader = new FIBUGUI.CustomControls.AppLabel();
            this.panelHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // filialNummerTextBox
            // 
            this.filialNummerTextBox.AccessibleDescription = null;
            this.filialNummerTextBox.AccessibleName = null;
            resources.ApplyResources(this.filialNummerTextBox, "filialNummerTextBox");
            this.filialNummerTextBox.BackgroundImage = null;
            this.filialNummerTextBox.Font = null;
            this.filialNummerTextBox.Name = "filialNummerTextBox";
            this.filialNummerTextBox.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
            this.filialNummerTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
            // 
            // branchIdTextBox
            // 
            this.branchIdTextBox.AccessibleDescription = null;
            this.branchIdTextBox.AccessibleName = null;
            resources.ApplyResources(this.branchIdTextBox, "branchIdTextBox");
            this.branchIdTextBox.BackgroundImage = null;
            this.branchIdTextBox.Font = null;
            this.branchIdTextBox.Name = "branchIdTextBox";
            // 
            // filialNummerLabel
            // 
            this.filialNummerLabel.AccessibleDescription = null;
            this.filialNummerLabel.AccessibleName = null;
            resources.ApplyResources(this.filialNummerLabel, "filialNummerLabel");
            this.filialNummerLabel.BackColor = System.Drawing.Color.Transparent;
            this.filialNummerLabel.Font = null;
            this.filialNummerLabel.Name = "filialNummerLabel";
            // 
            // cityTextBox
            // 
            this.cityTextBox.AccessibleDescription = null;
            this.cityTextBox.AccessibleName = null;
            resources.ApplyResources(this.cityTextBox, "cityTextBox");
            this.cityTextBox.BackgroundImage = null;
            this.cityTextBox.Font = null;
            this.cityTextBox.Name = "cityTextBox";
            // 
            // branchIdLabel
            // 
            this.branchIdLabel.AccessibleDescription = null;
            this.branchIdLabel.AccessibleName = null;
            resources.ApplyResources(this.branchIdLabel, "branchIdLabel");
            this.branchIdLabel.BackColor = System.Drawing.Color.Transparent;
            this.branchIdLabel.Font = null;
            this.branchIdLabel.Name = "branchIdLabel";
            // 
            // plzTextBox
            // 
            this.plzTextBox.AccessibleDescription = null;
            this.plzTextBox.AccessibleName = null;
            resources.ApplyResources(this.plzTextBox, "plzTextBox");
            this.plzTextBox.BackgroundImage = null;
            this.plzTextBox.Font = null;
            this.plzTextBox.Name = "plzTextBox";
            // 
            // cityLabel
            // 
            this.cityLabel.AccessibleDescription = null;
            this.cityLabel.AccessibleName = null;
            resources.ApplyResources(this.cityLabel, "cityLabel");
            this.cityLabel.BackColor = System.Drawing.Color.Transparent;
            this.cityLabel.Font = null;
            this.cityLabel.Name = "cityLabel";
            // 
            // streetTextBox
            // 
            this.streetTextBox.AccessibleDescription = null;
            this.streetTextBox.AccessibleName = null;
            resources.ApplyResources(this.streetTextBox, "streetTextBox");
            this.streetTextBox.BackgroundImage = null;
            this.streetTextBox.Font = null;
            this.streetTextBox.Name = "streetTextBox";
            // 
            // nameTextBox
            // 
            this.nameTextBox.AccessibleDescription = null;
            this.nameTextBox.AccessibleName = null;
            resources.ApplyResources(this.nameTextBox, "nameTextBox");
            this.nameTextBox.BackgroundImage = null;
            this.nameTextBox.Font = null;
            this.nameTextBox.Name = "nameTextBox";
            // 
            // cancelButton
            // 
            this.cancelButton.AccessibleDescription = null;
            this.cancelButton.AccessibleName = null;
            resources.ApplyResources(this.cancelButton, "cancelButton");
            this.cancelButton.BackgroundImage = null;
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.FlatAppearance.BorderColor = FIBUGUI.Classes.AppColor.ButtonBorderColor;
            this.cancelButton.FlatAppearance.MouseOverBackColor = FIBUGUI.Classes.AppColor.MouseOverBackColor;
            this.cancelButton.Font = null;
            this.cancelButton.Name = "cancelButton";
            // 
            // streetLabel
            // 
            this.streetLabel.AccessibleDescription = null;
            this.streetLabel.AccessibleName = null;
            resources.ApplyResources(this.streetLabel, "streetLabel");
            this.streetLabel.BackColor = System.Drawing.Color.Transparent;
            this.streetLabel.Font = null;
            this.streetLabel.Name = "streetLabel";
            // 
            // nameLabel
            // 
            this.nameLabel.AccessibleDescription = null;
            this.nameLabel.AccessibleName = null;
            resources.ApplyResources(this.nameLabel, "nameLabel");
            this.nameLabel.BackColor = System.Drawing.Color.Transparent;
            this.nameLabel.Font = null;
            this.nameLabel.Name = "nameLabel";
            // 
            // okButton
            // 
            this.okButton.AccessibleDescription = null;
            this.okButton.AccessibleName = null;
            resources.ApplyResources(this.okButton, "okButton");
            this.okButton.BackgroundImage = null;
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.FlatAppearance.BorderColor = FIBUGUI.Classes.AppColor.ButtonBorderColor;
            this.okButton.FlatAppearance.MouseOverBackColor = FIBUGUI.Classes.AppColor.MouseOverBackColor;
            this.okButton.Font = null;
            this.okButton.Image = FIBUGUI.Properties.Resources.check2;
            this.okButton.Name = "okButton";
            // 
            // panelHeader
            // 
            this.panelHeader.AccessibleDescription = null;
            this.panelHeader.AccessibleName = null;
            resources.ApplyResources(this.panelHeader, "panelHeader");
            this.panelHeader.BackColor = FIBUGUI.Classes.AppColor.HeaderBackColor;
            this.panelHeader.BackgroundImage = null;
            this.panelHeader.Controls.Add(this.labelHeader);
            this.panelHeader.Font = null;
            this.panelHeader.Name = "panelHeader";
            // 
            // labelHeader
            // 
            this.labelHeader.AccessibleDescription = null;
            this.labelHeader.AccessibleName = null;
            resources.ApplyResources(this.labelHeader, "labelHeader");
            this.labelHeader.BackColor = System.Drawing.Color.Transparent;
            this.labelHeader.ForeColor = FIBUGUI.Classes.AppColor.LightTextColor;
            this.labelHeader.Name = "labelHeader";
            // 
            // BranchEditForm
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = FIBUGUI.Properties.Resources.BackgroundImage1;
            this.Controls.Add(this.panelHeader);
            this.Controls.Add(this.filialNummerTextBox);
            this.Controls.Add(this.branchIdTextBox);
            this.Controls.Add(this.filialNummerLabel);
            this.Controls.Add(this.cityTextBox);
            this.Controls.Add(this.branchIdLabel);
            this.Controls.Add(this.plzTextBox);
            this.Controls.Add(this.cityLabel);
            this.Controls.Add(this.streetTextBox);
            this.Controls.Add(this.nameTextBox);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.streetLabel);
            this.Controls.Add(this.nameLabel);
            this.Font = null;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BranchEditForm";
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.BranchEditForm_FormClosing);
            this.panelHeader.ResumeLayout(false);
            this.panelHeader.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox filialNummerTextBox;
        private System.Windows.Forms.TextBox branchIdTextBox;
        private System.Windows.Forms.Label filialNummerLabel;
        private System.Windows.Forms.TextBox cityTextBox;
        private System.Windows.Forms.Label branchIdLabel;
        private System.Windows.Forms.TextBox plzTextBox;
        private System.Windows.Forms.Label cityLabel;
        private System.Windows.Forms.TextBox streetTextBox;
        private System.Windows.Forms.TextBox nameTextBox;
        private FIBUGUI.CustomControls.AppButton okButton;
        private FIBUGUI.CustomControls.AppButton cancelButton;
        private System.Windows.Forms.Label streetLabel;
        private System.Windows.Forms.Label nameLabel;
        private FIBUGUI.CustomControls.AppPanel panelHeader;
        private FIBUGUI.CustomControls.AppLabel labelHeader;
    }
}
