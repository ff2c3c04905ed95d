namespace FIBUGUI.UserControls
{
    partial class AccountSumControl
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AccountSumControl));
            Janus.Windows.GridEX.GridEXLayout gridEX_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this.gridEX = new Janus.Windows.GridEX.GridEX();
            this.dataSet = new System.Data.DataSet();
            this.Accounts = new System.Data.DataTable();
            this.Id = new System.Data.DataColumn();
            this.Description = new System.Data.DataColumn();
            this.dataColumn1 = new System.Data.DataColumn();
            this.dataColumn2 = new System.Data.DataColumn();
            this.dataColumn3 = new System.Data.DataColumn();
            ((System.ComponentModel.ISupportInitialize)(this.gridEX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Accounts)).BeginInit();
            this.SuspendLayout();
            // 
            // gridEX
            // 
            resources.ApplyResources(this.gridEX, "gridEX");
            this.gridEX.AutoEdit = true;
            this.gridEX.ColumnAutoResize = true;
            this.gridEX.DataMember = "Accounts";
            this.gridEX.DataSource = this.dataSet;
            resources.ApplyResources(gridEX_DesignTimeLayout, "gridEX_DesignTimeLayout");
            this.gridEX.DesignTimeLayout = gridEX_DesignTimeLayout;
            this.gridEX.FilterMode = Janus.Windows.GridEX.FilterMode.Automatic;
            this.gridEX.Name = "gridEX";
            this.gridEX.RecordUpdated += new System.EventHandler(this.gridEX_RecordUpdated);
            // 
            // dataSet
            // 
            this.dataSet.DataSetName = "dataSet";
            this.dataSet.Tables.AddRange(new System.Data.DataTable[] {
            this.Accounts});
            // 
            // Accounts
            // 
            this.Accounts.Columns.AddRange(new System.Data.DataColumn[] {
            this.Id,
            this.Description,
            this.dataColumn1,
            this.dataColumn2,
            this.dataColumn3});
            this.Accounts.TableName = "Accounts";
            // 
            // Id
            // 
            this.Id.ColumnName = "BLZ";
            // 
            // Description
            // 
            this.Description.ColumnName = "AccountNo";
            // 
            // dataColumn1
            // 
            this.dataColumn1.ColumnName = "Amount";
            // 
            // dataColumn2
            // 
            this.dataColumn2.ColumnName = "Currency";
            // 
            // dataColumn3
            // 
            this.dataColumn3.ColumnName = "BookingDate";
            this.dataColumn3.DataType = typeof(System.DateTime);
            // 
            // AccountSumControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridEX);
            this.Name = "AccountSumControl";
            ((System.ComponentModel.ISupportInitialize)(this.gridEX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Accounts)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private Janus.Windows.GridEX.GridEX gridEX;
        private System.Data.DataSet dataSet;
        private System.Data.DataTable Accounts;
        private System.Data.DataColumn Id;
        private System.Data.DataColumn Description;
        private System.Data.DataColumn dataColumn1;
        private System.Data.DataColumn dataColumn2;
        private System.Data.DataColumn dataColumn3;
    }
}
