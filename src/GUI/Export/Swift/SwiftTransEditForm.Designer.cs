namespace FIBUGUI.GUI.Export.Swift
{
    partial class SwiftTransEditForm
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SwiftTransEditForm));
            Janus.Windows.GridEX.GridEXLayout gridEX_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this.dataSet = new System.Data.DataSet();
            this.swiftBookingTable = new System.Data.DataTable();
            this.IgnoreColumn = new System.Data.DataColumn();
            this.bookingTextColumn = new System.Data.DataColumn();
            this.bookingDateColumn = new System.Data.DataColumn();
            this.amountColumn = new System.Data.DataColumn();
            this.debitElement1Column = new System.Data.DataColumn();
            this.debitElement2Column = new System.Data.DataColumn();
            this.debitElement3Column = new System.Data.DataColumn();
            this.debitElement4Column = new System.Data.DataColumn();
            this.debitElement5Column = new System.Data.DataColumn();
            this.creditElement1Column = new System.Data.DataColumn();
            this.creditElement2Column = new System.Data.DataColumn();
            this.creditElement3Column = new System.Data.DataColumn();
            this.creditElement4Column = new System.Data.DataColumn();
            this.creditElement5Column = new System.Data.DataColumn();
            this.currencyColumn = new System.Data.DataColumn();
            this.swiftBookingColumn = new System.Data.DataColumn();
            this.debitVATCodeColumn = new System.Data.DataColumn();
            this.creditVATCodeColumn = new System.Data.DataColumn();
            this.bookingRuleColumn = new System.Data.DataColumn();
            this.referenceColumn = new System.Data.DataColumn();
            this.idColumn = new System.Data.DataColumn();
            this.debitVATInclColumn = new System.Data.DataColumn();
            this.creditVATInclColumn = new System.Data.DataColumn();
            this.voucherNumberColumn = new System.Data.DataColumn();
            this.coverRatioColumn = new System.Data.DataColumn();
            this.currencyMismatchColumn = new System.Data.DataColumn();
            this.paymentColumn = new System.Data.DataColumn();
            this.documentIdColumn = new System.Data.DataColumn();
            this.accountsTable = new System.Data.DataTable();
            this.accountIdColumn = new System.Data.DataColumn();
            this.accountNoColumn = new System.Data.DataColumn();
            this.accountDescriptionColumn = new System.Data.DataColumn();
            this.vatCodesTable = new System.Data.DataTable();
            this.guidDataColumn = new System.Data.DataColumn();
            this.codeDataColumn = new System.Data.DataColumn();
            this.descriptionDataColumn = new System.Data.DataColumn();
            this.rateDataColumn = new System.Data.DataColumn();
            this.coefficientDataColumn = new System.Data.DataColumn();
            this.vatCodeDataColumn = new System.Data.DataColumn();
            this.documentTable = new System.Data.DataTable();
            this.parentIdColumn = new System.Data.DataColumn();
            this.docIgnoreColumn = new System.Data.DataColumn();
            this.docPriorityColumn = new System.Data.DataColumn();
            this.docNumberColumn = new System.Data.DataColumn();
            this.docCurrenyColumn = new System.Data.DataColumn();
            this.docAmountColumn = new System.Data.DataColumn();
            this.docKeyAmountColumn = new System.Data.DataColumn();
            this.docCustomerIdColumn = new System.Data.DataColumn();
            this.docStatusIdColumn = new System.Data.DataColumn();
            this.docStatusColumn = new System.Data.DataColumn();
            this.docDateColumn = new System.Data.DataColumn();
            this.docTextColumn = new System.Data.DataColumn();
            this.docDeadlineColumn = new System.Data.DataColumn();
            this.docCoverageColumn = new System.Data.DataColumn();
            this.docDocumentColumn = new System.Data.DataColumn();
            this.cancelButton = new FIBUGUI.CustomControls.AppButton();
            this.gridEX = new Janus.Windows.GridEX.GridEX();
            this.contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuItemAddDocument = new FIBUGUI.CustomControls.AppMenuItem();
            this.showSwiftDetailsForm = new FIBUGUI.CustomControls.AppButton();
            this.newAccountButton = new FIBUGUI.CustomControls.AppButton();
            this.toggleExpandGroupsButton = new FIBUGUI.CustomControls.AppButton();
            this.okButton = new FIBUGUI.CustomControls.AppButton();
            this.panelHeader = new FIBUGUI.CustomControls.AppPanel();
            this.labelHeader = new FIBUGUI.CustomControls.AppLabel();
            this.vatCodeAddButton = new FIBUGUI.CustomControls.AppButton();
            this.toggleExpandHierarchyButton = new FIBUGUI.CustomControls.AppButton();
            this.saveButton = new FIBUGUI.CustomControls.AppButton();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.swiftBookingTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.accountsTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vatCodesTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.documentTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridEX)).BeginInit();
            this.contextMenu.SuspendLayout();
            this.panelHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataSet
            // 
            this.dataSet.DataSetName = "NewDataSet";
            this.dataSet.Locale = new System.Globalization.CultureInfo("de-CH");
            this.dataSet.Relations.AddRange(new System.Data.DataRelation[] {
            new System.Data.DataRelation("BookingDocument", "SwiftBookings", "Documents", new string[] {
                        "Id"}, new string[] {
                        "ParentId"}, false)});
            this.dataSet.Tables.AddRange(new System.Data.DataTable[] {
            this.swiftBookingTable,
            this.accountsTable,
            this.vatCodesTable,
            this.documentTable});
            // 
            // swiftBookingTable
            // 
            this.swiftBookingTable.Columns.AddRange(new System.Data.DataColumn[] {
            this.IgnoreColumn,
            this.bookingTextColumn,
            this.bookingDateColumn,
            this.amountColumn,
            this.debitElement1Column,
            this.debitElement2Column,
            this.debitElement3Column,
            this.debitElement4Column,
            this.debitElement5Column,
            this.creditElement1Column,
            this.creditElement2Column,
            this.creditElement3Column,
            this.creditElement4Column,
            this.creditElement5Column,
            this.currencyColumn,
            this.swiftBookingColumn,
            this.debitVATCodeColumn,
            this.creditVATCodeColumn,
            this.bookingRuleColumn,
            this.referenceColumn,
            this.idColumn,
            this.debitVATInclColumn,
            this.creditVATInclColumn,
            this.voucherNumberColumn,
            this.coverRatioColumn,
            this.currencyMismatchColumn,
            this.paymentColumn,
            this.documentIdColumn});
            this.swiftBookingTable.Constraints.AddRange(new System.Data.Constraint[] {
            new System.Data.UniqueConstraint("Constraint2", new string[] {
                        "Id"}, false)});
            this.swiftBookingTable.TableName = "SwiftBookings";
            // 
            // IgnoreColumn
            // 
            this.IgnoreColumn.ColumnName = "Ignorieren";
            this.IgnoreColumn.DataType = typeof(bool);
            this.IgnoreColumn.DefaultValue = false;
            // 
            // bookingTextColumn
            // 
            this.bookingTextColumn.ColumnName = "Buchungstext";
            this.bookingTextColumn.DefaultValue = "\"\"";
            // 
            // bookingDateColumn
            // 
            this.bookingDateColumn.ColumnName = "Buchungsdatum";
            this.bookingDateColumn.DataType = typeof(System.DateTime);
            this.bookingDateColumn.DateTimeMode = System.Data.DataSetDateTime.Local;
            // 
            // amountColumn
            // 
            this.amountColumn.AllowDBNull = false;
            this.amountColumn.ColumnName = "Betrag";
            this.amountColumn.DataType = typeof(decimal);
            this.amountColumn.DefaultValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // debitElement1Column
            // 
            this.debitElement1Column.Caption = "E1 / Quellkonto";
            this.debitElement1Column.ColumnName = "E1Debit";
            // 
            // debitElement2Column
            // 
            this.debitElement2Column.Caption = "E2 / KSt";
            this.debitElement2Column.ColumnName = "E2Debit";
            // 
            // debitElement3Column
            // 
            this.debitElement3Column.Caption = "E3 / Gesch.-Ber.";
            this.debitElement3Column.ColumnName = "E3Debit";
            // 
            // debitElement4Column
            // 
            this.debitElement4Column.Caption = "E4 / Fil.";
            this.debitElement4Column.ColumnName = "E4Debit";
            // 
            // debitElement5Column
            // 
            this.debitElement5Column.Caption = "E5";
            this.debitElement5Column.ColumnName = "E5Debit";
            // 
            // creditElement1Column
            // 
            this.creditElement1Column.Caption = "E1 / Zielkonto";
            this.creditElement1Column.ColumnName = "E1Credit";
            // 
            // creditElement2Column
            // 
            this.creditElement2Column.Caption = "E2 / KSt";
            this.creditElement2Column.ColumnName = "E2Credit";
            // 
            // creditElement3Column
            // 
            this.creditElement3Column.Caption = "E3";
            this.creditElement3Column.ColumnName = "E3Credit";
            // 
            // creditElement4Column
            // 
            this.creditElement4Column.Caption = "E4 / Fil.";
            this.creditElement4Column.ColumnName = "E4Credit";
            // 
            // creditElement5Column
            // 
            this.creditElement5Column.Caption = "E5";
            this.creditElement5Column.ColumnName = "E5Credit";
            // 
            // currencyColumn
            // 
            this.currencyColumn.ColumnName = "Währung";
            // 
            // swiftBookingColumn
            // 
            this.swiftBookingColumn.Caption = "SwiftBooking";
            this.swiftBookingColumn.ColumnName = "SwiftBooking";
            this.swiftBookingColumn.DataType = typeof(object);
            // 
            // debitVATCodeColumn
            // 
            this.debitVATCodeColumn.AllowDBNull = false;
            this.debitVATCodeColumn.ColumnName = "DebitVATCode";
            this.debitVATCodeColumn.DefaultValue = "";
            // 
            // creditVATCodeColumn
            // 
            this.creditVATCodeColumn.AllowDBNull = false;
            this.creditVATCodeColumn.ColumnName = "CreditVATCode";
            this.creditVATCodeColumn.DefaultValue = "";
            // 
            // bookingRuleColumn
            // 
            this.bookingRuleColumn.ColumnName = "BookingRule";
            this.bookingRuleColumn.DefaultValue = " ";
            // 
            // referenceColumn
            // 
            this.referenceColumn.ColumnName = "Reference";
            // 
            // idColumn
            // 
            this.idColumn.ColumnName = "Id";
            this.idColumn.DataType = typeof(System.Guid);
            // 
            // debitVATInclColumn
            // 
            this.debitVATInclColumn.ColumnName = "DebitVATIncl";
            this.debitVATInclColumn.DataType = typeof(bool);
            // 
            // creditVATInclColumn
            // 
            this.creditVATInclColumn.ColumnName = "CreditVATIncl";
            this.creditVATInclColumn.DataType = typeof(bool);
            // 
            // voucherNumberColumn
            // 
            this.voucherNumberColumn.ColumnName = "VoucherNumber";
            // 
            // coverRatioColumn
            // 
            this.coverRatioColumn.ColumnName = "CoverRatio";
            this.coverRatioColumn.DataType = typeof(decimal);
            // 
            // currencyMismatchColumn
            // 
            this.currencyMismatchColumn.ColumnName = "CurrencyMismatch";
            this.currencyMismatchColumn.DataType = typeof(bool);
            // 
            // paymentColumn
            // 
            this.paymentColumn.ColumnName = "SwiftPayment";
            this.paymentColumn.DataType = typeof(object);
            // 
            // documentIdColumn
            // 
            this.documentIdColumn.ColumnName = "DocumentId";
            // 
            // accountsTable
            // 
            this.accountsTable.Columns.AddRange(new System.Data.DataColumn[] {
            this.accountIdColumn,
            this.accountNoColumn,
            this.accountDescriptionColumn});
            this.accountsTable.TableName = "Accounts";
            // 
            // accountIdColumn
            // 
            this.accountIdColumn.ColumnName = "Id";
            // 
            // accountNoColumn
            // 
            this.accountNoColumn.ColumnName = "Konto";
            // 
            // accountDescriptionColumn
            // 
            this.accountDescriptionColumn.ColumnName = "Beschreibung";
            // 
            // vatCodesTable
            // 
            this.vatCodesTable.Columns.AddRange(new System.Data.DataColumn[] {
            this.guidDataColumn,
            this.codeDataColumn,
            this.descriptionDataColumn,
            this.rateDataColumn,
            this.coefficientDataColumn,
            this.vatCodeDataColumn});
            this.vatCodesTable.TableName = "VATCodes";
            // 
            // guidDataColumn
            // 
            this.guidDataColumn.AllowDBNull = false;
            this.guidDataColumn.ColumnName = "Guid";
            this.guidDataColumn.DataType = typeof(System.Guid);
            // 
            // codeDataColumn
            // 
            this.codeDataColumn.AllowDBNull = false;
            this.codeDataColumn.ColumnName = "Code";
            this.codeDataColumn.DefaultValue = "";
            // 
            // descriptionDataColumn
            // 
            this.descriptionDataColumn.AllowDBNull = false;
            this.descriptionDataColumn.ColumnName = "Description";
            this.descriptionDataColumn.DefaultValue = "";
            // 
            // rateDataColumn
            // 
            this.rateDataColumn.AllowDBNull = false;
            this.rateDataColumn.ColumnName = "Rate";
            this.rateDataColumn.DataType = typeof(decimal);
            this.rateDataColumn.DefaultValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // coefficientDataColumn
            // 
            this.coefficientDataColumn.AllowDBNull = false;
            this.coefficientDataColumn.ColumnName = "Coefficient";
            this.coefficientDataColumn.DataType = typeof(decimal);
            this.coefficientDataColumn.DefaultValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // vatCodeDataColumn
            // 
            this.vatCodeDataColumn.AllowDBNull = false;
            this.vatCodeDataColumn.ColumnName = "VATCode";
            this.vatCodeDataColumn.DataType = typeof(object);
            // 
            // documentTable
            // 
            this.documentTable.Columns.AddRange(new System.Data.DataColumn[] {
            this.parentIdColumn,
            this.docIgnoreColumn,
            this.docPriorityColumn,
            this.docNumberColumn,
            this.docCurrenyColumn,
            this.docAmountColumn,
            this.docKeyAmountColumn,
            this.docCustomerIdColumn,
            this.docStatusIdColumn,
            this.docStatusColumn,
            this.docDateColumn,
            this.docTextColumn,
            this.docDeadlineColumn,
            this.docCoverageColumn,
            this.docDocumentColumn});
            this.documentTable.Constraints.AddRange(new System.Data.Constraint[] {
            new System.Data.ForeignKeyConstraint("BookingDocument", "SwiftBookings", new string[] {
                        "Id"}, new string[] {
                        "ParentId"}, System.Data.AcceptRejectRule.None, System.Data.Rule.None, System.Data.Rule.None)});
            this.documentTable.TableName = "Documents";
            // 
            // parentIdColumn
            // 
            this.parentIdColumn.Caption = "ParentId";
            this.parentIdColumn.ColumnName = "ParentId";
            this.parentIdColumn.DataType = typeof(System.Guid);
            // 
            // docIgnoreColumn
            // 
            this.docIgnoreColumn.ColumnName = "Ignore";
            this.docIgnoreColumn.DataType = typeof(bool);
            // 
            // docPriorityColumn
            // 
            this.docPriorityColumn.ColumnName = "HighPriority";
            this.docPriorityColumn.DataType = typeof(bool);
            // 
            // docNumberColumn
            // 
            this.docNumberColumn.Caption = "Number";
            this.docNumberColumn.ColumnName = "Number";
            this.docNumberColumn.DataType = typeof(long);
            // 
            // docCurrenyColumn
            // 
            this.docCurrenyColumn.ColumnName = "Currency";
            // 
            // docAmountColumn
            // 
            this.docAmountColumn.ColumnName = "Amount";
            this.docAmountColumn.DataType = typeof(decimal);
            // 
            // docKeyAmountColumn
            // 
            this.docKeyAmountColumn.ColumnName = "OpAmount";
            this.docKeyAmountColumn.DataType = typeof(decimal);
            // 
            // docCustomerIdColumn
            // 
            this.docCustomerIdColumn.ColumnName = "Customer";
            // 
            // docStatusIdColumn
            // 
            this.docStatusIdColumn.ColumnName = "StatusId";
            // 
            // docStatusColumn
            // 
            this.docStatusColumn.ColumnName = "Status";
            // 
            // docDateColumn
            // 
            this.docDateColumn.ColumnName = "DocumentDate";
            // 
            // docTextColumn
            // 
            this.docTextColumn.Caption = "Description";
            this.docTextColumn.ColumnName = "Text";
            // 
            // docDeadlineColumn
            // 
            this.docDeadlineColumn.ColumnName = "DeadlineDate";
            // 
            // docCoverageColumn
            // 
            this.docCoverageColumn.ColumnName = "CoverRatio";
            this.docCoverageColumn.DataType = typeof(decimal);
            // 
            // docDocumentColumn
            // 
            this.docDocumentColumn.ColumnName = "Document";
            this.docDocumentColumn.DataType = typeof(object);
            // 
            // cancelButton
            // 
            resources.ApplyResources(this.cancelButton, "cancelButton");
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.FlatAppearance.BorderColor = System.Drawing.Color.RoyalBlue;
            this.cancelButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightBlue;
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // gridEX
            // 
            resources.ApplyResources(this.gridEX, "gridEX");
            this.gridEX.ColumnAutoResize = true;
            this.gridEX.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.gridEX.DataMember = "SwiftBookings";
            this.gridEX.DataSource = this.dataSet;
            resources.ApplyResources(gridEX_DesignTimeLayout, "gridEX_DesignTimeLayout");
            this.gridEX.DesignTimeLayout = gridEX_DesignTimeLayout;
            this.gridEX.FilterMode = Janus.Windows.GridEX.FilterMode.Automatic;
            this.gridEX.Name = "gridEX";
            this.gridEX.CellEdited += new Janus.Windows.GridEX.ColumnActionEventHandler(this.gridEX_CellEdited);
            this.gridEX.EditingCell += new Janus.Windows.GridEX.EditingCellEventHandler(this.gridEX_EditingCell);
            this.gridEX.RecordUpdated += new System.EventHandler(this.gridEX_RecordUpdated);
            this.gridEX.SelectionChanged += new System.EventHandler(this.gridEX_SelectionChanged);
            // 
            // contextMenu
            // 
            this.contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemAddDocument});
            this.contextMenu.Name = "contextMenu";
            resources.ApplyResources(this.contextMenu, "contextMenu");
            // 
            // menuItemAddDocument
            // 
            this.menuItemAddDocument.Name = "menuItemAddDocument";
            resources.ApplyResources(this.menuItemAddDocument, "menuItemAddDocument");
            this.menuItemAddDocument.Click += new System.EventHandler(this.menuItemAddDocument_Click);
            // 
            // showSwiftDetailsForm
            // 
            resources.ApplyResources(this.showSwiftDetailsForm, "showSwiftDetailsForm");
            this.showSwiftDetailsForm.FlatAppearance.BorderColor = System.Drawing.Color.RoyalBlue;
            this.showSwiftDetailsForm.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightBlue;
            this.showSwiftDetailsForm.Name = "showSwiftDetailsForm";
            this.showSwiftDetailsForm.UseVisualStyleBackColor = true;
            this.showSwiftDetailsForm.Click += new System.EventHandler(this.showSwiftDetailsForm_Click);
            // 
            // newAccountButton
            // 
            resources.ApplyResources(this.newAccountButton, "newAccountButton");
            this.newAccountButton.FlatAppearance.BorderColor = System.Drawing.Color.RoyalBlue;
            this.newAccountButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightBlue;
            this.newAccountButton.Name = "newAccountButton";
            this.newAccountButton.UseVisualStyleBackColor = true;
            this.newAccountButton.Click += new System.EventHandler(this.newAccountButton_Click);
            // 
            // toggleExpandGroupsButton
            // 
            this.toggleExpandGroupsButton.FlatAppearance.BorderColor = System.Drawing.Color.RoyalBlue;
            this.toggleExpandGroupsButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightBlue;
            resources.ApplyResources(this.toggleExpandGroupsButton, "toggleExpandGroupsButton");
            this.toggleExpandGroupsButton.Name = "toggleExpandGroupsButton";
            this.toggleExpandGroupsButton.UseVisualStyleBackColor = true;
            this.toggleExpandGroupsButton.Click += new System.EventHandler(this.toggleExpandGroupsButton_Click);
            // 
            // okButton
            // 
            resources.ApplyResources(this.okButton, "okButton");
            this.okButton.FlatAppearance.BorderColor = System.Drawing.Color.RoyalBlue;
            this.okButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightBlue;
            this.okButton.Image = FIBUGUI.Properties.Resources.check2;
            this.okButton.Name = "okButton";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // panelHeader
            // 
            this.panelHeader.BackColor = System.Drawing.Color.RoyalBlue;
            this.panelHeader.Controls.Add(this.labelHeader);
            resources.ApplyResources(this.panelHeader, "panelHeader");
            this.panelHeader.ForeColor = System.Drawing.Color.AliceBlue;
            this.panelHeader.Name = "panelHeader";
            // 
            // labelHeader
            // 
            resources.ApplyResources(this.labelHeader, "labelHeader");
            this.labelHeader.BackColor = System.Drawing.Color.Transparent;
            this.labelHeader.ForeColor = System.Drawing.Color.White;
            this.labelHeader.Name = "labelHeader";
            // 
            // vatCodeAddButton
            // 
            resources.ApplyResources(this.vatCodeAddButton, "vatCodeAddButton");
            this.vatCodeAddButton.FlatAppearance.BorderColor = System.Drawing.Color.RoyalBlue;
            this.vatCodeAddButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightBlue;
            this.vatCodeAddButton.Name = "vatCodeAddButton";
            this.vatCodeAddButton.UseVisualStyleBackColor = true;
            this.vatCodeAddButton.Click += new System.EventHandler(this.vatCodeAddButton_Click);
            // 
            // toggleExpandHierarchyButton
            // 
            this.toggleExpandHierarchyButton.FlatAppearance.BorderColor = System.Drawing.Color.RoyalBlue;
            this.toggleExpandHierarchyButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightBlue;
            resources.ApplyResources(this.toggleExpandHierarchyButton, "toggleExpandHierarchyButton");
            this.toggleExpandHierarchyButton.Name = "toggleExpandHierarchyButton";
            this.toggleExpandHierarchyButton.UseVisualStyleBackColor = true;
            this.toggleExpandHierarchyButton.Click += new System.EventHandler(this.toggleExpandHierarchy);
            // 
            // saveButton
            // 
            resources.ApplyResources(this.saveButton, "saveButton");
            this.saveButton.DialogResult = System.Windows.Forms.DialogResult.Abort;
            this.saveButton.FlatAppearance.BorderColor = System.Drawing.Color.RoyalBlue;
            this.saveButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightBlue;
            this.saveButton.Name = "saveButton";
            this.saveButton.UseVisualStyleBackColor = true;
            this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
            // 
            // SwiftTransEditForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = FIBUGUI.Properties.Resources.BackgroundImage3;
            this.Controls.Add(this.saveButton);
            this.Controls.Add(this.toggleExpandHierarchyButton);
            this.Controls.Add(this.vatCodeAddButton);
            this.Controls.Add(this.panelHeader);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.toggleExpandGroupsButton);
            this.Controls.Add(this.newAccountButton);
            this.Controls.Add(this.showSwiftDetailsForm);
            this.Controls.Add(this.gridEX);
            this.Controls.Add(this.cancelButton);
            this.Name = "SwiftTransEditForm";
            this.ShowInTaskbar = false;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            ((System.ComponentModel.ISupportInitialize)(this.dataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.swiftBookingTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.accountsTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vatCodesTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.documentTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridEX)).EndInit();
            this.contextMenu.ResumeLayout(false);
            this.panelHeader.ResumeLayout(false);
            this.panelHeader.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Data.DataSet dataSet;
        private System.Data.DataTable swiftBookingTable;
        private System.Data.DataTable accountsTable;
        private System.Data.DataColumn accountIdColumn;
        private System.Data.DataColumn accountNoColumn;
        private System.Data.DataColumn accountDescriptionColumn;
        private FIBUGUI.CustomControls.AppButton cancelButton;
        private Janus.Windows.GridEX.GridEX gridEX;
        private FIBUGUI.CustomControls.AppButton showSwiftDetailsForm;
        private FIBUGUI.CustomControls.AppButton newAccountButton;
        private FIBUGUI.CustomControls.AppButton toggleExpandGroupsButton;
        private System.Data.DataColumn IgnoreColumn;
        private System.Data.DataColumn bookingTextColumn;
        private System.Data.DataColumn bookingDateColumn;
        private System.Data.DataColumn amountColumn;
        private System.Data.DataColumn debitElement1Column;
        private System.Data.DataColumn debitElement2Column;
        private System.Data.DataColumn debitElement3Column;
        private System.Data.DataColumn debitElement4Column;
        private System.Data.DataColumn debitElement5Column;
        private System.Data.DataColumn creditElement1Column;
        private System.Data.DataColumn creditElement2Column;
        private System.Data.DataColumn creditElement3Column;
        private System.Data.DataColumn creditElement4Column;
        private System.Data.DataColumn creditElement5Column;
        private System.Data.DataColumn currencyColumn;
        private System.Data.DataColumn swiftBookingColumn;
        private FIBUGUI.CustomControls.AppButton okButton;
        private FIBUGUI.CustomControls.AppPanel panelHeader;
        private FIBUGUI.CustomControls.AppLabel labelHeader;
        private FIBUGUI.CustomControls.AppButton vatCodeAddButton;
        private System.Data.DataTable vatCodesTable;
        private System.Data.DataColumn guidDataColumn;
        private System.Data.DataColumn codeDataColumn;
        private System.Data.DataColumn debitVATCodeColumn;
        private System.Data.DataColumn creditVATCodeColumn;
        private System.Data.DataColumn descriptionDataColumn;
        private System.Data.DataColumn rateDataColumn;
        private System.Data.DataColumn coefficientDataColumn;
        private System.Data.DataColumn vatCodeDataColumn;
        private System.Data.DataColumn bookingRuleColumn;
        private System.Data.DataColumn referenceColumn;
        private System.Data.DataColumn idColumn;
        private System.Data.DataColumn debitVATInclColumn;
        private System.Data.DataColumn creditVATInclColumn;
        private System.Data.DataColumn voucherNumberColumn;
        private System.Data.DataTable documentTable;
        private System.Data.DataColumn parentIdColumn;
        private System.Data.DataColumn docNumberColumn;
        private System.Data.DataColumn docCurrenyColumn;
        private System.Data.DataColumn docAmountColumn;
        private System.Data.DataColumn docKeyAmountColumn;
        private System.Data.DataColumn docCustomerIdColumn;
        private System.Data.DataColumn docStatusIdColumn;
        private System.Data.DataColumn docStatusColumn;
        private System.Data.DataColumn docDateColumn;
        private System.Data.DataColumn docTextColumn;
        private System.Data.DataColumn coverRatioColumn;
        private System.Data.DataColumn currencyMismatchColumn;
        private System.Data.DataColumn docDeadlineColumn;
        private FIBUGUI.CustomControls.AppButton toggleExpandHierarchyButton;
        private System.Data.DataColumn docIgnoreColumn;
        private System.Windows.Forms.ContextMenuStrip contextMenu;
        private FIBUGUI.CustomControls.AppMenuItem menuItemAddDocument;
        private System.Data.DataColumn docPriorityColumn;
        private System.Data.DataColumn docCoverageColumn;
        private System.Data.DataColumn paymentColumn;
        private System.Data.DataColumn docDocumentColumn;
        private System.Data.DataColumn documentIdColumn;
        private FIBUGUI.CustomControls.AppButton saveButton;
    }
}
