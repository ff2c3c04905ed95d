namespace FIBUGUI.GUI.Configuration.VATCodeManagement
{
    partial class VATCodeSelectForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VATCodeSelectForm));
            Janus.Windows.GridEX.GridEXLayout vatCodeGridEX_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this.cancelButton = new FIBUGUI.CustomControls.AppButton();
            this.panelHeader = new FIBUGUI.CustomControls.AppPanel();
            this.labelHeader = new FIBUGUI.CustomControls.AppLabel();
            this.menuStrip = new FIBUGUI.CustomControls.AppMenu();
            this.vatCodeAddToolStripMenuItem = new FIBUGUI.CustomControls.AppMenuItem();
            this.vatCodeGridEX = new Janus.Windows.GridEX.GridEX();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.vatCodeAddToolStripMenuItem1 = new FIBUGUI.CustomControls.AppMenuItem();
            this.vatCodeEditToolStripMenuItem = new FIBUGUI.CustomControls.AppMenuItem();
            this.vatCodeDeleteToolStripMenuItem = new FIBUGUI.CustomControls.AppMenuItem();
            this.dataSet = new System.Data.DataSet();
            this.vatCodeDataTable = new System.Data.DataTable();
            this.code = new System.Data.DataColumn();
            this.description = new System.Data.DataColumn();
            this.rate = new System.Data.DataColumn();
            this.coefficient = new System.Data.DataColumn();
            this.dataColumn1 = new System.Data.DataColumn();
            this.dataColumn2 = new System.Data.DataColumn();
            this.buttonNoVAT = new FIBUGUI.CustomControls.AppButton();
            this.okButton = new FIBUGUI.CustomControls.AppButton();
            this.vatCode = new System.Data.DataColumn();
            this.panelHeader.SuspendLayout();
            this.menuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.vatCodeGridEX)).BeginInit();
            this.contextMenuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vatCodeDataTable)).BeginInit();
            this.SuspendLayout();
            // 
            // cancelButton
            // 
            resources.ApplyResources(this.cancelButton, "cancelButton");
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.FlatAppearance.BorderColor = FIBUGUI.Classes.AppColor.ButtonBorderColor;
            this.cancelButton.FlatAppearance.MouseOverBackColor = FIBUGUI.Classes.AppColor.MouseOverBackColor;
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.UseVisualStyleBackColor = true;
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
            // menuStrip
            // 
            this.menuStrip.BackColor = FIBUGUI.Classes.AppColor.HeaderBackColor;
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.vatCodeAddToolStripMenuItem});
            resources.ApplyResources(this.menuStrip, "menuStrip");
            this.menuStrip.Name = "menuStrip";
            // 
            // vatCodeAddToolStripMenuItem
            // 
            this.vatCodeAddToolStripMenuItem.ForeColor = FIBUGUI.Classes.AppColor.LightTextColor;
            this.vatCodeAddToolStripMenuItem.Image = global::FIBUGUI.Properties.Resources.add2;
            this.vatCodeAddToolStripMenuItem.Name = "vatCodeAddToolStripMenuItem";
            resources.ApplyResources(this.vatCodeAddToolStripMenuItem, "vatCodeAddToolStripMenuItem");
            this.vatCodeAddToolStripMenuItem.Click += new System.EventHandler(this.vatCodeAddToolStripMenuItem_Click);
            // 
            // vatCodeGridEX
            // 
            this.vatCodeGridEX.AllowCardSizing = false;
            this.vatCodeGridEX.AllowColumnDrag = false;
            this.vatCodeGridEX.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            resources.ApplyResources(this.vatCodeGridEX, "vatCodeGridEX");
            this.vatCodeGridEX.ColumnAutoResize = true;
            this.vatCodeGridEX.ContextMenuStrip = this.contextMenuStrip;
            this.vatCodeGridEX.DataMember = "VATCodeDataTable";
            this.vatCodeGridEX.DataSource = this.dataSet;
            resources.ApplyResources(vatCodeGridEX_DesignTimeLayout, "vatCodeGridEX_DesignTimeLayout");
            this.vatCodeGridEX.DesignTimeLayout = vatCodeGridEX_DesignTimeLayout;
            this.vatCodeGridEX.GroupByBoxVisible = false;
            this.vatCodeGridEX.Name = "vatCodeGridEX";
            this.vatCodeGridEX.DoubleClick += new System.EventHandler(this.vatCodeGridEX_DoubleClick);
            this.vatCodeGridEX.SelectionChanged += new System.EventHandler(this.vatCodeGridEX_SelectionChanged);
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.vatCodeAddToolStripMenuItem1,
            this.vatCodeEditToolStripMenuItem,
            this.vatCodeDeleteToolStripMenuItem});
            this.contextMenuStrip.Name = "contextMenuStrip";
            resources.ApplyResources(this.contextMenuStrip, "contextMenuStrip");
            this.contextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip_Opening);
            // 
            // vatCodeAddToolStripMenuItem1
            // 
            this.vatCodeAddToolStripMenuItem1.Image = global::FIBUGUI.Properties.Resources.add2;
            this.vatCodeAddToolStripMenuItem1.Name = "vatCodeAddToolStripMenuItem1";
            resources.ApplyResources(this.vatCodeAddToolStripMenuItem1, "vatCodeAddToolStripMenuItem1");
            this.vatCodeAddToolStripMenuItem1.Click += new System.EventHandler(this.vatCodeAddToolStripMenuItem_Click);
            // 
            // vatCodeEditToolStripMenuItem
            // 
            this.vatCodeEditToolStripMenuItem.Name = "vatCodeEditToolStripMenuItem";
            resources.ApplyResources(this.vatCodeEditToolStripMenuItem, "vatCodeEditToolStripMenuItem");
            this.vatCodeEditToolStripMenuItem.Click += new System.EventHandler(this.vatCodeEditToolStripMenuItem_Click);
            // 
            // vatCodeDeleteToolStripMenuItem
            // 
            this.vatCodeDeleteToolStripMenuItem.Image = global::FIBUGUI.Properties.Resources.delete2;
            this.vatCodeDeleteToolStripMenuItem.Name = "vatCodeDeleteToolStripMenuItem";
            resources.ApplyResources(this.vatCodeDeleteToolStripMenuItem, "vatCodeDeleteToolStripMenuItem");
            this.vatCodeDeleteToolStripMenuItem.Click += new System.EventHandler(this.vatCodeDeleteToolStripMenuItem_Click);
            // 
            // dataSet
            // 
            this.dataSet.DataSetName = "NewDataSet";
            this.dataSet.Tables.AddRange(new System.Data.DataTable[] {
            this.vatCodeDataTable});
            // 
            // vatCodeDataTable
            // 
            this.vatCodeDataTable.Columns.AddRange(new System.Data.DataColumn[] {
            this.code,
            this.description,
            this.rate,
            this.coefficient,
            this.dataColumn1,
            this.dataColumn2});
            this.vatCodeDataTable.TableName = "VATCodeDataTable";
            // 
            // code
            // 
            this.code.ColumnName = "code";
            // 
            // description
            // 
            this.description.ColumnName = "description";
            this.description.DefaultValue = "";
            // 
            // rate
            // 
            this.rate.ColumnName = "rate";
            this.rate.DataType = typeof(decimal);
            // 
            // coefficient
            // 
            this.coefficient.ColumnName = "coefficient";
            this.coefficient.DataType = typeof(decimal);
            // 
            // dataColumn1
            // 
            this.dataColumn1.ColumnName = "accountNbr";
            // 
            // dataColumn2
            // 
            this.dataColumn2.ColumnName = "vatCodeObject";
            this.dataColumn2.DataType = typeof(object);
            // 
            // buttonNoVAT
            // 
            this.buttonNoVAT.DialogResult = System.Windows.Forms.DialogResult.Abort;
            this.buttonNoVAT.FlatAppearance.BorderColor = FIBUGUI.Classes.AppColor.ButtonBorderColor;
            this.buttonNoVAT.FlatAppearance.MouseOverBackColor = FIBUGUI.Classes.AppColor.MouseOverBackColor;
            resources.ApplyResources(this.buttonNoVAT, "buttonNoVAT");
            this.buttonNoVAT.Image = global::FIBUGUI.Properties.Resources.delete2;
            this.buttonNoVAT.Name = "buttonNoVAT";
            this.buttonNoVAT.UseVisualStyleBackColor = true;
            // 
            // okButton
            // 
            resources.ApplyResources(this.okButton, "okButton");
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.FlatAppearance.BorderColor = FIBUGUI.Classes.AppColor.ButtonBorderColor;
            this.okButton.FlatAppearance.MouseOverBackColor = FIBUGUI.Classes.AppColor.MouseOverBackColor;
            this.okButton.Image = global::FIBUGUI.Properties.Resources.check2;
            this.okButton.Name = "okButton";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // vatCode
            // 
            this.vatCode.ColumnName = "VATCode";
            this.vatCode.DataType = typeof(object);
            // 
            // VATCodeSelectForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.buttonNoVAT);
            this.Controls.Add(this.vatCodeGridEX);
            this.Controls.Add(this.panelHeader);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.menuStrip);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "VATCodeSelectForm";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.VATCodeSelectForm_Load);
            this.panelHeader.ResumeLayout(false);
            this.panelHeader.PerformLayout();
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.vatCodeGridEX)).EndInit();
            this.contextMenuStrip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vatCodeDataTable)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private FIBUGUI.CustomControls.AppButton cancelButton;
        private FIBUGUI.CustomControls.AppButton okButton;
        private FIBUGUI.CustomControls.AppPanel panelHeader;
        private FIBUGUI.CustomControls.AppLabel labelHeader;
        private FIBUGUI.CustomControls.AppMenu menuStrip;
        private FIBUGUI.CustomControls.AppMenuItem vatCodeAddToolStripMenuItem;
        private System.Data.DataColumn vatCode;
        private Janus.Windows.GridEX.GridEX vatCodeGridEX;
        private System.Data.DataSet dataSet;
        private System.Data.DataTable vatCodeDataTable;
        private System.Data.DataColumn code;
        private System.Data.DataColumn description;
        private System.Data.DataColumn rate;
        private System.Data.DataColumn coefficient;
        private FIBUGUI.CustomControls.AppButton buttonNoVAT;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private FIBUGUI.CustomControls.AppMenuItem vatCodeAddToolStripMenuItem1;
        private FIBUGUI.CustomControls.AppMenuItem vatCodeEditToolStripMenuItem;
        private FIBUGUI.CustomControls.AppMenuItem vatCodeDeleteToolStripMenuItem;
        private System.Data.DataColumn dataColumn1;
        private System.Data.DataColumn dataColumn2;
    }
}
