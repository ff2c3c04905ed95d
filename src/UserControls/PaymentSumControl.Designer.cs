namespace FIBUGUI.UserControls
{
    partial class PaymentSumControl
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
            this.components = new System.ComponentModel.Container();
            Janus.Windows.GridEX.GridEXLayout gridEX_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PaymentSumControl));
            this.gridEX = new Janus.Windows.GridEX.GridEX();
            this.paymentFileInfoBindingSource = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.gridEX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.paymentFileInfoBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // gridEX
            // 
            this.gridEX.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.gridEX.ColumnAutoResize = true;
            this.gridEX.DataSource = this.paymentFileInfoBindingSource;
            resources.ApplyResources(gridEX_DesignTimeLayout, "gridEX_DesignTimeLayout");
            this.gridEX.DesignTimeLayout = gridEX_DesignTimeLayout;
            resources.ApplyResources(this.gridEX, "gridEX");
            this.gridEX.DynamicFiltering = true;
            this.gridEX.FilterMode = Janus.Windows.GridEX.FilterMode.Automatic;
            this.gridEX.Hierarchical = true;
            this.gridEX.Name = "gridEX";
            this.gridEX.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
            this.gridEX.RowCheckStateChanged += new Janus.Windows.GridEX.RowCheckStateChangeEventHandler(this.gridEX_RowCheckStateChanged);
            // 
            // paymentFileInfoBindingSource
            // 
            this.paymentFileInfoBindingSource.DataSource = typeof(FIBUExport.Connectivity.PaymentInfo.PaymentFileInfo);
            // 
            // PaymentSumControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridEX);
            this.Name = "PaymentSumControl";
            ((System.ComponentModel.ISupportInitialize)(this.gridEX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.paymentFileInfoBindingSource)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private Janus.Windows.GridEX.GridEX gridEX;
        private System.Windows.Forms.BindingSource paymentFileInfoBindingSource;
    }
}
