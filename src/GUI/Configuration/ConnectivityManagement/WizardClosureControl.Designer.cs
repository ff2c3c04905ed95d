namespace FIBUGUI.GUI.Configuration.ConnectivityManagement
{
    partial class WizardClosureControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WizardClosureControl));
            this.panelHeaderPage7 = new FIBUGUI.CustomControls.AppPanel();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.htmlOverview = new FIBUGUI.GUI.Configuration.HTMLBoxControl();
            this.panelHeaderPage7.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelHeaderPage7
            // 
            this.panelHeaderPage7.BackColor = FIBUGUI.Classes.AppColor.HeaderBackColor;
            this.panelHeaderPage7.Controls.Add(this.label2);
            this.panelHeaderPage7.Controls.Add(this.label1);
            resources.ApplyResources(this.panelHeaderPage7, "panelHeaderPage7");
            this.panelHeaderPage7.ForeColor = FIBUGUI.Classes.AppColor.LightTextColor;
            this.panelHeaderPage7.Name = "panelHeaderPage7";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // htmlOverview
            // 
            resources.ApplyResources(this.htmlOverview, "htmlOverview");
            this.htmlOverview.Name = "htmlOverview";
            // 
            // this
            // 
            resources.ApplyResources(this, "$this");
			this.AutoScaleMode = ((System.Windows.Forms.AutoScaleMode)(System.Windows.Forms.AutoScaleMode.Font));
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.htmlOverview);
            this.Controls.Add(this.panelHeaderPage7);
            this.Name = "WizardClosureControl";
            this.panelHeaderPage7.ResumeLayout(false);
            this.panelHeaderPage7.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private CustomControls.AppPanel panelHeaderPage7;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private HTMLBoxControl htmlOverview;
    }
}
