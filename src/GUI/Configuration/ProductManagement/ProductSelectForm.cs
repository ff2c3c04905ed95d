/*
 * Lists every product in the shared product pool in a read-only grid and lets the user add, edit
 * or delete products. LoadProductsGridEX rebuilds the bound ProductTable from the pool. Add and
 * edit open ProductAddForm and reload the table only when that dialog returns OK. Edit and delete
 * find the pool product by the Id value in the first column of the current row.
 */
#region Using Directives

using FIBUExport.Configuration;
using FIBUExport.Resources;
using System;
using System.Drawing;
using System.Windows.Forms;

#endregion Using Directives

namespace FIBUGUI.GUI.Configuration.ProductManagement
{
    /// <summary>
    /// This class is an user interface to select a product.
    /// </summary>
    public class ProductSelectForm : Form
    {
        #region Public Constructors

        /// <summary>
        /// Initializes a new instance of the ProductSelectForm class.
        /// </summary>
        public ProductSelectForm()
        {
            // Required to support the Windows Form Designer
            InitializeComponent();

            // Fills the grid only after InitializeComponent has built the data set it is bound to.
            LoadProductsGridEX();

            // Right-aligns the header label with the same formula as ProductAddForm.
            labelHeader.Text = Text;
            labelHeader.Location = new Point(Width - labelHeader.Width - 6, (labelHeader.Location.Y - 3));
        }

        #endregion Public Constructors

        #region Private Methods

        /// <summary>
        /// Resource clean up
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion Private Methods

        #region Private Methods

        /// <summary>
        /// Loads all exist products to grdiex
        /// </summary>
        private void LoadProductsGridEX()
        {
            // The table is cleared before refilling, so repeated calls after add, edit or delete
            // do not duplicate rows.
            productTable.Clear();
            foreach (FIBUExport.Configuration.ProductFolder.Product product in FibuSyncConfiguration.Instance.ProductPool.Products)
            {
                // Values are added by position, so their order must match the column order Id,
                // Acquirer, Brand, AcquirerId, CardType, IsActive, ValutaOffset. The DataTable
                // converts the id string into the int Id column.
                productTable.Rows.Add(new object[] { product.ProductId.ToString(), product.AcquirerName, product.Brand, product.AcquirerId, product.CardType, product.Active, product.ValutaOffset });
            }
        }

        #endregion Private Methods

        #region Private Methods

