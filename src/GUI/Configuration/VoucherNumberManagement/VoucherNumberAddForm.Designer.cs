namespace FIBUGUI.GUI.Configuration.VoucherNumberManagement
{
	partial class VoucherNumberAddForm
	{
		/// <summary>
		/// Designer variable used to keep track of non-visual components.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private FIBUGUI.CustomControls.AppButton resetButton;
		private FIBUGUI.CustomControls.AppButton okButton;
		private FIBUGUI.CustomControls.AppButton cancelButton;
		private System.Windows.Forms.TextBox currentValueTextBox;
		private System.Windows.Forms.TextBox startValueTextBox;
		private System.Windows.Forms.TextBox descriptionTextBox;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label accountLabel;
		private System.Windows.Forms.Label descriptionLabel;
		private FIBUGUI.CustomControls.AppPanel panelHeader;
		private FIBUGUI.CustomControls.AppLabel labelHeader;
		
		/// <summary>
		/// Disposes resources used by the form.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VoucherNumberAddForm));
			this.resetButton = new FIBUGUI.CustomControls.AppButton();
			this.cancelButton = new FIBUGUI.CustomControls.AppButton();
			this.currentValueTextBox = new System.Windows.Forms.TextBox();
			this.startValueTextBox = new System.Windows.Forms.TextBox();
			this.descriptionTextBox = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.accountLabel = new System.Windows.Forms.Label();
			this.descriptionLabel = new System.Windows.Forms.Label();
			this.okButton = new FIBUGUI.CustomControls.AppButton();
			this.panelHeader = new FIBUGUI.CustomControls.AppPanel();
			this.labelHeader = new FIBUGUI.CustomControls.AppLabel();
			this.panelHeader.SuspendLayout();
			this.SuspendLayout();
			// 
			// resetButton
			// 
			resources.ApplyResources(this.resetButton, "resetButton");
			this.resetButton.FlatAppearance.BorderColor = FIBUGUI.Classes.AppColor.ButtonBorderColor;
			this.resetButton.FlatAppearance.MouseOverBackColor = FIBUGUI.Classes.AppColor.MouseOverBackColor;
			this.resetButton.Name = "resetButton";
			this.resetButton.TabStop = false;
			this.resetButton.Click += new System.EventHandler(this.resetButton_Click);
			// 
			// cancelButton
			// 
			resources.ApplyResources(this.cancelButton, "cancelButton");
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.FlatAppearance.BorderColor = FIBUGUI.Classes.AppColor.ButtonBorderColor;
			this.cancelButton.FlatAppearance.MouseOverBackColor = FIBUGUI.Classes.AppColor.MouseOverBackColor;
			this.cancelButton.Name = "cancelButton";
			// 
			// currentValueTextBox
			// 
			resources.ApplyResources(this.currentValueTextBox, "currentValueTextBox");
			this.currentValueTextBox.BackColor = System.Drawing.SystemColors.Window;
			this.currentValueTextBox.Name = "currentValueTextBox";
			// 
			// startValueTextBox
			// 
			resources.ApplyResources(this.startValueTextBox, "startValueTextBox");
			this.startValueTextBox.Name = "startValueTextBox";
			this.startValueTextBox.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
			this.startValueTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TextBox_KeyPress);
			// 
			// descriptionTextBox
			// 
			resources.ApplyResources(this.descriptionTextBox, "descriptionTextBox");
			this.descriptionTextBox.Name = "descriptionTextBox";
			this.descriptionTextBox.TextChanged += new System.EventHandler(this.TextBox_TextChanged);
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Name = "label1";
			// 
			// accountLabel
			// 
			resources.ApplyResources(this.accountLabel, "accountLabel");
			this.accountLabel.BackColor = System.Drawing.Color.Transparent;
			this.accountLabel.Name = "accountLabel";
			// 
			// descriptionLabel
			// 
			resources.ApplyResources(this.descriptionLabel, "descriptionLabel");
			this.descriptionLabel.BackColor = System.Drawing.Color.Transparent;
			this.descriptionLabel.Name = "descriptionLabel";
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
			// VoucherNumberAddForm
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.BackgroundImage = global::FIBUGUI.Properties.Resources.BackgroundImage3;
			this.Controls.Add(this.panelHeader);
			this.Controls.Add(this.resetButton);
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.currentValueTextBox);
			this.Controls.Add(this.startValueTextBox);
			this.Controls.Add(this.descriptionTextBox);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.accountLabel);
			this.Controls.Add(this.descriptionLabel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "VoucherNumberAddForm";
			this.ShowInTaskbar = false;
			this.panelHeader.ResumeLayout(false);
			this.panelHeader.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
