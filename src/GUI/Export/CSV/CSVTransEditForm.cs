/*
 * Shows imported CSV bookings in an editable grid and, on OK, writes the user's edits back into
 * the booking objects. The constructor builds the controls and data tables, then LoadGridEx copies
 * each booking of the ImportCSV into one row of the CSVBookings table. Account and VAT code
 * drop-downs are filled from the global FibuSyncConfiguration, and they are rebuilt whenever the
 * user adds an account or VAT code from this form. Each row keeps a reference to its source
 * booking in the CSVBooking column, so buttonOk_Click and the info window can reach the object
 * behind the selected row. The info window, once opened, follows the grid selection and shows the
 * selected booking as XML.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Xml;

using FIBUExport.Transformation.Import.CSVGenericImport;
using FIBUExport.Resources;
using FIBUExport.Transformation.Export;
using FIBUExport.Configuration;
using FIBUExport.Configuration.AccountFolder;
using FIBUExport.Configuration.Export.CSV;
using FIBUGUI.CustomControls;
using FIBUGUI.GUI.Configuration.AccountManagement;
using FIBUGUI.GUI.Configuration.VATCodeManagement;

namespace FIBUGUI.GUI.Export.CSV
{
    public class CSVTransEditForm : System.Windows.Forms.Form
    {
        private ImportCSV importCSV;
        private InfoForm infoForm;
        private System.ComponentModel.IContainer components;
        private FIBUGUI.CustomControls.AppPanel panelHeader;
        private FIBUGUI.CustomControls.AppButton buttonClose;
        private FIBUGUI.CustomControls.AppButton buttonOk;
        private FIBUGUI.CustomControls.AppButton buttonCollapseExpandGroup;
        private FIBUGUI.CustomControls.AppButton buttonShowCSVInfo;
        private FIBUGUI.CustomControls.AppButton accountAddButton;
        private Janus.Windows.GridEX.GridEX gridEX;
        private System.Data.DataSet dataSet;
        /// <summary>
        /// One row per booking; rows are added by position in LoadGridEx, so the column order set
        /// in InitializeComponent must match the order of the rowValues array.
        /// </summary>
        private System.Data.DataTable CSVBookings;
        private System.Data.DataColumn Ignore;
        private System.Data.DataColumn BookingText;
        private System.Data.DataColumn BookingDate;
        private System.Data.DataColumn Amount;
        private System.Data.DataColumn DebitE1;
        private System.Data.DataColumn DebitE2;
        private System.Data.DataColumn DebitE3;
        private System.Data.DataColumn DebitE4;
        private System.Data.DataColumn DebitE5;
        private System.Data.DataColumn CreditE1;
        private System.Data.DataColumn CreditE2;
        private System.Data.DataColumn CreditE3;
        private System.Data.DataColumn CreditE4;
        private System.Data.DataColumn CreditE5;
        private System.Data.DataColumn Currency;
        /// <summary>
        /// Typed object; holds the CSVBooking instance itself, which buttonOk_Click and
        /// GetSelectedCSVBooking cast back to update or display the source booking.
        /// </summary>
        private System.Data.DataColumn CSVBooking;
        private System.Data.DataTable Accounts;
        private System.Data.DataColumn Id;
        private System.Data.DataColumn Account;
        private System.Data.DataColumn Description;
        private FIBUGUI.CustomControls.AppLabel labelHeader;
        private FIBUGUI.CustomControls.AppButton vatCodeAddButton;
        private System.Data.DataColumn DebitVATCode;
        private System.Data.DataColumn CreditVATCode;
        private System.Data.DataTable vatCodes;
        private System.Data.DataColumn guidDataColumn;
        private System.Data.DataColumn codeDataColumn;
        private System.Data.DataColumn descriptionDataColumn;
        private System.Data.DataColumn rateDataColumn;
        private System.Data.DataColumn coefficientDataColumn;
        private System.Data.DataColumn vatCodeDataColumn;
        private System.Data.DataColumn DebitVATIncl;
        private System.Data.DataColumn CreditVATIncl;
        /// <summary>
        /// These two columns carry the names "VoucherNumber" and "BookingRule", which are assigned
        /// in InitializeComponent.
        /// </summary>
        private System.Data.DataColumn dataColumn1;
        private System.Data.DataColumn dataColumn2;

        /// <summary>
        /// Tracks the state for the collapse/expand toggle; starts true, so the first click
        /// collapses.
        /// </summary>
        private bool groupsExpanded = true;

        public CSVTransEditForm(ImportCSV importCSV)
        {
            // Must run before LoadGridEx, which fills the tables and grid columns created here.
            InitializeComponent();
            this.importCSV = importCSV;
            // Instantiate the Info form
            infoForm = new InfoForm(Resource.GetString("S658"));
            LoadGridEx();
            labelHeader.Text = this.Text;
            // Right-aligns the header label with a 6-pixel margin from the form's right edge and
            // lifts it 3 pixels.
            labelHeader.Location = new Point(this.Width - labelHeader.Width - 6, labelHeader.Location.Y - 3);
        }

        private void LoadGridEx()
        {
            // Layout stays suspended while rows, columns and captions change, and resumes at the
            // end.
            gridEX.SuspendLayout();
            LoadAccountDropDown();
            LoadVATCodeDropDown();
            // Fill grid with bookings
            bool noVoucherNumbers = true;

            foreach (CSVBooking booking in importCSV.Bookings)
            {                
                // The amount is cast to decimal before dividing, so no integer truncation occurs:
                // a stored 12345 becomes 123.45. The VAT code is "" when no VAT is required, and
                // the "Incl" flag is the inverse of VATExclusive, or false when no VAT is
                // required.
                object[] rowValues = new object[]
                {
                    booking.Ignore,
                    booking.DetailBooking.BookingText,
                    booking.BookingDate,
                    (decimal)booking.Amount / 100,
                    booking.Element1.AccountNo,
                    booking.Element2,
                    booking.Element3,
                    booking.Element4,
                    booking.Element5,
                    booking.DetailBooking.Element1.AccountNo,
                    booking.DetailBooking.Element2,
                    booking.DetailBooking.Element3,
                    booking.DetailBooking.Element4,
                    booking.DetailBooking.Element5,
                    booking.DetailBooking.Currency,
                    booking,
                    booking.VATRequired ? booking.VATCode.Code : "",
                    booking.DetailBooking.VATRequired ? booking.DetailBooking.VATCode.Code : "",
                    booking.VATRequired ? !booking.VATExclusive : false,
                    booking.DetailBooking.VATRequired ? !booking.DetailBooking.VATExclusive : false,
                    booking.VoucherNumberString,
                    booking.Rulename
                };
                // A single non-empty voucher number is enough to keep the voucher column.
                if (booking.VoucherNumberString != string.Empty)
                    noVoucherNumbers = false;
                CSVBookings.Rows.Add(rowValues);
            }
            // Removes only the grid column; the data column stays, and buttonOk_Click still reads
            // "VoucherNumber" from every row.
            if (noVoucherNumbers)
                gridEX.CurrentTable.Columns.Remove("VoucherNumber");
            FIBUExport.Transformation.Export.Export export = ExportHelper.Instance.getExportInstance();

            // Element positions 1 to 5: when the export returns no ElementInfo for a position,
            // both its debit and credit columns are hidden; otherwise both take the element's name
            // as their caption.
            for (int i = 1; i <= 5; i++)
            {
                ElementInfo info = export.GetElementInfo(i);
                gridEX.CurrentTable.Columns[string.Format("DebitE{0}", i)].Visible = info != null;
                gridEX.CurrentTable.Columns[string.Format("CreditE{0}", i)].Visible = info != null;
                if (info != null)
                {
                    gridEX.CurrentTable.Columns[string.Format("DebitE{0}", i)].Caption = info.Name;
                    gridEX.CurrentTable.Columns[string.Format("CreditE{0}", i)].Caption = info.Name;
                }
            }
            // Makes the grid pick up the rows added directly to the bound table.
            gridEX.Refetch();
            gridEX.ResumeLayout();
        }

        private void LoadAccountDropDown()
        {
            // Clearing first lets this method be called again after an account is added, without
            // duplicating rows.
            Accounts.Rows.Clear();
            // Sorted before copying, so the drop-down rows follow the configuration's sort order.
            FibuSyncConfiguration.Instance.AccountStructure.Accounts.Sort();
            // Accounts
            foreach (Account account in FibuSyncConfiguration.Instance.AccountStructure.Accounts)
                Accounts.Rows.Add(new object[] { account.Id, account.AccountNo, account.Description });

            // Create dropdowns
            ((Janus.Windows.GridEX.GridEXDropDown)(this.gridEX.DropDowns["accountsDropDown"])).SetDataBinding(dataSet, "Accounts");
        }

        /// <summary>
        /// Works like LoadAccountDropDown; the last column stores the VATCode object itself next to
        /// its displayed fields.
        /// </summary>
        private void LoadVATCodeDropDown()
        {
            vatCodes.Rows.Clear();
            FibuSyncConfiguration.Instance.VATCodeStructure.VATCodes.Sort();
            // VATCodes
            foreach (FIBUExport.Configuration.VATCodeFolder.VATCode vatCode in FibuSyncConfiguration.Instance.VATCodeStructure.VATCodes)
                vatCodes.Rows.Add(new object[] {
                    vatCode.Guid, vatCode.Code, vatCode.Description, vatCode.Rate, vatCode.Coefficient, vatCode});

            // Create dropdowns
            ((Janus.Windows.GridEX.GridEXDropDown)(this.gridEX.DropDowns["vatCodeDropDown"])).SetDataBinding(dataSet, "VATCodes");
        }

        /// <summary>
        /// For every row, the edited values are copied back into the referenced booking. Debit
        /// values go to the booking and credit values go to its DetailBooking. Accounts are
        /// resolved from the account number text, and VAT codes from the code text. Amount, date
        /// and currency are not written back. Setting DialogResult to OK closes the modal form.
        /// </summary>
        private void buttonOk_Click(object sender, System.EventArgs e)
        {
            bool hasErrors = false;
            // Datavalues -> importCSV
            foreach (DataRow booking in CSVBookings.Rows)
            {
                CSVBooking csvBooking = (CSVBooking)booking["CSVBooking"];

                csvBooking.Ignore = (bool)booking["Ignore"];
                csvBooking.DetailBooking.BookingText = booking["BookingText"].ToString();
                csvBooking.DetailBooking.VoucherNumberString = booking["VoucherNumber"].ToString();
                csvBooking.Element1 = FibuSyncConfiguration.Instance.AccountStructure.getAccountByAccountNo(booking["DebitE1"].ToString());
                // With an empty VAT code cell, VATCode is cleared and VATExclusive is left as it
                // was; with a code present, the "Incl" checkbox is inverted again to restore
                // VATExclusive.
                if (booking["DebitVATCode"].ToString() != string.Empty)
                {
                    csvBooking.VATCode = FibuSyncConfiguration.Instance.VATCodeStructure.GetByVATCode(booking["DebitVATCode"].ToString());
                    csvBooking.VATExclusive = !(bool)booking["DebitVATIncl"];
                }
                else
                {
                    csvBooking.VATCode = null;
                }
                csvBooking.Element2 = booking["DebitE2"].ToString();
                csvBooking.Element3 = booking["DebitE3"].ToString();
                csvBooking.Element4 = booking["DebitE4"].ToString();
                csvBooking.Element5 = booking["DebitE5"].ToString();
                csvBooking.DetailBooking.Element1 = FibuSyncConfiguration.Instance.AccountStructure.getAccountByAccountNo(booking["CreditE1"].ToString());
                if (booking["CreditVATCode"].ToString() != string.Empty)
                {
                    csvBooking.DetailBooking.VATCode = FibuSyncConfiguration.Instance.VATCodeStructure.GetByVATCode(booking["CreditVATCode"].ToString());
                    csvBooking.DetailBooking.VATExclusive = !(bool)booking["CreditVATIncl"];
                }
                else
                {
                    csvBooking.DetailBooking.VATCode = null;
                }
                csvBooking.DetailBooking.Element2 = booking["CreditE2"].ToString();
                csvBooking.DetailBooking.Element3 = booking["CreditE3"].ToString();
                csvBooking.DetailBooking.Element4 = booking["CreditE4"].ToString();
                csvBooking.DetailBooking.Element5 = booking["CreditE5"].ToString();
            }
            if (!hasErrors)
                DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// The new Account is passed to the add dialog; only when the dialog returns OK is the
        /// drop-down rebuilt from the configuration.
        /// </summary>
        private void accountAddButton_Click(object sender, System.EventArgs e)
        {
            Account account = new Account();
            // Add a new account
            AccountAddForm addForm = new AccountAddForm(account);
           
            if (addForm.ShowDialog() == DialogResult.OK)
                LoadAccountDropDown();
        }

        /// <summary>
        /// On OK the dialog's values are copied into a new VATCode, which is added to the
        /// configuration before the drop-down is rebuilt; on cancel the configuration is left as it
        /// was.
        /// </summary>
        private void vatCodeAddButton_Click(object sender, System.EventArgs e)
        {
            FIBUExport.Configuration.VATCodeFolder.VATCode vatCode = new FIBUExport.Configuration.VATCodeFolder.VATCode();
            VATCodeAddForm addForm = new VATCodeAddForm(vatCode);
            if (addForm.ShowDialog() == DialogResult.OK)
            {
                vatCode.Code = addForm.Code;
                vatCode.Description = addForm.Description;
                vatCode.Rate = addForm.Rate;
                vatCode.Coefficient = addForm.Coefficient;
                vatCode.VATType = addForm.VATType;
                vatCode.AccountNo = addForm.AccountNo;
                FibuSyncConfiguration.Instance.VATCodeStructure.AddVATCode(vatCode);
                LoadVATCodeDropDown();
            }
        }

        /// <summary>
        /// The info form is shown first, owned by this form, because GetSelectedCSVBooking does
        /// nothing while that window is hidden.
        /// </summary>
        private void buttonShowCSVInfo_Click(object sender, System.EventArgs e)
        {
            if (!infoForm.Visible)
                infoForm.Show(this);
            infoForm.BringToFront();
            GetSelectedCSVBooking();
        }

        private void gridEX_SelectionChanged(object sender, System.EventArgs e)
        {
            GetSelectedCSVBooking();
        }

        /// <summary>
        /// Wraps the current row's booking XML in a "SwiftBooking" root element and passes it to
        /// the info window. With no current row, or a row without a data row, an empty document is
        /// shown.
        /// </summary>
        private void GetSelectedCSVBooking()
        {
            XmlDocument xmlDoc = new XmlDocument();
            if (infoForm.Visible)
            {
                Janus.Windows.GridEX.GridEXRow row = gridEX.GetRow();
                if (row != null)
                {
                    DataRowView dataRowView = (DataRowView)row.DataRow;
                    if (dataRowView != null)
                    {
                        CSVBooking csvBooking = (CSVBooking)dataRowView["CSVBooking"];
                        XmlNode importXml = xmlDoc.CreateElement("SwiftBooking");
                        importXml.AppendChild(csvBooking.GetCSVBookingAsXml(xmlDoc, 0, "SwiftBooking"));
                        xmlDoc.AppendChild(importXml);
                    }
                }
                infoForm.ShowHTML(xmlDoc, Resource.GetString("S660"));
            }
        }

        /// <summary>
        /// Flips the grouping state and sets the button caption to the resource text for the
        /// opposite action.
        /// </summary>
        private void buttonCollapseExpandGroup_Click(object sender, System.EventArgs e)
        {
            if (groupsExpanded)
            {
                gridEX.CollapseGroups();
                groupsExpanded = false;
                buttonCollapseExpandGroup.Text = Resource.GetString("S275");
            }
            else
            {
                gridEX.ExpandGroups();
                groupsExpanded = true;
                buttonCollapseExpandGroup.Text = Resource.GetString("S276");
            }
        }

        /// <summary>
        /// Releases the designer's component container before the base form is disposed.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

		/// <summary>
		/// Designer setup: Ignore is a bool column defaulting to true, Amount forbids null, and the
		/// VAT code table requires every field in each row.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CSVTransEditForm));
            Janus.Windows.GridEX.GridEXLayout gridEX_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this.panelHeader = new FIBUGUI.CustomControls.AppPanel();
            this.labelHeader = new FIBUGUI.CustomControls.AppLabel();
            this.buttonClose = new FIBUGUI.CustomControls.AppButton();
            this.buttonCollapseExpandGroup = new FIBUGUI.CustomControls.AppButton();
            this.buttonShowCSVInfo = new FIBUGUI.CustomControls.AppButton();
            this.accountAddButton = new FIBUGUI.CustomControls.AppButton();
            this.gridEX = new Janus.Windows.GridEX.GridEX();
            this.dataSet = new System.Data.DataSet();
            this.CSVBookings = new System.Data.DataTable();
            this.Ignore = new System.Data.DataColumn();
            this.BookingText = new System.Data.DataColumn();
            this.BookingDate = new System.Data.DataColumn();
            this.Amount = new System.Data.DataColumn();
            this.DebitE1 = new System.Data.DataColumn();
            this.DebitE2 = new System.Data.DataColumn();
            this.DebitE3 = new System.Data.DataColumn();
            this.DebitE4 = new System.Data.DataColumn();
            this.DebitE5 = new System.Data.DataColumn();
            this.CreditE1 = new System.Data.DataColumn();
            this.CreditE2 = new System.Data.DataColumn();
            this.CreditE3 = new System.Data.DataColumn();
            this.CreditE4 = new System.Data.DataColumn();
            this.CreditE5 = new System.Data.DataColumn();
            this.Currency = new System.Data.DataColumn();
            this.CSVBooking = new System.Data.DataColumn();
            this.DebitVATCode = new System.Data.DataColumn();
            this.CreditVATCode = new System.Data.DataColumn();
            this.DebitVATIncl = new System.Data.DataColumn();
            this.CreditVATIncl = new System.Data.DataColumn();
            this.dataColumn1 = new System.Data.DataColumn();
            this.dataColumn2 = new System.Data.DataColumn();
            this.Accounts = new System.Data.DataTable();
            this.Id = new System.Data.DataColumn();
            this.Account = new System.Data.DataColumn();
            this.Description = new System.Data.DataColumn();
            this.vatCodes = new System.Data.DataTable();
            this.guidDataColumn = new System.Data.DataColumn();
            this.codeDataColumn = new System.Data.DataColumn();
            this.descriptionDataColumn = new System.Data.DataColumn();
            this.rateDataColumn = new System.Data.DataColumn();
            this.coefficientDataColumn = new System.Data.DataColumn();
            this.vatCodeDataColumn = new System.Data.DataColumn();
            this.buttonOk = new FIBUGUI.CustomControls.AppButton();
            this.vatCodeAddButton = new FIBUGUI.CustomControls.AppButton();
            this.panelHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridEX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CSVBookings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Accounts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vatCodes)).BeginInit();
            this.SuspendLayout();
            // 
            // panelHeader
            // 
            resources.ApplyResources(this.panelHeader, "panelHeader");
            this.panelHeader.BackColor = System.Drawing.Color.RoyalBlue;
            this.panelHeader.Controls.Add(this.labelHeader);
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
            // buttonClose
            // 
            resources.ApplyResources(this.buttonClose, "buttonClose");
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonClose.FlatAppearance.BorderColor = System.Drawing.Color.RoyalBlue;
            this.buttonClose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightBlue;
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.UseVisualStyleBackColor = true;
            // 
            // buttonCollapseExpandGroup
            // 
            resources.ApplyResources(this.buttonCollapseExpandGroup, "buttonCollapseExpandGroup");
            this.buttonCollapseExpandGroup.FlatAppearance.BorderColor = System.Drawing.Color.RoyalBlue;
            this.buttonCollapseExpandGroup.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightBlue;
            this.buttonCollapseExpandGroup.Name = "buttonCollapseExpandGroup";
            this.buttonCollapseExpandGroup.UseVisualStyleBackColor = true;
            this.buttonCollapseExpandGroup.Click += new System.EventHandler(this.buttonCollapseExpandGroup_Click);
            // 
            // buttonShowCSVInfo
            // 
            resources.ApplyResources(this.buttonShowCSVInfo, "buttonShowCSVInfo");
            this.buttonShowCSVInfo.FlatAppearance.BorderColor = System.Drawing.Color.RoyalBlue;
            this.buttonShowCSVInfo.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightBlue;
            this.buttonShowCSVInfo.Name = "buttonShowCSVInfo";
            this.buttonShowCSVInfo.UseVisualStyleBackColor = true;
            this.buttonShowCSVInfo.Click += new System.EventHandler(this.buttonShowCSVInfo_Click);
            // 
            // accountAddButton
            // 
            resources.ApplyResources(this.accountAddButton, "accountAddButton");
            this.accountAddButton.FlatAppearance.BorderColor = System.Drawing.Color.RoyalBlue;
            this.accountAddButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightBlue;
            this.accountAddButton.Name = "accountAddButton";
            this.accountAddButton.UseVisualStyleBackColor = true;
            this.accountAddButton.Click += new System.EventHandler(this.accountAddButton_Click);
            // 
            // gridEX
            // 
            resources.ApplyResources(this.gridEX, "gridEX");
            this.gridEX.ColumnAutoResize = true;
            this.gridEX.DataMember = "CSVBookings";
            this.gridEX.DataSource = this.dataSet;
            resources.ApplyResources(gridEX_DesignTimeLayout, "gridEX_DesignTimeLayout");
            this.gridEX.DesignTimeLayout = gridEX_DesignTimeLayout;
            this.gridEX.Name = "gridEX";
            this.gridEX.SelectionChanged += new System.EventHandler(this.gridEX_SelectionChanged);
            // 
            // dataSet
            // 
            this.dataSet.DataSetName = "dataSet";
            this.dataSet.Tables.AddRange(new System.Data.DataTable[] {
            this.CSVBookings,
            this.Accounts,
            this.vatCodes});
            // 
            // CSVBookings
            // 
            this.CSVBookings.Columns.AddRange(new System.Data.DataColumn[] {
            this.Ignore,
            this.BookingText,
            this.BookingDate,
            this.Amount,
            this.DebitE1,
            this.DebitE2,
            this.DebitE3,
            this.DebitE4,
            this.DebitE5,
            this.CreditE1,
            this.CreditE2,
            this.CreditE3,
            this.CreditE4,
            this.CreditE5,
            this.Currency,
            this.CSVBooking,
            this.DebitVATCode,
            this.CreditVATCode,
            this.DebitVATIncl,
            this.CreditVATIncl,
            this.dataColumn1,
            this.dataColumn2});
            this.CSVBookings.TableName = "CSVBookings";
            // 
            // Ignore
            // 
            this.Ignore.ColumnName = "Ignore";
            this.Ignore.DataType = typeof(bool);
            this.Ignore.DefaultValue = true;
            // 
            // BookingText
            // 
            this.BookingText.ColumnName = "BookingText";
            this.BookingText.DefaultValue = "\"\"";
            // 
            // BookingDate
            // 
            this.BookingDate.ColumnName = "BookingDate";
            this.BookingDate.DataType = typeof(System.DateTime);
            this.BookingDate.DateTimeMode = System.Data.DataSetDateTime.Local;
            // 
            // Amount
            // 
            this.Amount.AllowDBNull = false;
            this.Amount.ColumnName = "Amount";
            this.Amount.DataType = typeof(decimal);
            // 
            // DebitE1
            // 
            this.DebitE1.ColumnName = "DebitE1";
            // 
            // DebitE2
            // 
            this.DebitE2.ColumnName = "DebitE2";
            this.DebitE2.DefaultValue = "\"\"";
            // 
            // DebitE3
            // 
            this.DebitE3.ColumnName = "DebitE3";
            this.DebitE3.DefaultValue = "\"\"";
            // 
            // DebitE4
            // 
            this.DebitE4.ColumnName = "DebitE4";
            this.DebitE4.DefaultValue = "\"\"";
            // 
            // DebitE5
            // 
            this.DebitE5.ColumnName = "DebitE5";
            this.DebitE5.DefaultValue = "\"\"";
            // 
            // CreditE1
            // 
            this.CreditE1.ColumnName = "CreditE1";
            // 
            // CreditE2
            // 
            this.CreditE2.ColumnName = "CreditE2";
            this.CreditE2.DefaultValue = "\"\"";
            // 
            // CreditE3
            // 
            this.CreditE3.ColumnName = "CreditE3";
            this.CreditE3.DefaultValue = "\"\"";
            // 
            // CreditE4
            // 
            this.CreditE4.ColumnName = "CreditE4";
            this.CreditE4.DefaultValue = "\"\"";
            // 
            // CreditE5
            // 
            this.CreditE5.ColumnName = "CreditE5";
            this.CreditE5.DefaultValue = "\"\"";
            // 
            // Currency
            // 
            this.Currency.ColumnName = "Currency";
            // 
            // CSVBooking
            // 
            this.CSVBooking.ColumnName = "CSVBooking";
            this.CSVBooking.DataType = typeof(object);
            // 
            // DebitVATCode
            // 
            this.DebitVATCode.ColumnName = "DebitVATCode";
            // 
            // CreditVATCode
            // 
            this.CreditVATCode.ColumnName = "CreditVATCode";
            // 
            // DebitVATIncl
            // 
            this.DebitVATIncl.ColumnName = "DebitVATIncl";
            this.DebitVATIncl.DataType = typeof(bool);
            // 
            // CreditVATIncl
            // 
            this.CreditVATIncl.ColumnName = "CreditVATIncl";
            this.CreditVATIncl.DataType = typeof(bool);
            // 
            // dataColumn1
            // 
            this.dataColumn1.ColumnName = "VoucherNumber";
            // 
            // dataColumn2
            // 
            this.dataColumn2.ColumnName = "BookingRule";
            this.dataColumn2.DefaultValue = "";
            // 
            // Accounts
            // 
            this.Accounts.Columns.AddRange(new System.Data.DataColumn[] {
            this.Id,
            this.Account,
            this.Description});
            this.Accounts.TableName = "Accounts";
            // 
            // Id
            // 
            this.Id.ColumnName = "Id";
            // 
            // Account
            // 
            this.Account.ColumnName = "Account";
            // 
            // Description
            // 
            this.Description.ColumnName = "Description";
            // 
            // vatCodes
            // 
            this.vatCodes.Columns.AddRange(new System.Data.DataColumn[] {
            this.guidDataColumn,
            this.codeDataColumn,
            this.descriptionDataColumn,
            this.rateDataColumn,
            this.coefficientDataColumn,
            this.vatCodeDataColumn});
            this.vatCodes.TableName = "VATCodes";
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
            // buttonOk
            // 
            resources.ApplyResources(this.buttonOk, "buttonOk");
            this.buttonOk.FlatAppearance.BorderColor = System.Drawing.Color.RoyalBlue;
            this.buttonOk.FlatAppearance.MouseOverBackColor = System.Drawing.Color.LightBlue;
            this.buttonOk.Image = global::FIBUGUI.Properties.Resources.check2_24;
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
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
            // CSVTransEditForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.vatCodeAddButton);
            this.Controls.Add(this.gridEX);
            this.Controls.Add(this.accountAddButton);
            this.Controls.Add(this.buttonShowCSVInfo);
            this.Controls.Add(this.buttonCollapseExpandGroup);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.panelHeader);
            this.Name = "CSVTransEditForm";
            this.ShowInTaskbar = false;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.panelHeader.ResumeLayout(false);
            this.panelHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridEX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CSVBookings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Accounts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vatCodes)).EndInit();
            this.ResumeLayout(false);

        }
	}
}