        /// <summary>
        /// Designer-generated layout. The grid is bound to ProductTable inside dataSet, editing in
        /// the grid is off, and the Edit menu item shares the double-click handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProductSelectForm));
            Janus.Windows.GridEX.GridEXLayout gridEX_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this.gridEX = new Janus.Windows.GridEX.GridEX();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.productAddToolStripMenuItem1 = new FIBUGUI.CustomControls.AppMenuItem();
            this.productEditToolStripMenuItem = new FIBUGUI.CustomControls.AppMenuItem();
            this.productDeleteToolStripMenuItem = new FIBUGUI.CustomControls.AppMenuItem();
            this.dataSet = new System.Data.DataSet();
            this.productTable = new System.Data.DataTable();
            this.id = new System.Data.DataColumn();
            this.acquirer = new System.Data.DataColumn();
            this.brand = new System.Data.DataColumn();
            this.acquirerId = new System.Data.DataColumn();
            this.dataColumn1 = new System.Data.DataColumn();
            this.dataColumn2 = new System.Data.DataColumn();
            this.dataColumn3 = new System.Data.DataColumn();
            this.panelHeader = new FIBUGUI.CustomControls.AppPanel();
            this.labelHeader = new FIBUGUI.CustomControls.AppLabel();
            this.menuStrip = new FIBUGUI.CustomControls.AppMenu();
            this.productAddToolStripMenuItem = new FIBUGUI.CustomControls.AppMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.gridEX)).BeginInit();
            this.contextMenuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.productTable)).BeginInit();
            this.panelHeader.SuspendLayout();
            this.menuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridEX
            // 
            this.gridEX.AllowCardSizing = false;
            this.gridEX.AllowColumnDrag = false;
            this.gridEX.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            resources.ApplyResources(this.gridEX, "gridEX");
            this.gridEX.ColumnAutoResize = true;
            this.gridEX.ContextMenuStrip = this.contextMenuStrip;
            this.gridEX.DataMember = "ProductTable";
            this.gridEX.DataSource = this.dataSet;
            resources.ApplyResources(gridEX_DesignTimeLayout, "gridEX_DesignTimeLayout");
            this.gridEX.DesignTimeLayout = gridEX_DesignTimeLayout;
            this.gridEX.GroupByBoxVisible = false;
            this.gridEX.Name = "gridEX";
            this.gridEX.DoubleClick += new System.EventHandler(this.gridEX_DoubleClick);
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.productAddToolStripMenuItem1,
            this.productEditToolStripMenuItem,
            this.productDeleteToolStripMenuItem});
            this.contextMenuStrip.Name = "contextMenuStrip";
            resources.ApplyResources(this.contextMenuStrip, "contextMenuStrip");
            // 
            // productAddToolStripMenuItem1
            // 
            this.productAddToolStripMenuItem1.Image = global::FIBUGUI.Properties.Resources.add2;
            this.productAddToolStripMenuItem1.Name = "productAddToolStripMenuItem1";
            resources.ApplyResources(this.productAddToolStripMenuItem1, "productAddToolStripMenuItem1");
            this.productAddToolStripMenuItem1.Click += new System.EventHandler(this.productAddToolStripMenuItem_Click);
            // 
            // productEditToolStripMenuItem
            // 
            this.productEditToolStripMenuItem.Name = "productEditToolStripMenuItem";
            resources.ApplyResources(this.productEditToolStripMenuItem, "productEditToolStripMenuItem");
            this.productEditToolStripMenuItem.Click += new System.EventHandler(this.gridEX_DoubleClick);
            // 
            // productDeleteToolStripMenuItem
            // 
            this.productDeleteToolStripMenuItem.Image = global::FIBUGUI.Properties.Resources.delete2;
            this.productDeleteToolStripMenuItem.Name = "productDeleteToolStripMenuItem";
            resources.ApplyResources(this.productDeleteToolStripMenuItem, "productDeleteToolStripMenuItem");
            this.productDeleteToolStripMenuItem.Click += new System.EventHandler(this.productDeleteToolStripMenuItem_Click);
            // 
            // dataSet
            // 
            this.dataSet.DataSetName = "NewDataSet";
            this.dataSet.Tables.AddRange(new System.Data.DataTable[] {
            this.productTable});
            // 
            // productTable
            // 
            this.productTable.Columns.AddRange(new System.Data.DataColumn[] {
            this.id,
            this.acquirer,
            this.brand,
            this.acquirerId,
            this.dataColumn1,
            this.dataColumn2,
            this.dataColumn3});
            this.productTable.TableName = "ProductTable";
            // 
            // id
            // 
            this.id.ColumnName = "Id";
            this.id.DataType = typeof(int);
            // 
            // acquirer
            // 
            this.acquirer.ColumnName = "Acquirer";
            // 
            // brand
            // 
            this.brand.ColumnName = "Brand";
            // 
            // acquirerId
            // 
            this.acquirerId.ColumnName = "AcquirerId";
            // 
            // dataColumn1
            // 
            this.dataColumn1.Caption = "CardType";
            this.dataColumn1.ColumnName = "CardType";
            this.dataColumn1.DataType = typeof(int);
            // 
            // dataColumn2
            // 
            this.dataColumn2.Caption = "Active";
            this.dataColumn2.ColumnName = "IsActive";
            this.dataColumn2.DataType = typeof(bool);
            // 
            // dataColumn3
            // 
            this.dataColumn3.ColumnName = "ValutaOffset";
            this.dataColumn3.DataType = typeof(int);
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
            this.productAddToolStripMenuItem});
            resources.ApplyResources(this.menuStrip, "menuStrip");
            this.menuStrip.Name = "menuStrip";
            // 
            // productAddToolStripMenuItem
            // 
            this.productAddToolStripMenuItem.ForeColor = System.Drawing.Color.White;
            this.productAddToolStripMenuItem.Image = global::FIBUGUI.Properties.Resources.add2;
            this.productAddToolStripMenuItem.Name = "productAddToolStripMenuItem";
            resources.ApplyResources(this.productAddToolStripMenuItem, "productAddToolStripMenuItem");
            this.productAddToolStripMenuItem.Click += new System.EventHandler(this.productAddToolStripMenuItem_Click);
            // 
            // ProductSelectForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.gridEX);
            this.Controls.Add(this.panelHeader);
            this.Controls.Add(this.menuStrip);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProductSelectForm";
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.gridEX)).EndInit();
            this.contextMenuStrip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.productTable)).EndInit();
            this.panelHeader.ResumeLayout(false);
            this.panelHeader.PerformLayout();
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// The event method to add a new product
        /// </summary>
        private void productAddToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Passes a new empty Product, which ProductAddForm adds to the pool on OK; the grid is
            // reloaded only in that case.
            ProductAddForm productAddForm = new ProductAddForm(new FIBUExport.Configuration.ProductFolder.Product());

            if (productAddForm.ShowDialog().Equals(DialogResult.OK))
            {
                LoadProductsGridEX();
            }
        }

        /// <summary>
        /// The double click event method to edit the product
        /// </summary>
        private void gridEX_DoubleClick(object sender, EventArgs e)
        {
            // If there is no current row there is nothing to edit, so the handler returns.
            Janus.Windows.GridEX.GridEXRow row = gridEX.GetRow();
            if (row == null)
            {
                return;
            }
            // Row[0] is the int Id column, used to look up the pool product that the dialog then
            // edits.
            ProductAddForm productAddForm = new ProductAddForm(FibuSyncConfiguration.Instance.ProductPool.getProductById((int)((System.Data.DataRowView)row.DataRow).Row[0]));
            if (productAddForm.ShowDialog().Equals(DialogResult.OK))
            {
                LoadProductsGridEX();
            }
        }

        /// <summary>
        /// The delete event method to delete a product
        /// </summary>
        private void productDeleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The product is deleted only if the user answers Yes to the S476 prompt.
            if (MessageBox.Show(this, Resource.GetString("S476"),
                Resource.GetString("S477"), MessageBoxButtons.YesNo, MessageBoxIcon.Question).Equals(DialogResult.Yes))
            {
                try
                {
                    // Any exception while reading the current row, looking up the product or
                    // removing it is caught and reported with the S478 message.
                    FIBUExport.Configuration.ProductFolder.Product product = FibuSyncConfiguration.Instance.ProductPool.getProductById((int)((System.Data.DataRowView)gridEX.GetRow().DataRow).Row[0]);
                    FibuSyncConfiguration.Instance.ProductPool.removeProduct(product);
                    LoadProductsGridEX();
                }
                catch
                {
                    MessageBox.Show(this, Resource.GetString("S478"),
                                Resource.GetString("S477"), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }

        #endregion Private Methods

        #region Private Fields

        private System.ComponentModel.IContainer components;
        private CustomControls.AppPanel panelHeader;
        private CustomControls.AppLabel labelHeader;
        private CustomControls.AppMenu menuStrip;
        private CustomControls.AppMenuItem productAddToolStripMenuItem;
        /// <summary>
        /// Bound to productTable through dataSet, with DataMember "ProductTable".
        /// </summary>
        private Janus.Windows.GridEX.GridEX gridEX;
        private System.Data.DataSet dataSet;
        private System.Data.DataTable productTable;
        private System.Data.DataColumn id;
        private System.Data.DataColumn acquirer;
        private System.Data.DataColumn brand;
        private System.Data.DataColumn acquirerId;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private CustomControls.AppMenuItem productAddToolStripMenuItem1;
        private CustomControls.AppMenuItem productEditToolStripMenuItem;
        private CustomControls.AppMenuItem productDeleteToolStripMenuItem;
        /// <summary>
        /// These are the columns behind CardType, IsActive and ValutaOffset, typed int, bool and
        /// int.
        /// </summary>
        private System.Data.DataColumn dataColumn1;
        private System.Data.DataColumn dataColumn2;
        private System.Data.DataColumn dataColumn3;

        #endregion Private Fields
    }
}
