namespace FIBUGUI.GUI.Misc
{
	partial class RegExAnalyzer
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RegExAnalyzer));
			this.closeButton = new FIBUGUI.CustomControls.AppButton();
			this.inputDataFileLabel = new System.Windows.Forms.Label();
			this.inputDataFileTextBox = new System.Windows.Forms.TextBox();
			this.sourceGroupBox = new System.Windows.Forms.GroupBox();
			this.richTextBoxInput = new System.Windows.Forms.RichTextBox();
			this.chooseInputDataFileButton = new FIBUGUI.CustomControls.AppButton();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.controlButton = new FIBUGUI.CustomControls.AppButton();
			this.panelHeader = new FIBUGUI.CustomControls.AppPanel();
			this.labelHeader = new FIBUGUI.CustomControls.AppLabel();
			this.patternGroupBox = new System.Windows.Forms.GroupBox();
			this.liveModeCheckBox = new System.Windows.Forms.CheckBox();
			this.labelMatches = new System.Windows.Forms.Label();
			this.pictureBoxRegExHelp = new System.Windows.Forms.PictureBox();
			this.patternTextBox = new System.Windows.Forms.TextBox();
			this.sourceGroupBox.SuspendLayout();
			this.panelHeader.SuspendLayout();
			this.patternGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxRegExHelp)).BeginInit();
			this.SuspendLayout();
			// 
			// closeButton
			// 
			this.closeButton.AccessibleDescription = null;
			this.closeButton.AccessibleName = null;
			resources.ApplyResources(this.closeButton, "closeButton");
			this.closeButton.BackgroundImage = null;
			this.closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.closeButton.FlatAppearance.BorderColor = FIBUGUI.Classes.AppColor.ButtonBorderColor;
			this.closeButton.FlatAppearance.MouseOverBackColor = FIBUGUI.Classes.AppColor.MouseOverBackColor;
			this.closeButton.Font = null;
			this.closeButton.Name = "closeButton";
			this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
			// 
			// inputDataFileLabel
			// 
			this.inputDataFileLabel.AccessibleDescription = null;
			this.inputDataFileLabel.AccessibleName = null;
			resources.ApplyResources(this.inputDataFileLabel, "inputDataFileLabel");
			this.inputDataFileLabel.Font = null;
			this.inputDataFileLabel.Name = "inputDataFileLabel";
			// 
			// inputDataFileTextBox
			// 
			this.inputDataFileTextBox.AccessibleDescription = null;
			this.inputDataFileTextBox.AccessibleName = null;
			resources.ApplyResources(this.inputDataFileTextBox, "inputDataFileTextBox");
			this.inputDataFileTextBox.BackgroundImage = null;
			this.inputDataFileTextBox.Font = null;
			this.inputDataFileTextBox.Name = "inputDataFileTextBox";
			// 
			// sourceGroupBox
			// 
			this.sourceGroupBox.AccessibleDescription = null;
			this.sourceGroupBox.AccessibleName = null;
			resources.ApplyResources(this.sourceGroupBox, "sourceGroupBox");
			this.sourceGroupBox.BackColor = System.Drawing.Color.Transparent;
			this.sourceGroupBox.BackgroundImage = null;
			this.sourceGroupBox.Controls.Add(this.richTextBoxInput);
			this.sourceGroupBox.Controls.Add(this.chooseInputDataFileButton);
			this.sourceGroupBox.Controls.Add(this.inputDataFileLabel);
			this.sourceGroupBox.Controls.Add(this.inputDataFileTextBox);
			this.sourceGroupBox.Font = null;
			this.sourceGroupBox.Name = "sourceGroupBox";
			this.sourceGroupBox.TabStop = false;
			// 
			// richTextBoxInput
			// 
			this.richTextBoxInput.AccessibleDescription = null;
			this.richTextBoxInput.AccessibleName = null;
			resources.ApplyResources(this.richTextBoxInput, "richTextBoxInput");
			this.richTextBoxInput.BackgroundImage = null;
			this.richTextBoxInput.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.richTextBoxInput.Font = null;
			this.richTextBoxInput.ForeColor = System.Drawing.SystemColors.WindowText;
			this.richTextBoxInput.Name = "richTextBoxInput";
			// 
			// chooseInputDataFileButton
			// 
			this.chooseInputDataFileButton.AccessibleDescription = null;
			this.chooseInputDataFileButton.AccessibleName = null;
			resources.ApplyResources(this.chooseInputDataFileButton, "chooseInputDataFileButton");
			this.chooseInputDataFileButton.BackColor = System.Drawing.Color.White;
			this.chooseInputDataFileButton.BackgroundImage = null;
			this.chooseInputDataFileButton.FlatAppearance.BorderColor = FIBUGUI.Classes.AppColor.ButtonBorderColor;
			this.chooseInputDataFileButton.FlatAppearance.MouseOverBackColor = FIBUGUI.Classes.AppColor.MouseOverBackColor;
			this.chooseInputDataFileButton.Image = global::FIBUGUI.Properties.Resources.find;
			this.chooseInputDataFileButton.Name = "chooseInputDataFileButton";
			this.chooseInputDataFileButton.UseVisualStyleBackColor = false;
			this.chooseInputDataFileButton.Click += new System.EventHandler(this.chooseInputDataFileButton_Click);
			// 
			// openFileDialog1
			// 
			resources.ApplyResources(this.openFileDialog1, "openFileDialog1");
			this.openFileDialog1.Multiselect = true;
			// 
			// controlButton
			// 
			this.controlButton.AccessibleDescription = null;
			this.controlButton.AccessibleName = null;
			resources.ApplyResources(this.controlButton, "controlButton");
			this.controlButton.BackgroundImage = null;
			this.controlButton.FlatAppearance.BorderColor = FIBUGUI.Classes.AppColor.ButtonBorderColor;
			this.controlButton.FlatAppearance.MouseOverBackColor = FIBUGUI.Classes.AppColor.MouseOverBackColor;
			this.controlButton.Font = null;
			this.controlButton.Image = global::FIBUGUI.Properties.Resources.media_play_green;
			this.controlButton.Name = "controlButton";
			this.controlButton.Click += new System.EventHandler(this.controlButton_Click);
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
			// patternGroupBox
			// 
			this.patternGroupBox.AccessibleDescription = null;
			this.patternGroupBox.AccessibleName = null;
			resources.ApplyResources(this.patternGroupBox, "patternGroupBox");
			this.patternGroupBox.BackColor = System.Drawing.Color.Transparent;
			this.patternGroupBox.BackgroundImage = null;
			this.patternGroupBox.Controls.Add(this.liveModeCheckBox);
			this.patternGroupBox.Controls.Add(this.labelMatches);
			this.patternGroupBox.Controls.Add(this.pictureBoxRegExHelp);
			this.patternGroupBox.Controls.Add(this.patternTextBox);
			this.patternGroupBox.Font = null;
			this.patternGroupBox.Name = "patternGroupBox";
			this.patternGroupBox.TabStop = false;
			// 
			// liveModeCheckBox
			// 
			this.liveModeCheckBox.AccessibleDescription = null;
			this.liveModeCheckBox.AccessibleName = null;
			resources.ApplyResources(this.liveModeCheckBox, "liveModeCheckBox");
			this.liveModeCheckBox.BackgroundImage = null;
			this.liveModeCheckBox.Checked = true;
			this.liveModeCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.liveModeCheckBox.Font = null;
			this.liveModeCheckBox.Name = "liveModeCheckBox";
			this.liveModeCheckBox.UseVisualStyleBackColor = true;
			this.liveModeCheckBox.CheckedChanged += new System.EventHandler(this.liveModeCheckBox_CheckedChanged);
			// 
			// labelMatches
			// 
			this.labelMatches.AccessibleDescription = null;
			this.labelMatches.AccessibleName = null;
			resources.ApplyResources(this.labelMatches, "labelMatches");
			this.labelMatches.Font = null;
			this.labelMatches.Name = "labelMatches";
			this.labelMatches.Tag = "Matches: {0}";
			// 
			// pictureBoxRegExHelp
			// 
			this.pictureBoxRegExHelp.AccessibleDescription = null;
			this.pictureBoxRegExHelp.AccessibleName = null;
			resources.ApplyResources(this.pictureBoxRegExHelp, "pictureBoxRegExHelp");
			this.pictureBoxRegExHelp.BackColor = System.Drawing.Color.White;
			this.pictureBoxRegExHelp.BackgroundImage = null;
			this.pictureBoxRegExHelp.Font = null;
			this.pictureBoxRegExHelp.Image = global::FIBUGUI.Properties.Resources.help;
			this.pictureBoxRegExHelp.ImageLocation = null;
			this.pictureBoxRegExHelp.Name = "pictureBoxRegExHelp";
			this.pictureBoxRegExHelp.TabStop = false;
			this.pictureBoxRegExHelp.Click += new System.EventHandler(this.pictureBoxRegExHelp_Click);
			// 
			// patternTextBox
			// 
			this.patternTextBox.AccessibleDescription = null;
			this.patternTextBox.AccessibleName = null;
			resources.ApplyResources(this.patternTextBox, "patternTextBox");
			this.patternTextBox.BackgroundImage = null;
			this.patternTextBox.Font = null;
			this.patternTextBox.Name = "patternTextBox";
			this.patternTextBox.TextChanged += new System.EventHandler(this.patternTextBox_TextChanged);
			// 
			// RegExAnalyzer
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.BackColor = System.Drawing.Color.White;
			this.BackgroundImage = global::FIBUGUI.Properties.Resources.BackgroundImage4;
			this.Controls.Add(this.patternGroupBox);
			this.Controls.Add(this.panelHeader);
			this.Controls.Add(this.sourceGroupBox);
			this.Controls.Add(this.closeButton);
			this.Controls.Add(this.controlButton);
			this.Font = null;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Name = "RegExAnalyzer";
			this.ShowInTaskbar = false;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.RegExAnalyzer_FormClosing);
			this.sourceGroupBox.ResumeLayout(false);
			this.sourceGroupBox.PerformLayout();
			this.panelHeader.ResumeLayout(false);
			this.panelHeader.PerformLayout();
			this.patternGroupBox.ResumeLayout(false);
			this.patternGroupBox.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxRegExHelp)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private FIBUGUI.CustomControls.AppButton controlButton;
		private FIBUGUI.CustomControls.AppButton closeButton;
		private FIBUGUI.CustomControls.AppButton chooseInputDataFileButton;
		private System.Windows.Forms.TextBox inputDataFileTextBox;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		private System.Windows.Forms.Label inputDataFileLabel;
		private System.Windows.Forms.GroupBox sourceGroupBox;
		private FIBUGUI.CustomControls.AppPanel panelHeader;
		private FIBUGUI.CustomControls.AppLabel labelHeader;
		private System.Windows.Forms.GroupBox patternGroupBox;
		private System.Windows.Forms.RichTextBox richTextBoxInput;
		private System.Windows.Forms.TextBox patternTextBox;
		private System.Windows.Forms.PictureBox pictureBoxRegExHelp;
		private System.Windows.Forms.Label labelMatches;
		private System.Windows.Forms.CheckBox liveModeCheckBox;
	}
}
