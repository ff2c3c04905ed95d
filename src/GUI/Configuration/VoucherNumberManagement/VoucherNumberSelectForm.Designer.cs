namespace FIBUGUI.GUI.Configuration.VoucherNumberManagement
{
	partial class VoucherNumberSelectForm
	{
		/// <summary>
		/// Designer variable used to keep track of non-visual components.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private FIBUGUI.CustomControls.AppButton okButton;
		private FIBUGUI.CustomControls.AppButton cancelButton;
		private FIBUGUI.CustomControls.AppPanel panelHeader;
		private FIBUGUI.CustomControls.AppLabel labelHeader;
		private FIBUGUI.CustomControls.AppMenu menuStrip;
		private FIBUGUI.CustomControls.AppMenuItem voucherNumberAddToolStripMenuItem;
		private Janus.Windows.GridEX.GridEX voucherNumberGridEX;
		private System.Data.DataSet dataSet;
		private System.Data.DataTable voucherNumberTable;
		private System.Data.DataColumn description;
		private System.Data.DataColumn startValue;
		private System.Data.DataColumn currentValue;
		private System.Data.DataColumn voucherNumber;
		private FIBUGUI.CustomControls.AppButton buttonNoVoucherNumber;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
		private FIBUGUI.CustomControls.AppMenuItem voucherNumberAddToolStripMenuItem1;
		private FIBUGUI.CustomControls.AppMenuItem voucherNumberEditToolStripMenuItem;
		private FIBUGUI.CustomControls.AppMenuItem voucherNumberDeleteToolStripMenuItem;
		private System.Data.DataColumn guid;
		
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
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VoucherNumberSelectForm));
			Janus.Windows.GridEX.GridEXLayout voucherNumberGridEX_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			this.cancelButton = new FIBUGUI.CustomControls.AppButton();
			this.panelHeader = new FIBUGUI.CustomControls.AppPanel();
			this.labelHeader = new FIBUGUI.CustomControls.AppLabel();
			this.menuStrip = new FIBUGUI.CustomControls.AppMenu();
			this.voucherNumberAddToolStripMenuItem = new FIBUGUI.CustomControls.AppMenuItem();
			this.voucherNumberGridEX = new Janus.Windows.GridEX.GridEX();
			this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.voucherNumberAddToolStripMenuItem1 = new FIBUGUI.CustomControls.AppMenuItem();
			this.voucherNumberEditToolStripMenuItem = new FIBUGUI.CustomControls.AppMenuItem();
			this.voucherNumberDeleteToolStripMenuItem = new FIBUGUI.CustomControls.AppMenuItem();
			this.dataSet = new System.Data.DataSet();
			this.voucherNumberTable = new System.Data.DataTable();
			this.description = new System.Data.DataColumn();
			this.startValue = new System.Data.DataColumn();
			this.currentValue = new System.Data.DataColumn();
			this.voucherNumber = new System.Data.DataColumn();
			this.guid = new System.Data.DataColumn();
			this.okButton = new FIBUGUI.CustomControls.AppButton();
			this.buttonNoVoucherNumber = new FIBUGUI.CustomControls.AppButton();
			this.panelHeader.SuspendLayout();
			this.menuStrip.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.voucherNumberGridEX)).BeginInit();
			this.contextMenuStrip.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataSet)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.voucherNumberTable)).BeginInit();
			this.SuspendLayout();
			// 
			// cancelButton
			// 
			resources.ApplyResources(this.cancelButton, "cancelButton");
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(155)))), ((int)(((byte)(0)))));
			this.cancelButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(235)))), ((int)(((byte)(205)))));
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.UseVisualStyleBackColor = true;
			// 
			// panelHeader
			// 
			this.panelHeader.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(155)))), ((int)(((byte)(0)))));
			this.panelHeader.Controls.Add(this.labelHeader);
			resources.ApplyResources(this.panelHeader, "panelHeader");
			this.panelHeader.ForeColor = System.Drawing.Color.White;
			this.panelHeader.Name = "panelHeader";
			// 
			// labelHeader
			// 
			resources.ApplyResources(this.labelHeader, "labelHeader");
			this.labelHeader.BackColor = System.Drawing.Color.Transparent;
			this.labelHeader.ForeColor = System.Drawing.Color.White;
			this.labelHeader.Name = "labelHeader";
			// 
			// menuStrip
			// 
			this.menuStrip.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(155)))), ((int)(((byte)(0)))));
			this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.voucherNumberAddToolStripMenuItem});
			resources.ApplyResources(this.menuStrip, "menuStrip");
			this.menuStrip.Name = "menuStrip";
			// 
			// voucherNumberAddToolStripMenuItem
			// 
			this.voucherNumberAddToolStripMenuItem.ForeColor = System.Drawing.Color.White;
			this.voucherNumberAddToolStripMenuItem.Image = global::FIBUGUI.Properties.Resources.add2;
			this.voucherNumberAddToolStripMenuItem.Name = "voucherNumberAddToolStripMenuItem";
			resources.ApplyResources(this.voucherNumberAddToolStripMenuItem, "voucherNumberAddToolStripMenuItem");
			this.voucherNumberAddToolStripMenuItem.Click += new System.EventHandler(this.voucherNumberAddToolStripMenuItem_Click);
			// 
			// voucherNumberGridEX
			// 
			this.voucherNumberGridEX.AllowCardSizing = false;
			this.voucherNumberGridEX.AllowColumnDrag = false;
			this.voucherNumberGridEX.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
			this.voucherNumberGridEX.ColumnAutoResize = true;
			this.voucherNumberGridEX.ContextMenuStrip = this.contextMenuStrip;
			this.voucherNumberGridEX.DataMember = "VoucherNumberTable";
			this.voucherNumberGridEX.DataSource = this.dataSet;
			resources.ApplyResources(voucherNumberGridEX_DesignTimeLayout, "voucherNumberGridEX_DesignTimeLayout");
			this.voucherNumberGridEX.DesignTimeLayout = voucherNumberGridEX_DesignTimeLayout;
			resources.ApplyResources(this.voucherNumberGridEX, "voucherNumberGridEX");
			this.voucherNumberGridEX.GroupByBoxVisible = false;
			this.voucherNumberGridEX.Name = "voucherNumberGridEX";
			this.voucherNumberGridEX.SelectionChanged += new System.EventHandler(this.voucherNumberGridEX_SelectionChanged);
			this.voucherNumberGridEX.DoubleClick += new System.EventHandler(this.voucherNumberGridEX_DoubleClick);
			// 
			// contextMenuStrip
			// 
			this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.voucherNumberAddToolStripMenuItem1,
			this.voucherNumberEditToolStripMenuItem,
			this.voucherNumberDeleteToolStripMenuItem});
			this.contextMenuStrip.Name = "contextMenuStrip";
			resources.ApplyResources(this.contextMenuStrip, "contextMenuStrip");
			this.contextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip_Opening);
			// 
			// voucherNumberAddToolStripMenuItem1
			// 
			this.voucherNumberAddToolStripMenuItem1.Image = global::FIBUGUI.Properties.Resources.add2;
			this.voucherNumberAddToolStripMenuItem1.Name = "voucherNumberAddToolStripMenuItem1";
			resources.ApplyResources(this.voucherNumberAddToolStripMenuItem1, "voucherNumberAddToolStripMenuItem1");
			this.voucherNumberAddToolStripMenuItem1.Click += new System.EventHandler(this.voucherNumberAddToolStripMenuItem_Click);
			// 
			// voucherNumberEditToolStripMenuItem
			// 
			this.voucherNumberEditToolStripMenuItem.Name = "voucherNumberEditToolStripMenuItem";
			resources.ApplyResources(this.voucherNumberEditToolStripMenuItem, "voucherNumberEditToolStripMenuItem");
			this.voucherNumberEditToolStripMenuItem.Click += new System.EventHandler(this.voucherNumberEditToolStripMenuItem_Click);
			// 
			// voucherNumberDeleteToolStripMenuItem
			// 
			this.voucherNumberDeleteToolStripMenuItem.Image = global::FIBUGUI.Properties.Resources.delete2;
			this.voucherNumberDeleteToolStripMenuItem.Name = "voucherNumberDeleteToolStripMenuItem";
			resources.ApplyResources(this.voucherNumberDeleteToolStripMenuItem, "voucherNumberDeleteToolStripMenuItem");
			this.voucherNumberDeleteToolStripMenuItem.Click += new System.EventHandler(this.voucherNumberDeleteToolStripMenuItem_Click);
			// 
			// dataSet
			// 
			this.dataSet.DataSetName = "NewDataSet";
			this.dataSet.Tables.AddRange(new System.Data.DataTable[] {
			this.voucherNumberTable});
			// 
			// voucherNumberTable
			// 
			this.voucherNumberTable.Columns.AddRange(new System.Data.DataColumn[] {
			this.description,
			this.startValue,
			this.currentValue,
			this.voucherNumber,
			this.guid});
			this.voucherNumberTable.TableName = "VoucherNumberTable";
			// 
			// description
			// 
			this.description.ColumnName = "Description";
			// 
			// startValue
			// 
			this.startValue.ColumnName = "StartValue";
			// 
			// currentValue
			// 
			this.currentValue.ColumnName = "CurrentValue";
			// 
			// voucherNumber
			// 
			this.voucherNumber.ColumnName = "VoucherNumber";
			this.voucherNumber.DataType = typeof(object);
			// 
			// guid
			// 
			this.guid.AllowDBNull = false;
			this.guid.ColumnName = "Guid";
			this.guid.DataType = typeof(System.Guid);
			// 
			// okButton
			// 
			resources.ApplyResources(this.okButton, "okButton");
			this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.okButton.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(155)))), ((int)(((byte)(0)))));
			this.okButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(235)))), ((int)(((byte)(205)))));
			this.okButton.Image = global::FIBUGUI.Properties.Resources.check2;
			this.okButton.Name = "okButton";
			this.okButton.UseVisualStyleBackColor = true;
			// 
			// buttonNoVoucherNumber
			// 
			this.buttonNoVoucherNumber.DialogResult = System.Windows.Forms.DialogResult.Abort;
			this.buttonNoVoucherNumber.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(155)))), ((int)(((byte)(0)))));
			this.buttonNoVoucherNumber.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(235)))), ((int)(((byte)(205)))));
			resources.ApplyResources(this.buttonNoVoucherNumber, "buttonNoVoucherNumber");
			this.buttonNoVoucherNumber.Image = global::FIBUGUI.Properties.Resources.delete2;
			this.buttonNoVoucherNumber.Name = "buttonNoVoucherNumber";
			this.buttonNoVoucherNumber.UseVisualStyleBackColor = true;
			// 
			// VoucherNumberSelectForm
			// 
			this.AcceptButton = this.okButton;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.CancelButton = this.cancelButton;
			this.Controls.Add(this.buttonNoVoucherNumber);
			this.Controls.Add(this.voucherNumberGridEX);
			this.Controls.Add(this.panelHeader);
			this.Controls.Add(this.menuStrip);
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.cancelButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "VoucherNumberSelectForm";
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.VoucherNumberSelectForm_Load);
			this.panelHeader.ResumeLayout(false);
			this.panelHeader.PerformLayout();
			this.menuStrip.ResumeLayout(false);
			this.menuStrip.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.voucherNumberGridEX)).EndInit();
			this.contextMenuStrip.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataSet)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.voucherNumberTable)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
