namespace FIBUGUI.GUI.Configuration.BusinessYearManagement
{
	partial class BusinessYearSelectForm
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BusinessYearSelectForm));
			Janus.Windows.GridEX.GridEXLayout businessYearGridEX_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			this.panelHeader = new FIBUGUI.CustomControls.AppPanel();
			this.labelHeader = new FIBUGUI.CustomControls.AppLabel();
			this.menuStrip = new FIBUGUI.CustomControls.AppMenu();
			this.businessYearAddToolStripMenuItem = new FIBUGUI.CustomControls.AppMenuItem();
			this.businessYearGridEX = new Janus.Windows.GridEX.GridEX();
			this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.businessYearAddToolStripMenuItem1 = new FIBUGUI.CustomControls.AppMenuItem();
			this.businessYearEditToolStripMenuItem = new FIBUGUI.CustomControls.AppMenuItem();
			this.businessYearDeleteToolStripMenuItem = new FIBUGUI.CustomControls.AppMenuItem();
			this.dataSet = new System.Data.DataSet();
			this.businessYearTable = new System.Data.DataTable();
			this.identifier = new System.Data.DataColumn();
			this.startDate = new System.Data.DataColumn();
			this.endDate = new System.Data.DataColumn();
			this.businessYear = new System.Data.DataColumn();
			this.okButton = new FIBUGUI.CustomControls.AppButton();
			this.panelHeader.SuspendLayout();
			this.menuStrip.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.businessYearGridEX)).BeginInit();
			this.contextMenuStrip.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataSet)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.businessYearTable)).BeginInit();
			this.SuspendLayout();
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
			this.businessYearAddToolStripMenuItem});
			resources.ApplyResources(this.menuStrip, "menuStrip");
			this.menuStrip.Name = "menuStrip";
			// 
			// businessYearAddToolStripMenuItem
			// 
			this.businessYearAddToolStripMenuItem.ForeColor = FIBUGUI.Classes.AppColor.LightTextColor;
			this.businessYearAddToolStripMenuItem.Image = FIBUGUI.Properties.Resources.add2;
			this.businessYearAddToolStripMenuItem.Name = "businessYearAddToolStripMenuItem";
			resources.ApplyResources(this.businessYearAddToolStripMenuItem, "businessYearAddToolStripMenuItem");
			this.businessYearAddToolStripMenuItem.Click += new System.EventHandler(this.businessYearAddToolStripMenuItem_Click);
			// 
			// businessYearGridEX
			// 
			this.businessYearGridEX.AllowColumnDrag = false;
			this.businessYearGridEX.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
			resources.ApplyResources(this.businessYearGridEX, "businessYearGridEX");
			this.businessYearGridEX.ColumnAutoResize = true;
			this.businessYearGridEX.ContextMenuStrip = this.contextMenuStrip;
			this.businessYearGridEX.DataMember = "BusinessYearTable";
			this.businessYearGridEX.DataSource = this.dataSet;
			resources.ApplyResources(businessYearGridEX_DesignTimeLayout, "businessYearGridEX_DesignTimeLayout");
			this.businessYearGridEX.DesignTimeLayout = businessYearGridEX_DesignTimeLayout;
			this.businessYearGridEX.GroupByBoxVisible = false;
			this.businessYearGridEX.Name = "businessYearGridEX";
			this.businessYearGridEX.DoubleClick += new System.EventHandler(this.businessYearGridEX_DoubleClick);
			this.businessYearGridEX.SelectionChanged += new System.EventHandler(this.businessYearGridEX_SelectionChanged);
			// 
			// contextMenuStrip
			// 
			this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.businessYearAddToolStripMenuItem1,
			this.businessYearEditToolStripMenuItem,
			this.businessYearDeleteToolStripMenuItem});
			this.contextMenuStrip.Name = "contextMenuStrip";
			resources.ApplyResources(this.contextMenuStrip, "contextMenuStrip");
			// 
			// businessYearAddToolStripMenuItem1
			// 
			this.businessYearAddToolStripMenuItem1.Image = FIBUGUI.Properties.Resources.add2;
			this.businessYearAddToolStripMenuItem1.Name = "businessYearAddToolStripMenuItem1";
			resources.ApplyResources(this.businessYearAddToolStripMenuItem1, "businessYearAddToolStripMenuItem1");
			this.businessYearAddToolStripMenuItem1.Click += new System.EventHandler(this.businessYearAddToolStripMenuItem_Click);
			// 
			// businessYearEditToolStripMenuItem
			// 
			this.businessYearEditToolStripMenuItem.Name = "businessYearEditToolStripMenuItem";
			resources.ApplyResources(this.businessYearEditToolStripMenuItem, "businessYearEditToolStripMenuItem");
			this.businessYearEditToolStripMenuItem.Click += new System.EventHandler(this.businessYearGridEX_DoubleClick);
			// 
			// businessYearDeleteToolStripMenuItem
			// 
			this.businessYearDeleteToolStripMenuItem.Image = FIBUGUI.Properties.Resources.delete2;
			this.businessYearDeleteToolStripMenuItem.Name = "businessYearDeleteToolStripMenuItem";
			resources.ApplyResources(this.businessYearDeleteToolStripMenuItem, "businessYearDeleteToolStripMenuItem");
			this.businessYearDeleteToolStripMenuItem.Click += new System.EventHandler(this.businessYearDeleteToolStripMenuItem_Click);
			// 
			// dataSet
			// 
			this.dataSet.DataSetName = "NewDataSet";
			this.dataSet.Tables.AddRange(new System.Data.DataTable[] {
			this.businessYearTable});
			// 
			// businessYearTable
			// 
			this.businessYearTable.Columns.AddRange(new System.Data.DataColumn[] {
			this.identifier,
			this.startDate,
			this.endDate,
			this.businessYear});
			this.businessYearTable.TableName = "BusinessYearTable";
			// 
			// identifier
			// 
			this.identifier.ColumnName = "Identifier";
			// 
			// startDate
			// 
			this.startDate.ColumnName = "StartDate";
			this.startDate.DataType = typeof(System.DateTime);
			// 
			// endDate
			// 
			this.endDate.ColumnName = "EndDate";
			this.endDate.DataType = typeof(System.DateTime);
			// 
			// businessYear
			// 
			this.businessYear.ColumnName = "BusinessYear";
			this.businessYear.DataType = typeof(object);
			// 
			// okButton
			// 
			resources.ApplyResources(this.okButton, "okButton");
			this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.okButton.FlatAppearance.BorderColor = FIBUGUI.Classes.AppColor.ButtonBorderColor;
			this.okButton.Image = FIBUGUI.Properties.Resources.check2;
			this.okButton.Name = "okButton";
			// 
			// BusinessYearSelectForm
			// 
			this.AcceptButton = this.okButton;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.businessYearGridEX);
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.panelHeader);
			this.Controls.Add(this.menuStrip);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "BusinessYearSelectForm";
			this.ShowInTaskbar = false;
			this.panelHeader.ResumeLayout(false);
			this.panelHeader.PerformLayout();
			this.menuStrip.ResumeLayout(false);
			this.menuStrip.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.businessYearGridEX)).EndInit();
			this.contextMenuStrip.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataSet)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.businessYearTable)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private FIBUGUI.CustomControls.AppPanel panelHeader;
		private FIBUGUI.CustomControls.AppLabel labelHeader;
		private FIBUGUI.CustomControls.AppMenu menuStrip;
		private FIBUGUI.CustomControls.AppMenuItem businessYearAddToolStripMenuItem;
		private FIBUGUI.CustomControls.AppButton okButton;
		private Janus.Windows.GridEX.GridEX businessYearGridEX;
		private System.Data.DataSet dataSet;
		private System.Data.DataTable businessYearTable;
		private System.Data.DataColumn identifier;
		private System.Data.DataColumn startDate;
		private System.Data.DataColumn endDate;
		private System.Data.DataColumn businessYear;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
		private FIBUGUI.CustomControls.AppMenuItem businessYearAddToolStripMenuItem1;
		private FIBUGUI.CustomControls.AppMenuItem businessYearEditToolStripMenuItem;
		private FIBUGUI.CustomControls.AppMenuItem businessYearDeleteToolStripMenuItem;
	}
}
