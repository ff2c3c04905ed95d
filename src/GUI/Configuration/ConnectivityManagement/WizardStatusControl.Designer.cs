namespace FIBUGUI.GUI.Configuration.ConnectivityManagement
{
    partial class WizardStatusControl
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WizardStatusControl));
            this.panelHeader = new FIBUGUI.CustomControls.AppPanel();
            this.labelDescription = new FIBUGUI.CustomControls.AppLabel();
            this.labelHeader = new FIBUGUI.CustomControls.AppLabel();
            this.statusGroupBox = new System.Windows.Forms.GroupBox();
            this.stopButton = new FIBUGUI.CustomControls.AppButton();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.messageControl = new FIBUGUI.MessageControl.MessageControl();
            this.panelHeader.SuspendLayout();
            this.statusGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelHeader
            // 
            this.panelHeader.BackColor = System.Drawing.Color.FromArgb(244, 155, 0);
            this.panelHeader.Controls.Add(this.labelDescription);
            this.panelHeader.Controls.Add(this.labelHeader);
            resources.ApplyResources(this.panelHeader, "panelHeader");
            this.panelHeader.Name = "panelHeader";
            // 
            // labelDescription
            // 
            resources.ApplyResources(this.labelDescription, "labelDescription");
            this.labelDescription.Name = "labelDescription";
            // 
            // labelHeader
            // 
            resources.ApplyResources(this.labelHeader, "labelHeader");
            this.labelHeader.Name = "labelHeader";
            // 
            // statusGroupBox
            // 
            this.statusGroupBox.Controls.Add(this.stopButton);
            this.statusGroupBox.Controls.Add(this.progressBar);
            this.statusGroupBox.Controls.Add(this.messageControl);
            resources.ApplyResources(this.statusGroupBox, "statusGroupBox");
            this.statusGroupBox.Name = "statusGroupBox";
            this.statusGroupBox.TabStop = false;
            // 
            // stopButton
            // 
            resources.ApplyResources(this.stopButton, "stopButton");
            this.stopButton.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(244, 155, 0);
            this.stopButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(253, 235, 205);
            this.stopButton.Name = "stopButton";
            this.stopButton.UseVisualStyleBackColor = true;
            this.stopButton.Click += new System.EventHandler(this.stopButton_Click);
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
            // this
            // 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = ((System.Windows.Forms.AutoScaleMode)(System.Windows.Forms.AutoScaleMode.Font));
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.statusGroupBox);
            this.Controls.Add(this.panelHeader);
            this.Name = "WizardStatusControl";
            this.panelHeader.ResumeLayout(false);
            this.panelHeader.PerformLayout();
            this.statusGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

		private CustomControls.AppPanel panelHeader;
        private CustomControls.AppLabel labelDescription;
        private CustomControls.AppLabel labelHeader;
        private System.Windows.Forms.GroupBox statusGroupBox;
        private CustomControls.AppButton stopButton;
        private System.Windows.Forms.ProgressBar progressBar;
        private FIBUGUI.MessageControl.MessageControl messageControl;
    }
}
