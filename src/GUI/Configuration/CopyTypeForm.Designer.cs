namespace FIBUGUI.GUI.Configuration
{
    partial class CopyTypeForm
    {
        private System.ComponentModel.IContainer components;
        private FIBUGUI.CustomControls.AppButton cancelButton;
        private FIBUGUI.CustomControls.AppButton okButton;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private FIBUGUI.CustomControls.AppPanel panelHeader;
        private FIBUGUI.CustomControls.AppLabel labelHeader;
        private System.Windows.Forms.RadioButton completeRadioButton;
        private System.Windows.Forms.RadioButton referenceRadioButton;
        private System.Windows.Forms.RadioButton parentRadioButton;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CopyTypeForm));
            this.cancelButton = new FIBUGUI.CustomControls.AppButton();
            this.okButton = new FIBUGUI.CustomControls.AppButton();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.panelHeader = new FIBUGUI.CustomControls.AppPanel();
            this.labelHeader = new FIBUGUI.CustomControls.AppLabel();
            this.completeRadioButton = new System.Windows.Forms.RadioButton();
            this.referenceRadioButton = new System.Windows.Forms.RadioButton();
            this.parentRadioButton = new System.Windows.Forms.RadioButton();
            this.panelHeader.SuspendLayout();
            this.SuspendLayout();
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
            this.okButton.Image = FIBUGUI.Properties.Resources.check2;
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
            // completeRadioButton
            // 
            resources.ApplyResources(this.completeRadioButton, "completeRadioButton");
            this.completeRadioButton.BackColor = System.Drawing.Color.Transparent;
            this.completeRadioButton.Checked = true;
            this.completeRadioButton.Name = "completeRadioButton";
            this.completeRadioButton.TabStop = true;
            this.completeRadioButton.UseVisualStyleBackColor = false;
            this.completeRadioButton.CheckedChanged += new System.EventHandler(this.copyTypeChanged);
            // 
            // referenceRadioButton
            // 
            resources.ApplyResources(this.referenceRadioButton, "referenceRadioButton");
            this.referenceRadioButton.BackColor = System.Drawing.Color.Transparent;
            this.referenceRadioButton.Name = "referenceRadioButton";
            this.referenceRadioButton.TabStop = true;
            this.referenceRadioButton.UseVisualStyleBackColor = false;
            this.referenceRadioButton.CheckedChanged += new System.EventHandler(this.copyTypeChanged);
            // 
            // parentRadioButton
            // 
            resources.ApplyResources(this.parentRadioButton, "parentRadioButton");
            this.parentRadioButton.BackColor = System.Drawing.Color.Transparent;
            this.parentRadioButton.Name = "parentRadioButton";
            this.parentRadioButton.TabStop = true;
            this.parentRadioButton.UseVisualStyleBackColor = false;
            this.parentRadioButton.CheckedChanged += new System.EventHandler(this.copyTypeChanged);
            // 
            // CopyTypeForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = FIBUGUI.Properties.Resources.BackgroundImage2;
            this.Controls.Add(this.parentRadioButton);
            this.Controls.Add(this.referenceRadioButton);
            this.Controls.Add(this.completeRadioButton);
            this.Controls.Add(this.panelHeader);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CopyTypeForm";
            this.ShowInTaskbar = false;
            this.panelHeader.ResumeLayout(false);
            this.panelHeader.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
