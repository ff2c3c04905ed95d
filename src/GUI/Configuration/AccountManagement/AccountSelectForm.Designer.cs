namespace FIBUGUI.GUI.Configuration.AccountManagement
{
    partial class AccountSelectForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AccountSelectForm));
            Janus.Windows.GridEX.GridEXLayout accountGridEX_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this.panelHeader = new FIBUGUI.CustomControls.AppPanel();
            this.labelHeader = new FIBUGUI.CustomControls.AppLabel();
            this.menuStrip1 = new FIBUGUI.CustomControls.AppMenu();
            this.accountAddToolStripMenuItem = new FIBUGUI.CustomControls.AppMenuItem();
            this.accountGridEX = new Janus.Windows.GridEX.GridEX();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.accountAddToolStripMenuItem1 = new FIBUGUI.CustomControls.AppMenuItem();
            this.accountEditToolStripMenuItem = new FIBUGUI.CustomControls.AppMenuItem();
            this.accountDeleteToolStripMenuItem = new FIBUGUI.CustomControls.AppMenuItem();
            this.dataSet = new System.Data.DataSet();
            this.Accounts = new System.Data.DataTable();
            this.Number = new System.Data.DataColumn();
            this.Description = new System.Data.DataColumn();
            this.Account = new System.Data.DataColumn();
            this.dataColumn1 = new System.Data.DataColumn();
            this.cancelButton = new FIBUGUI.CustomControls.AppButton();
            this.okButton = new FIBUGUI.CustomControls.AppButton();
            this.panelHeader.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.accountGridEX)).BeginInit();
            this.contextMenuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Accounts)).BeginInit();
            this.SuspendLayout();
            // 
            // panelHeader
            // 
            this.panelHeader.BackColor = Classes.AppColor.HeaderBackColor;
            this.panelHeader.Controls.Add(this.labelHeader);
            resources.ApplyResources(this.panelHeader, "panelHeader");
            this.panelHeader.Name = "panelHeader";
            // 
            // labelHeader
            // 
            resources.ApplyResources(this.labelHeader, "labelHeader");
            this.labelHeader.BackColor = System.Drawing.Color.Transparent;
            this.labelHeader.ForeColor = Classes.AppColor.LightTextColor;
            this.labelHeader.Name = "labelHeader";
            // 
            // menuStrip1
            // 
            this.menuStrip1.BackColor = Classes.AppColor.HeaderBackColor;
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.accountAddToolStripMenuItem});
            resources.ApplyResources(this.menuStrip1, "menuStrip1");
            this.menuStrip1.Name = "menuStrip1";
            // 
            // accountAddToolStripMenuItem
            // 
            this.accountAddToolStripMenuItem.ForeColor = Classes.AppColor.LightTextColor;
            this.accountAddToolStripMenuItem.Image = global::FIBUGUI.Properties.Resources.add2;
            this.accountAddToolStripMenuItem.Name = "accountAddToolStripMenuItem";
            resources.ApplyResources(this.accountAddToolStripMenuItem, "accountAddToolStripMenuItem");
            this.accountAddToolStripMenuItem.Click += new System.EventHandler(this.accountAddToolStripMenuItem_Click);
            // 
            // accountGridEX
            // 
            this.accountGridEX.AllowCardSizing = false;
            this.accountGridEX.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            resources.ApplyResources(this.accountGridEX, "accountGridEX");
            this.accountGridEX.ColumnAutoResize = true;
            this.accountGridEX.ColumnSetHeaders = Janus.Windows.GridEX.InheritableBoolean.False;
            this.accountGridEX.ContextMenuStrip = this.contextMenuStrip;
            this.accountGridEX.DataMember = "Accounts";
            this.accountGridEX.DataSource = this.dataSet;
            resources.ApplyResources(accountGridEX_DesignTimeLayout, "accountGridEX_DesignTimeLayout");
            this.accountGridEX.DesignTimeLayout = accountGridEX_DesignTimeLayout;
            this.accountGridEX.GroupByBoxVisible = false;
            this.accountGridEX.Name = "accountGridEX";
            this.accountGridEX.DoubleClick += new System.EventHandler(this.accountGridEX_DoubleClick);
            this.accountGridEX.SelectionChanged += new System.EventHandler(this.accountGridEX_SelectionChanged);
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.accountAddToolStripMenuItem1,
            this.accountEditToolStripMenuItem,
            this.accountDeleteToolStripMenuItem});
            this.contextMenuStrip.Name = "contextMenuStrip";
            resources.ApplyResources(this.contextMenuStrip, "contextMenuStrip");
            this.contextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip_Opening);
            // 
            // accountAddToolStripMenuItem1
            // 
            this.accountAddToolStripMenuItem1.Image = global::FIBUGUI.Properties.Resources.add2;
            this.accountAddToolStripMenuItem1.Name = "accountAddToolStripMenuItem1";
            resources.ApplyResources(this.accountAddToolStripMenuItem1, "accountAddToolStripMenuItem1");
            this.accountAddToolStripMenuItem1.Click += new System.EventHandler(this.accountAddToolStripMenuItem_Click);
            // 
            // accountEditToolStripMenuItem
            // 
            this.accountEditToolStripMenuItem.Name = "accountEditToolStripMenuItem";
            resources.ApplyResources(this.accountEditToolStripMenuItem, "accountEditToolStripMenuItem");
            this.accountEditToolStripMenuItem.Click += new System.EventHandler(this.accountEditToolStripMenuItem_Click);
            // 
            // accountDeleteToolStripMenuItem
            // 
            this.accountDeleteToolStripMenuItem.Image = global::FIBUGUI.Properties.Resources.delete2;
            this.accountDeleteToolStripMenuItem.Name = "accountDeleteToolStripMenuItem";
            resources.ApplyResources(this.accountDeleteToolStripMenuItem, "accountDeleteToolStripMenuItem");
            this.accountDeleteToolStripMenuItem.Click += new System.EventHandler(this.accountDeleteToolStripMenuItem_Click);
            // 
            // dataSet
            // 
            this.dataSet.DataSetName = "NewDataSet";
            this.dataSet.Tables.AddRange(new System.Data.DataTable[] {
            this.Accounts});
            // 
            // Accounts
            // 
            this.Accounts.Columns.AddRange(new System.Data.DataColumn[] {
            this.Number,
            this.Description,
            this.Account,
            this.dataColumn1});
            this.Accounts.TableName = "Accounts";
            // 
            // Number
            // 
            this.Number.Caption = "Account";
            this.Number.ColumnName = "Account";
            this.Number.DataType = typeof(object);
            this.Number.DefaultValue = "";
            // 
            // Description
            // 
            this.Description.Caption = "Number";
            this.Description.ColumnName = "Number";
            this.Description.DefaultValue = "";
            // 
            // Account
            // 
            this.Account.ColumnName = "Description";
            // 
            // dataColumn1
            // 
            this.dataColumn1.ColumnName = "Currency";
            // 
            // cancelButton
            // 
            resources.ApplyResources(this.cancelButton, "cancelButton");
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.FlatAppearance.BorderColor = Classes.AppColor.ButtonBorderColor;
            this.cancelButton.FlatAppearance.MouseOverBackColor = Classes.AppColor.MouseOverBackColor;
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // okButton
            // 
            resources.ApplyResources(this.okButton, "okButton");
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.FlatAppearance.BorderColor = Classes.AppColor.ButtonBorderColor;
            this.okButton.FlatAppearance.MouseOverBackColor = Classes.AppColor.MouseOverBackColor;
            this.okButton.Image = global::FIBUGUI.Properties.Resources.check2;
            this.okButton.Name = "okButton";
            this.okButton.UseVisualStyleBackColor = true;
            // 
            // AccountSelectForm
            // 
            this.AcceptButton = this.okButton;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.cancelButton;
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.accountGridEX);
            this.Controls.Add(this.panelHeader);
            this.Controls.Add(this.menuStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AccountSelectForm";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.AccountSelectForm_Load);
            this.panelHeader.ResumeLayout(false);
            this.panelHeader.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.accountGridEX)).EndInit();
            this.contextMenuStrip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Accounts)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private CustomControls.AppPanel panelHeader;
        private CustomControls.AppLabel labelHeader;
        private CustomControls.AppMenu menuStrip1;
        private CustomControls.AppMenuItem accountAddToolStripMenuItem;
        private Janus.Windows.GridEX.GridEX accountGridEX;
        private CustomControls.AppButton cancelButton;
        private CustomControls.AppButton okButton;
        private System.Data.DataSet dataSet;
        private System.Data.DataTable Accounts;
        private System.Data.DataColumn Number;
        private System.Data.DataColumn Description;
        private System.Data.DataColumn Account;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private CustomControls.AppMenuItem accountAddToolStripMenuItem1;
        private CustomControls.AppMenuItem accountEditToolStripMenuItem;
        private CustomControls.AppMenuItem accountDeleteToolStripMenuItem;
        private System.Data.DataColumn dataColumn1;
    }
}
