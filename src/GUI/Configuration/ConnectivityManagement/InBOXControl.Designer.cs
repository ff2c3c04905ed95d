namespace FIBUGUI.GUI.Configuration.ConnectivityManagement
{
    partial class InBOXControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InBOXControl));
            this.inBOXGroupBox = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.userNameTextBox = new System.Windows.Forms.TextBox();
            this.label31 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.initPwd2TextBox = new System.Windows.Forms.TextBox();
            this.label30 = new System.Windows.Forms.Label();
            this.initPwdTextBox = new System.Windows.Forms.TextBox();
            this.panelHeader = new FIBUGUI.CustomControls.AppPanel();
            this.labelHeader = new FIBUGUI.CustomControls.AppLabel();
            this.changeLoginButton = new FIBUGUI.CustomControls.AppButton();
            this.inBOXGroupBox.SuspendLayout();
            this.panelHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // inBOXGroupBox
            // 
            resources.ApplyResources(this.inBOXGroupBox, "inBOXGroupBox");
            this.inBOXGroupBox.Controls.Add(this.label1);
            this.inBOXGroupBox.Controls.Add(this.label2);
            this.inBOXGroupBox.Controls.Add(this.userNameTextBox);
            this.inBOXGroupBox.Controls.Add(this.label31);
            this.inBOXGroupBox.Controls.Add(this.label29);
            this.inBOXGroupBox.Controls.Add(this.initPwd2TextBox);
            this.inBOXGroupBox.Controls.Add(this.label30);
            this.inBOXGroupBox.Controls.Add(this.initPwdTextBox);
            this.inBOXGroupBox.Name = "inBOXGroupBox";
            this.inBOXGroupBox.TabStop = false;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Name = "label2";
            // 
            // userNameTextBox
            // 
            resources.ApplyResources(this.userNameTextBox, "userNameTextBox");
            this.userNameTextBox.BackColor = System.Drawing.SystemColors.Window;
            this.userNameTextBox.Name = "userNameTextBox";
            this.userNameTextBox.TextChanged += new System.EventHandler(this.Validate);
            // 
            // label31
            // 
            resources.ApplyResources(this.label31, "label31");
            this.label31.BackColor = System.Drawing.Color.Transparent;
            this.label31.Name = "label31";
            // 
            // label29
            // 
            resources.ApplyResources(this.label29, "label29");
            this.label29.BackColor = System.Drawing.Color.Transparent;
            this.label29.Name = "label29";
            // 
            // initPwd2TextBox
            // 
            resources.ApplyResources(this.initPwd2TextBox, "initPwd2TextBox");
            this.initPwd2TextBox.BackColor = System.Drawing.SystemColors.Window;
            this.initPwd2TextBox.Name = "initPwd2TextBox";
            this.initPwd2TextBox.UseSystemPasswordChar = true;
            this.initPwd2TextBox.TextChanged += new System.EventHandler(this.Validate);
            this.initPwd2TextBox.Leave += new System.EventHandler(this.ValidatePassword);
            // 
            // label30
            // 
            resources.ApplyResources(this.label30, "label30");
            this.label30.BackColor = System.Drawing.Color.Transparent;
            this.label30.Name = "label30";
            // 
            // initPwdTextBox
            // 
            resources.ApplyResources(this.initPwdTextBox, "initPwdTextBox");
            this.initPwdTextBox.BackColor = System.Drawing.SystemColors.Window;
            this.initPwdTextBox.Name = "initPwdTextBox";
            this.initPwdTextBox.UseSystemPasswordChar = true;
            this.initPwdTextBox.TextChanged += new System.EventHandler(this.Validate);
            // 
            // panelHeader
            // 
            this.panelHeader.BackColor = System.Drawing.Color.FromArgb(244, 155, 0);
            this.panelHeader.Controls.Add(this.labelHeader);
            resources.ApplyResources(this.panelHeader, "panelHeader");
            this.panelHeader.Name = "panelHeader";
            // 
            // labelHeader
            // 
            resources.ApplyResources(this.labelHeader, "labelHeader");
            this.labelHeader.Name = "labelHeader";
            // 
            // changeLoginButton
            // 
            resources.ApplyResources(this.changeLoginButton, "changeLoginButton");
            this.changeLoginButton.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(244, 155, 0);
            this.changeLoginButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(253, 235, 205);
            this.changeLoginButton.Name = "changeLoginButton";
            this.changeLoginButton.UseVisualStyleBackColor = true;
            this.changeLoginButton.Click += new System.EventHandler(this.changeLoginButton_Click);
            // 
            // this
            // 
            resources.ApplyResources(this, "$this");
			this.AutoScaleMode = ((System.Windows.Forms.AutoScaleMode)(System.Windows.Forms.AutoScaleMode.Font));
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.changeLoginButton);
            this.Controls.Add(this.inBOXGroupBox);
            this.Controls.Add(this.panelHeader);
            this.Name = "InBOXControl";
            this.inBOXGroupBox.ResumeLayout(false);
            this.inBOXGroupBox.PerformLayout();
            this.panelHeader.ResumeLayout(false);
            this.panelHeader.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox inBOXGroupBox;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.TextBox initPwd2TextBox;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.TextBox initPwdTextBox;
        private CustomControls.AppPanel panelHeader;
        private CustomControls.AppLabel labelHeader;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox userNameTextBox;
        private CustomControls.AppButton changeLoginButton;

    }
}
