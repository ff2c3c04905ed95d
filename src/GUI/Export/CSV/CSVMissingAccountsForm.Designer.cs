namespace FIBUGUI.GUI.Export.CSV
{
    partial class CSVMissingAccountsForm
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CSVMissingAccountsForm));
            Janus.Windows.GridEX.GridEXLayout missingAccountGridEX_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this.dataSet = new System.Data.DataSet();
            this.Accounts = new System.Data.DataTable();
            this.Ignore = new System.Data.DataColumn();
            this.AccountNo = new System.Data.DataColumn();
            this.Description = new System.Data.DataColumn();
            this.Currency = new System.Data.DataColumn();
            this.CurrencyTable = new System.Data.DataTable();
            this.CurrencyName = new System.Data.DataColumn();
            this.AccountTypeTable = new System.Data.DataTable();
            this.AccountTypeId = new System.Data.DataColumn();
            this.AccountTypeName = new System.Data.DataColumn();
            this.missingAccountGridEX = new Janus.Windows.GridEX.GridEX();
            this.cancelButton = new FIBUGUI.CustomControls.AppButton();
            this.panelHeaderPage2 = new FIBUGUI.CustomControls.AppPanel();
            this.labelDescriptionPage2 = new System.Windows.Forms.Label();
            this.labelTitlePage2 = new System.Windows.Forms.Label();
            this.okButton = new FIBUGUI.CustomControls.AppButton();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Accounts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CurrencyTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AccountTypeTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.missingAccountGridEX)).BeginInit();
            this.panelHeaderPage2.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataSet
            // 
            this.dataSet.DataSetName = "NewDataSet";
            this.dataSet.Tables.AddRange(new System.Data.DataTable[] {
            this.Accounts,
            this.CurrencyTable,
            this.AccountTypeTable});
            // 
            // Accounts
            // 
            this.Accounts.Columns.AddRange(new System.Data.DataColumn[] {
            this.Ignore,
            this.AccountNo,
            this.Description,
            this.Currency});
            this.Accounts.TableName = "Accounts";
            // 
            // Ignore
            // 
            this.Ignore.ColumnName = "Ignore";
            this.Ignore.DataType = typeof(bool);
            // 
            // AccountNo
            // 
            this.AccountNo.ColumnName = "AccountNo";
            // 
            // Description
            // 
            this.Description.ColumnName = "Description";
            // 
            // Currency
            // 
            this.Currency.ColumnName = "Currency";
            // 
            // CurrencyTable
            // 
            this.CurrencyTable.Columns.AddRange(new System.Data.DataColumn[] {
            this.CurrencyName});
            this.CurrencyTable.TableName = "CurrencyTable";
            // 
            // CurrencyName
            // 
            this.CurrencyName.ColumnName = "CurrencyName";
            // 
            // AccountTypeTable
            // 
            this.AccountTypeTable.Columns.AddRange(new System.Data.DataColumn[] {
            this.AccountTypeId,
            this.AccountTypeName});
            this.AccountTypeTable.TableName = "AccountTypeTable";
            // 
            // AccountTypeId
            // 
            this.AccountTypeId.ColumnName = "AccountTypeId";
            this.AccountTypeId.DataType = typeof(int);
            // 
            // AccountTypeName
            // 
            this.AccountTypeName.ColumnName = "AccountTypeName";
            // 
            // missingAccountGridEX
            // 
            resources.ApplyResources(this.missingAccountGridEX, "missingAccountGridEX");
            this.missingAccountGridEX.AllowCardSizing = false;
            this.missingAccountGridEX.ColumnAutoResize = true;
            this.missingAccountGridEX.ColumnSetHeaders = Janus.Windows.GridEX.InheritableBoolean.False;
            this.missingAccountGridEX.DataMember = "Accounts";
            this.missingAccountGridEX.DataSource = this.dataSet;
            resources.ApplyResources(missingAccountGridEX_DesignTimeLayout, "missingAccountGridEX_DesignTimeLayout");
            this.missingAccountGridEX.DesignTimeLayout = missingAccountGridEX_DesignTimeLayout;
            this.missingAccountGridEX.GroupByBoxVisible = false;
            this.missingAccountGridEX.Name = "missingAccountGridEX";
            this.missingAccountGridEX.CellEdited += new Janus.Windows.GridEX.ColumnActionEventHandler(this.missingAccountGridEX_CellEdited);
            // 
            // cancelButton
            // 
            resources.ApplyResources(this.cancelButton, "cancelButton");
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(155)))), ((int)(((byte)(0)))));
            this.cancelButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(253)))), ((int)(((byte)(235)))), ((int)(((byte)(205)))));
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // panelHeaderPage2
            // 
            resources.ApplyResources(this.panelHeaderPage2, "panelHeaderPage2");
            this.panelHeaderPage2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(155)))), ((int)(((byte)(0)))));
            this.panelHeaderPage2.Controls.Add(this.labelDescriptionPage2);
            this.panelHeaderPage2.Controls.Add(this.labelTitlePage2);
            this.panelHeaderPage2.ForeColor = System.Drawing.Color.White;
            this.panelHeaderPage2.Name = "panelHeaderPage2";
            // 
            // labelDescriptionPage2
            // 
            resources.ApplyResources(this.labelDescriptionPage2, "labelDescriptionPage2");
            this.labelDescriptionPage2.Name = "labelDescriptionPage2";
            // 
            // labelTitlePage2
            // 
            resources.ApplyResources(this.labelTitlePage2, "labelTitlePage2");
            this.labelTitlePage2.Name = "labelTitlePage2";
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
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // CSVMissingAccountsForm
            // 
            this.AcceptButton = this.okButton;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.cancelButton;
            this.Controls.Add(this.missingAccountGridEX);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.panelHeaderPage2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CSVMissingAccountsForm";
            ((System.ComponentModel.ISupportInitialize)(this.dataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Accounts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CurrencyTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AccountTypeTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.missingAccountGridEX)).EndInit();
            this.panelHeaderPage2.ResumeLayout(false);
            this.panelHeaderPage2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private FIBUGUI.CustomControls.AppPanel panelHeaderPage2;
        private System.Windows.Forms.Label labelDescriptionPage2;
        private System.Windows.Forms.Label labelTitlePage2;
        private FIBUGUI.CustomControls.AppButton cancelButton;
        private FIBUGUI.CustomControls.AppButton okButton;
        private System.Data.DataSet dataSet;
        private System.Data.DataTable Accounts;
        private System.Data.DataColumn Ignore;
        private System.Data.DataColumn AccountNo;
        private System.Data.DataColumn Description;
        private System.Data.DataColumn Currency;
        private Janus.Windows.GridEX.GridEX missingAccountGridEX;
        private System.Data.DataTable CurrencyTable;
        private System.Data.DataColumn CurrencyName;
        private System.Data.DataTable AccountTypeTable;
        private System.Data.DataColumn AccountTypeId;
        private System.Data.DataColumn AccountTypeName;
    }
}
