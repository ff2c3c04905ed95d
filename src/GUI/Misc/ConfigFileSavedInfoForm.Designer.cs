namespace FIBUGUI.GUI.Misc
{
	partial class ConfigFileSavedInfoForm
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
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigFileSavedInfoForm));
			this.infoLabel = new System.Windows.Forms.Label();
			this.button1 = new FIBUGUI.CustomControls.AppButton();
			this.closeButton = new FIBUGUI.CustomControls.AppButton();
			this.pathTextBox = new System.Windows.Forms.TextBox();
			this.countDownTimer = new System.Windows.Forms.Timer(this.components);
			this.panelHeader = new FIBUGUI.CustomControls.AppPanel();
			this.labelHeader = new FIBUGUI.CustomControls.AppLabel();
			this.panelHeader.SuspendLayout();
			this.SuspendLayout();
			// 
			// infoLabel
			// 
			resources.ApplyResources(this.infoLabel, "infoLabel");
			this.infoLabel.BackColor = System.Drawing.Color.Transparent;
			this.infoLabel.Name = "infoLabel";
			// 
			// button1
			// 
			resources.ApplyResources(this.button1, "button1");
			this.button1.FlatAppearance.BorderColor = FIBUGUI.Classes.AppColor.ButtonBorderColor;
			this.button1.FlatAppearance.MouseOverBackColor = FIBUGUI.Classes.AppColor.MouseOverBackColor;
			this.button1.Name = "button1";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// closeButton
			// 
			resources.ApplyResources(this.closeButton, "closeButton");
			this.closeButton.FlatAppearance.BorderColor = FIBUGUI.Classes.AppColor.ButtonBorderColor;
			this.closeButton.FlatAppearance.MouseOverBackColor = FIBUGUI.Classes.AppColor.MouseOverBackColor;
			this.closeButton.Name = "closeButton";
			this.closeButton.UseVisualStyleBackColor = true;
			this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
			// 
			// pathTextBox
			// 
			resources.ApplyResources(this.pathTextBox, "pathTextBox");
			this.pathTextBox.BackColor = System.Drawing.SystemColors.Window;
			this.pathTextBox.Name = "pathTextBox";
			this.pathTextBox.ReadOnly = true;
			// 
			// countDownTimer
			// 
			this.countDownTimer.Interval = 1000;
			this.countDownTimer.Tick += new System.EventHandler(this.countDownTimer_Tick);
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
			// ConfigFileSavedInfoForm
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.BackgroundImage = global::FIBUGUI.Properties.Resources.BackgroundImage2;
			this.Controls.Add(this.panelHeader);
			this.Controls.Add(this.pathTextBox);
			this.Controls.Add(this.closeButton);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.infoLabel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ConfigFileSavedInfoForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Shown += new System.EventHandler(this.ConfigFileSavedInfoForm_Shown);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ConfigFileSavedInfoForm_FormClosed);
			this.panelHeader.ResumeLayout(false);
			this.panelHeader.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Label infoLabel;
		private FIBUGUI.CustomControls.AppButton button1;
		private FIBUGUI.CustomControls.AppButton closeButton;
		private System.Windows.Forms.TextBox pathTextBox;
		private System.Windows.Forms.Timer countDownTimer;
		private FIBUGUI.CustomControls.AppPanel panelHeader;
		private FIBUGUI.CustomControls.AppLabel labelHeader;
	}
}
