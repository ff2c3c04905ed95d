/*
 * Shows imported bookings or payments in a grid bound to an in-memory DataSet, lets the user edit
 * them, and writes the edits back into the import. InitForm fills the account and VAT code lookup
 * tables, then adds one SwiftBookings row per booking or payment. In payment mode with a linked
 * debitor export, each payment also gets child rows in Documents, joined by the BookingDocument
 * relation (Id to ParentId), and UpdatePaymentRow spreads the payment amount over them. On OK,
 * verification copies each row back into its SwiftBooking object and checks payments; the save
 * button replaces the import's lists with the row objects.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using System.Data;
using FIBUExport.Configuration;
using FIBUExport.Transformation.Import;
using FIBUExport.Transformation.Export;
using FIBUGUI.GUI.Configuration.AccountManagement;
using FIBUGUI.GUI.Configuration.VATCodeManagement;
using FIBUExport.Configuration.VATCodeFolder;
using System.Xml;
using System.Linq;
using FIBUExport.Resources;
using System.Collections.Generic;
using AccountFolder = FIBUExport.Configuration.AccountFolder;

namespace FIBUGUI.GUI.Export.Swift
{
    public partial class SwiftTransEditForm : Form
    {
        private delegate void UpdateGridTable();

        private ImportSwift importSwift;
        private InfoForm infoForm;
        /// <summary>
        /// Starts false, and InitForm calls toggleExpandGroups once, so groups open expanded and
        /// this flag reads true afterwards.
        /// </summary>
        private bool groupsExpanded = false;
        /// <summary>
        /// Starts false, matching the collapsed state InitForm leaves the hierarchy in.
        /// </summary>
        private bool hierachyExpanded = false;
        private ListType listType;
        /// <summary>
        /// Set only when the export passed to the constructor implements ILinkedDebitorExport.
        /// Document rows, the context menu, coverage display and recalculation after edits all
        /// depend on it being non-null.
        /// </summary>
        private ILinkedDebitorExport linkedExport = null;
        /// <summary>
        /// Set by verification when the user answers Yes to the issue prompt. okButton_Click reads
        /// it right after that call.
        /// </summary>
        private bool retry = false;

        public SwiftTransEditForm()
        {
            InitializeComponent();
            // Keeps the selected row highlighted while the grid does not have focus, for example
            // while the info form is in front.
            gridEX.HideSelection = HideSelection.HighlightInactive;
        }
        
        /// <summary>
        /// InitForm reads importSwift, listType and linkedExport, so all three must be assigned
        /// before it runs. The export may be null, and then no document rows are created.
        /// </summary>
        public SwiftTransEditForm(ImportSwift importSwift, FIBUExport.Transformation.Export.Export export, ListType lType)
            : this()
        {
            this.importSwift = importSwift;
            listType = lType;
            if (export != null && export is ILinkedDebitorExport)
            {
                linkedExport = export as ILinkedDebitorExport;
            }

            infoForm = new InfoForm(Resource.GetString("S659"));
            InitForm();
            // Copied after InitForm because payment mode replaces the form title there.
            labelHeader.Text = Text;
            // Right-aligns the header label 6 pixels from the form's right edge and lifts it 3
            // pixels.
            labelHeader.Location = new System.Drawing.Point(Width - labelHeader.Width - 6, labelHeader.Location.Y - 3);

            // Relabels grid column index 3 with the display name of the first DateTime property
            // whose name matches the configured booking-date property. Later matches are ignored.
            foreach (ExtendedPropertyInfo extInfo in SwiftUmsatz.ExtendedPropertyInfoArray)
            {
                if (extInfo.PropertyType == typeof(DateTime) && extInfo.PropertyName == FibuSyncConfiguration.Instance.Settings.SwiftBookingDatePropertyName)
                {
                    gridEX.RootTable.Columns[3].Caption = extInfo.DisplayName;
                    break;
                }
            }
        }

        /// <summary>
        /// Spreads a payment row's Betrag over its document rows and sets CoverRatio on both
        /// levels. Only rows that are not ignored and are in the booking's currency count. Priority
        /// rows are covered first, and normal rows share whatever is left. Example: booking 150, a
        /// priority document open for 100, and normal documents open for 80 and 20. The priority
        /// ratio 1.5 is capped to 1, giving 100. The normal ratio is (150-100)/100 = 0.5, giving 40
        /// and 10. The remainder is 0. Each document row must hold non-null Ignore, HighPriority
        /// and OpAmount values and a parseable DeadlineDate.
        /// </summary>
        private void UpdatePaymentRow(DataRow row)
        {
            DataRow[] dataRows = GetDocumetRows(row);

            string bookingCurrency = row["Währung"].ToString();
            decimal bookingAmount  = (decimal)row["Betrag"];
            bool isMixedCurrency = false;

            decimal sumPrioOpAmount = 0;
            List<DataRow> rowsPrio = new List<DataRow>();
            decimal sumOpAmount = 0;
            List<DataRow> rows = new List<DataRow>();
            // Starts at DateTime.MinValue, so the first counted row with any later deadline
            // becomes the adjustment candidate.
            DateTime prioDeadline = new DateTime();

            decimal sumOpAmountTotal = 0;
            DataRow paymentRowToBeChanged = null;

            foreach (DataRow documentRow in dataRows)
            {
                bool ignore = (bool)documentRow["Ignore"];
                string docCurrency = documentRow["Currency"].ToString();

                if (!ignore)
                {
                    // A document in another currency only flags the mismatch and drops to zero
                    // coverage. Its open amount is left out of every sum.
                    if (bookingCurrency != docCurrency)
                    {
                        isMixedCurrency = true;
                        documentRow["CoverRatio"] = 0;
                        continue;
                    }

                    decimal opAmount = (decimal)documentRow["OpAmount"];
                    sumOpAmountTotal += opAmount;

                    DateTime docDeadline = DateTime.Parse(documentRow["DeadlineDate"].ToString());

                    if ((bool)documentRow["HighPriority"])
                    {
                        // Uses <= where normal rows use <. A priority row can therefore take over
                        // the candidate on an equal deadline, and a normal row needs a strictly
                        // later one.
                        if (prioDeadline <= docDeadline)
                        {
                            prioDeadline = docDeadline;
                            paymentRowToBeChanged = documentRow;
                        }
                        sumPrioOpAmount += opAmount;
                        rowsPrio.Add(documentRow);
                    }
                    else
                    {
                        if (prioDeadline < docDeadline)
                        {
                            prioDeadline = docDeadline;
                            paymentRowToBeChanged = documentRow;
                        }
                        sumOpAmount += opAmount;
                        rows.Add(documentRow);
                    }
                }

                if (ignore || (bookingCurrency != docCurrency))
                {
                    documentRow["CoverRatio"] = 0;
                }
            }

            // The payment's own ratio compares the whole amount with all counted open amounts and
            // is not capped. For example, 130 against 100 gives 1.3.
            row["CoverRatio"]     = getCoverRatio(bookingAmount, sumOpAmountTotal);
            row["CurrencyMismatch"] = isMixedCurrency;

            decimal coverRatio = getCoverRatio(bookingAmount, sumPrioOpAmount);
            SetCoverage(rowsPrio.ToArray(), coverRatio);

            // Normal rows share only what the priority rows did not consume. If priority sums
            // exceed the booking, this ratio goes negative and SetCoverage turns it into 0.
            coverRatio = getCoverRatio(bookingAmount - sumPrioOpAmount, sumOpAmount);
            SetCoverage(rows.ToArray(), coverRatio);

            decimal remainingAmount = bookingAmount;
            DataRow changeRow = null;

            foreach (DataRow documentRow in dataRows)
            {
                coverRatio = (decimal)documentRow["CoverRatio"];
                // Rows are rounded to cents. A partially covered row is rounded again to one
                // decimal, and the last such row is kept to absorb rounding drift. Math.Round here
                // uses banker's rounding.
                decimal calcAmount = Math.Round((decimal)documentRow["OpAmount"] * coverRatio, 2);
                if (calcAmount > 0 && coverRatio != 1)
                {
                    calcAmount = Math.Round(calcAmount, 1);
                    changeRow = documentRow;
                }

                documentRow["Amount"] = calcAmount;
                remainingAmount -= calcAmount;
            }

            // Example of drift: booking 100 over three normal documents of 40 each. Each gets
            // 33.333, which rounds to 33.33 and then to 33.3, so 99.9 in total and 0.1 left over.
            // The last partial row ends at 33.4.
            if (dataRows.Length > 0 && remainingAmount != 0)
            {
                // On overpayment, the surplus goes to the latest-deadline row, and its ratio is
                // recomputed above 1. Example: booking 130 and one document of 100 gives Amount
                // 130 and CoverRatio 1.3.
                if ((decimal)row["CoverRatio"] > 1 && paymentRowToBeChanged != null)
                {
                    decimal newAmount = (decimal)paymentRowToBeChanged["Amount"] + remainingAmount;
                    paymentRowToBeChanged["Amount"] = newAmount;
                    paymentRowToBeChanged["CoverRatio"] = getCoverRatio(newAmount, (decimal)paymentRowToBeChanged["OpAmount"]);
                }
                else if (changeRow != null)
                {
                    changeRow["Amount"] = (decimal)changeRow["Amount"] + remainingAmount;
                }
            }
        }

        /// <summary>
        /// Adds the payment row before its documents, so each child's ParentId already has a
        /// matching Id under the BookingDocument foreign key. Document rows are built only when a
        /// linked export exists and the payment has a document list.
        /// </summary>
        private void createDocumentRows(Payment p, object[] paymentRec)
        {
            DataRow paymentRow = swiftBookingTable.Rows.Add(paymentRec);
            if (linkedExport != null && p.Documents != null)
            {
                // Index 20 is the Id column, filled with a new Guid by getBookingRecords.
                Guid parentId = (Guid)paymentRec[20];
                foreach (PaymentDocument doc in p.Documents)
                {
                    object[] row = linkedExport.CreateDocumentRow(parentId, doc);
                    if (row != null)
                    {
                        // A null from CreateDocumentRow means no row is added for that document.
                        documentTable.Rows.Add(row);
                    }
                }
                UpdatePaymentRow(paymentRow);
            }
        }
        
        /// <summary>
        /// Returns actual divided by target, or 0 when the target is zero so nothing divides by
        /// zero. For example, 50 against 200 gives 0.25.
        /// </summary>
        private decimal getCoverRatio(decimal actualAmount, decimal targetAmount)
        {
            if (targetAmount != 0)
            {
                return actualAmount / targetAmount;
            }
            return 0;
        }

        /// <summary>
        /// Writes one clamped ratio to every row: 1 for values of 1 or more, the value itself
        /// between 0 and 1, and 0 otherwise.
        /// </summary>
        private void SetCoverage(DataRow[] rows, decimal coverage)
        {
            foreach(DataRow documentRow in rows)
            {
                if (coverage >= 1)
                {
                    documentRow["CoverRatio"] = 1;
                }
                else if (coverage > 0)
                {
                    documentRow["CoverRatio"] = coverage;
                }
                else
                {
                    documentRow["CoverRatio"] = 0;
                }
            }
        }

        /// <summary>
        /// Builds one SwiftBookings row. The array order must match the table's column order
        /// exactly, from Ignorieren through DocumentId. A SwiftPayment contributes its embedded
        /// booking and also fills the SwiftPayment column.
        /// </summary>
        private object[] getBookingRecords(object obj)
        {
            SwiftPayment swiftPayment = null;
            SwiftBooking swiftBooking = null;
            if (obj is SwiftPayment)
            {
                swiftPayment = (SwiftPayment)obj;
                swiftBooking = swiftPayment.SwiftBooking;
            }
            else if (obj is SwiftBooking)
            {
                swiftBooking = (SwiftBooking)obj;
            }
            // Shows the voucher column once any booking has a voucher number. Nothing here hides
            // it again.
            if (swiftBooking.VoucherNumberString != String.Empty)
            {
                gridEX.CurrentTable.Columns["VoucherNumber"].Visible = true;
            }

            // The debit side comes from the booking itself and the credit side from its
            // DetailBooking. A VAT code is blank when no VAT is required, and the Incl flag is the
            // inverse of VATExclusive. CoverRatio 0 and CurrencyMismatch false are placeholders
            // until UpdatePaymentRow runs.
            return new object[] { swiftBooking.Ignore,
                                            swiftBooking.DetailBooking.BookingText,
                                            swiftBooking.BookingDate,
                                            swiftBooking.DecimalAmount,
                                            swiftBooking.Element1.AccountNo,
                                            swiftBooking.Element2,
                                            swiftBooking.Element3,
                                            swiftBooking.Element4,
                                            swiftBooking.Element5,
                                            swiftBooking.DetailBooking.Element1.AccountNo,
                                            swiftBooking.DetailBooking.Element2,
                                            swiftBooking.DetailBooking.Element3,
                                            swiftBooking.DetailBooking.Element4,
                                            swiftBooking.DetailBooking.Element5,
                                            swiftBooking.Currency,
                                            swiftBooking,
                                            (swiftBooking.VATRequired ? swiftBooking.VATCode.Code : ""),
                                            (swiftBooking.DetailBooking.VATRequired ? swiftBooking.DetailBooking.VATCode.Code : ""),
                                            swiftBooking.Rulename,
                                            swiftBooking.Reference,
                                            System.Guid.NewGuid(),
                                            (swiftBooking.VATRequired ? !swiftBooking.VATExclusive : false),
                                            (swiftBooking.DetailBooking.VATRequired ? !swiftBooking.DetailBooking.VATExclusive : false),
                                            swiftBooking.VoucherNumberString,
                                            0,
                                            false,
                                            swiftPayment,
                                            swiftBooking.DocumentId };
        }

        /// <summary>
        /// Fills the lookup tables before the booking rows so the account and VAT drop-downs can
        /// resolve row values. Then it configures columns for the list type and adds the rows.
        /// </summary>
        private void InitForm()
        {
            gridEX.SuspendLayout();
            LoadAccountDropDown();
            LoadVATCodeDropDown();
            swiftBookingTable.Rows.Clear();
            switch (listType)
            {
                case ListType.Bookings:
                    gridEX.Hierarchical = false;
                    gridEX.CurrentTable.Columns["Reference"].Visible = false;
                    foreach (SwiftBooking sb in importSwift.Bookings)
                    {
                        swiftBookingTable.Rows.Add(getBookingRecords(sb));
                    }
                    break;
                case ListType.Payments:
                    Text = Resource.GetString("S970");
                    gridEX.Hierarchical = true;
                    gridEX.CurrentTable.Columns["Reference"].Visible = true;

                    // Hides the account and VAT columns for linked payments. The loop below sets
                    // E1 to E5 visibility again from the export's element info, so only the VAT
                    // code and VAT-incl columns stay hidden from this block.
                    if (linkedExport != null)
                    {
                        gridEX.ContextMenuStrip = contextMenu;
                        gridEX.CurrentTable.Columns["CoverRatio"].Visible = true;
                        gridEX.CurrentTable.Columns["E1Debit"].Visible = false;
                        gridEX.CurrentTable.Columns["E2Debit"].Visible = false;
                        gridEX.CurrentTable.Columns["E3Debit"].Visible = false;
                        gridEX.CurrentTable.Columns["E4Debit"].Visible = false;
                        gridEX.CurrentTable.Columns["E5Debit"].Visible = false;
                        gridEX.CurrentTable.Columns["DebitVATCode"].Visible = false;
                        gridEX.CurrentTable.Columns["DebitVATIncl"].Visible = false;
                        gridEX.CurrentTable.Columns["E1Credit"].Visible = false;
                        gridEX.CurrentTable.Columns["E2Credit"].Visible = false;
                        gridEX.CurrentTable.Columns["E3Credit"].Visible = false;
                        gridEX.CurrentTable.Columns["E4Credit"].Visible = false;
                        gridEX.CurrentTable.Columns["E5Credit"].Visible = false;
                        gridEX.CurrentTable.Columns["CreditVATCode"].Visible = false;
                        gridEX.CurrentTable.Columns["CreditVATIncl"].Visible = false;
                    }

                    foreach (SwiftPayment sp in importSwift.Payments)
                    {
                        createDocumentRows(sp, getBookingRecords(sp));
                    }
                    break;
            }

            // Element numbers run 1 to 5. A Debit/Credit column pair is shown and renamed only
            // when the current export describes that element.
            FIBUExport.Transformation.Export.Export export = ExportHelper.Instance.getExportInstance();
            for (int i = 1; i <= 5; i++)
            {
                ElementInfo ei = export.GetElementInfo(i);
                gridEX.CurrentTable.Columns[String.Format("E{0}Debit", i)].Visible = (ei != null);
                gridEX.CurrentTable.Columns[String.Format("E{0}Credit", i)].Visible = (ei != null);
                if (ei != null)
                {
                    gridEX.CurrentTable.Columns[String.Format("E{0}Debit", i)].Caption = ei.Name;
                    gridEX.CurrentTable.Columns[String.Format("E{0}Credit", i)].Caption = ei.Name;
                }
            }
            toggleExpandHierarchyButton.Visible = gridEX.Hierarchical;
            if (gridEX.Hierarchical)
            {
                // The final call leaves all records collapsed, which matches hierachyExpanded
                // being false.
                gridEX.BindingContext = new BindingContext();
                gridEX.ExpandRecords();
                gridEX.CollapseRecords();
            }
            // Flips the initial false state, so groups start expanded.
            toggleExpandGroups();
            gridEX.ResumeLayout();
        }

        private void LoadAccountDropDown()
        {
            accountsTable.Rows.Clear();
            // Sorts the shared configuration list in place before copying Id, number and
            // description. Clearing first lets this run again after a new account is added without
            // duplicating rows.
            FibuSyncConfiguration.Instance.AccountStructure.Accounts.Sort();
            foreach (AccountFolder.Account a in FibuSyncConfiguration.Instance.AccountStructure.Accounts)
            {
                accountsTable.Rows.Add(new object[] { a.Id, a.AccountNo, a.Description });
            }
            ((GridEX)gridEX.DropDowns["accountsDropDown"]).SetDataBinding(dataSet, "Accounts");
        }

        private void LoadVATCodeDropDown()
        {
            vatCodesTable.Rows.Clear();
            FibuSyncConfiguration.Instance.VATCodeStructure.VATCodes.Sort();
            foreach (VATCode c in FibuSyncConfiguration.Instance.VATCodeStructure.VATCodes)
            {
                // The last column holds the VATCode object itself next to its copied fields.
                vatCodesTable.Rows.Add(new object[] { c.Guid, c.Code, c.Description, c.Rate, c.Coefficient, c });
            }
            ((GridEX)gridEX.DropDowns["vatCodeDropDown"]).SetDataBinding(dataSet, "VATCodes");
        }

        /// <summary>
        /// Applies only in payment mode and skips ignored bookings. With external data, the
        /// document split is recomputed and copied into each PaymentDocument. A document whose
        /// amount is 0 is forced to Ignore. The payment is valid if at least one document stays
        /// active. Without external data, a non-empty reference is enough. An invalid payment is
        /// flagged SaveAndRemove and added to the issue list.
        /// </summary>
        private void verifyPayment(DataRow dataRow, SwiftBooking swiftBooking, List<SwiftBooking> bookingIssueList)
        {
            if (this.listType == ListType.Payments)
            {
                SwiftPayment payment = GetPayment(dataRow);
                if (!swiftBooking.Ignore)
                {
                    bool valid = false;
                    if (payment.ExtDataRequired)
                    {
                        UpdatePaymentRow(dataRow);
                        foreach(DataRow document in GetDocumetRows(dataRow))
                        {
                            // Update Document from DataRow
                            PaymentDocument doc = document["Document"] as PaymentDocument;
                            doc.Ignore = (bool)document["Ignore"];
                            doc.HighPriority = (bool)document["HighPriority"];
                            doc.Amount = (decimal)document["Amount"];

                            if(doc.Amount == 0)
                            {
                                doc.Ignore = true;
                            }

                            if(doc.Ignore == false)
                            {
                                valid = true;
                            }
                        }
                    }
                    else if (swiftBooking.Reference.Length > 0)
                    {
                        valid = true;
                    }
                    payment.SaveAndRemove = !valid;
                    if (!valid)
                    {
                        bookingIssueList.Add(swiftBooking);
                    }
                }
            }
        }

        /// <summary>
        /// Writes the grid values back into the SwiftBooking stored in the row, changing that
        /// object, and returns it. Accounts are looked up by account number. An empty VAT code
        /// clears VATCode on that side. Otherwise the Incl flag becomes VATExclusive inverted. The
        /// voucher number goes to the detail booking.
        /// </summary>
        private SwiftBooking GetBooking(DataRow dataRow)
        {
            SwiftBooking swiftBooking = (SwiftBooking)dataRow["SwiftBooking"];
            swiftBooking.Ignore = (bool)dataRow["Ignorieren"];
            swiftBooking.DetailBooking.BookingText = dataRow["Buchungstext"].ToString();
            swiftBooking.Element1 = FibuSyncConfiguration.Instance.AccountStructure.getAccountByAccountNo(dataRow["E1Debit"].ToString());
            if (dataRow["DebitVATCode"].ToString() != String.Empty)
            {
                swiftBooking.VATCode = FibuSyncConfiguration.Instance.VATCodeStructure.GetByVATCode(dataRow["DebitVATCode"].ToString());
                swiftBooking.VATExclusive = !(bool)dataRow["DebitVATIncl"];
            }
            else
            {
                swiftBooking.VATCode = null;
            }
            swiftBooking.Element2 = dataRow["E2Debit"].ToString();
            swiftBooking.Element3 = dataRow["E3Debit"].ToString();
            swiftBooking.Element4 = dataRow["E4Debit"].ToString();
            swiftBooking.Element5 = dataRow["E5Debit"].ToString();
            swiftBooking.DetailBooking.Element1 = FibuSyncConfiguration.Instance.AccountStructure.getAccountByAccountNo(dataRow["E1Credit"].ToString());
            if (dataRow["CreditVATCode"].ToString() != String.Empty)
            {
                swiftBooking.DetailBooking.VATCode = FibuSyncConfiguration.Instance.VATCodeStructure.GetByVATCode(dataRow["CreditVATCode"].ToString());
                swiftBooking.DetailBooking.VATExclusive = !(bool)dataRow["CreditVATIncl"];
            }
            else
            {
                swiftBooking.DetailBooking.VATCode = null;
            }
            swiftBooking.DetailBooking.Element2 = dataRow["E2Credit"].ToString();
            swiftBooking.DetailBooking.Element3 = dataRow["E3Credit"].ToString();
            swiftBooking.DetailBooking.Element4 = dataRow["E4Credit"].ToString();
            swiftBooking.DetailBooking.Element5 = dataRow["E5Credit"].ToString();
            swiftBooking.Reference = dataRow["Reference"].ToString();
            swiftBooking.DocumentId = dataRow["DocumentId"].ToString();
            swiftBooking.DetailBooking.VoucherNumberString = dataRow["VoucherNumber"].ToString();
            return swiftBooking;
        }

        /// <summary>
        /// Returns the stored payment without copying grid edits back, unlike GetBooking.
        /// </summary>
        private SwiftPayment GetPayment(DataRow dataRow)
        {
            SwiftPayment swiftPayment = (SwiftPayment)dataRow["SwiftPayment"];

            return swiftPayment;
        }

        /// <summary>
        /// Keeps the table's row order, with each row written back through GetBooking.
        /// </summary>
        private List<SwiftBooking> GetBookings()
        {
            List<SwiftBooking> sb = new List<SwiftBooking>();
            foreach (DataRow dataRow in swiftBookingTable.Rows)
            {
                sb.Add(GetBooking(dataRow));
            }
            return sb;
        }

        private List<SwiftPayment> GetPayments()
        {
            List<SwiftPayment> sb = new List<SwiftPayment>();
            foreach (DataRow dataRow in swiftBookingTable.Rows)
            {
                sb.Add(GetPayment(dataRow));
            }
            return sb;
        }

        /// <summary>
        /// Writes every row back in both modes, but only payment mode can fail. If this is not a
        /// new import and every row has an issue, an error is shown and the form stays open. An
        /// empty table counts as this case, because 0 equals 0. Fewer issues give invalid, and a
        /// Yes answer requests a retry.
        /// </summary>
        private bool verification()
        {
            retry = false;
            bool valid = true;
            List<SwiftBooking> bookingIssueList = new List<SwiftBooking>();
            foreach (DataRow row in swiftBookingTable.Rows)
            {
                SwiftBooking swiftBooking = GetBooking(row);
                verifyPayment(row, swiftBooking, bookingIssueList);
            }


            if (this.listType == ListType.Payments)
            {
                Int32 count = bookingIssueList.Count;
                if (!importSwift.IsNewImport && swiftBookingTable.Rows.Count == count)
                {
                    MessageBox.Show(this, Resource.GetString("S971"), Resource.GetString("S263"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                else if (count > 0)
                {
                    valid = false;
                    if (MessageBox.Show(this, String.Format(Resource.GetString("S973"), count.ToString()),
                        Resource.GetString("S971"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                    {
                        retry = true;
                    }
                }
            }

            return valid;
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            bool valid = verification();

            // Retry is checked before valid because a retry request always comes with valid false.
            // Setting DialogResult closes the modal form. When it is not set, the form stays open
            // for corrections.
            if (retry)
            {
                DialogResult = DialogResult.Retry;
                return;
            }

            if (valid)
            {
                DialogResult = DialogResult.OK;
            }
        }

        private void showSwiftDetailsForm_Click(object sender, EventArgs e)
        {
            // Shows the info form without blocking, owned by this form, and then fills it for the
            // current row.
            if (!infoForm.Visible)
            {
                infoForm.Show(this);
            }
            infoForm.BringToFront();
            refreshSwiftDetails();
        }

        private void gridEX_SelectionChanged(object sender, EventArgs e)
        {
            refreshSwiftDetails();
        }

        /// <summary>
        /// Does nothing while the info form is hidden. When there is no current bound row, an empty
        /// document is shown.
        /// </summary>
        private void refreshSwiftDetails()
        {
            XmlDocument doc = new XmlDocument();
            if (infoForm.Visible)
            {
                GridEXRow row = gridEX.GetRow();
                if (row != null)
                {
                    var v = row.DataRow as DataRowView;
                    if (v != null)
                    {
                        SwiftBooking sb = (SwiftBooking)v["SwiftBooking"];
                        XmlNode sbNode = doc.CreateElement("SwiftBookings");
                        // Wraps the booking's details in a SwiftBookings root element before
                        // handing the XML to the info form.
                        sbNode.AppendChild(sb.SwiftUmsatz.GetIgnoredSwitchBookings(doc, "SwiftBooking", true));
                        doc.AppendChild(sbNode);
                    }
                }
                infoForm.ShowHTML(doc, Resource.GetString("S660"));
            }
        }

        private void newAccountButton_Click(object sender, EventArgs e)
        {
            AccountAddForm addForm = new AccountAddForm(new AccountFolder.Account());
            if (addForm.ShowDialog() == DialogResult.OK)
            {
                // The account list is reloaded from configuration only on OK, so the new account
                // appears in the drop-down.
                LoadAccountDropDown();
            }
        }

        private void vatCodeAddButton_Click(object sender, EventArgs e)
        {
            VATCode vatCode = new VATCode();
            VATCodeAddForm addForm = new VATCodeAddForm(vatCode);
            if (addForm.ShowDialog() == DialogResult.OK)
            {
                // Copies the dialog's fields into the new code, registers it in the configuration
                // and reloads the drop-down.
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
        
        private void toggleExpandGroupsButton_Click(object sender, EventArgs e)
        {
            toggleExpandGroups();
        }

        /// <summary>
        /// Flips the grid's groups and the flag together and sets the button text to the opposite
        /// action.
        /// </summary>
        private void toggleExpandGroups()
        {
            if (groupsExpanded)
            {
                gridEX.CollapseGroups();
                groupsExpanded = false;
                toggleExpandGroupsButton.Text = Resource.GetString("S275");
            }
            else
            {
                gridEX.ExpandGroups();
                groupsExpanded = true;
                toggleExpandGroupsButton.Text = Resource.GetString("S276");
            }
        }

        /// <summary>
        /// Works like toggleExpandGroups but expands or collapses hierarchical child records.
        /// </summary>
        private void toggleExpandHierarchy(object sender, EventArgs e)
        {
            if (hierachyExpanded)
            {
                gridEX.CollapseRecords();
                hierachyExpanded = false;
                toggleExpandHierarchyButton.Text = Resource.GetString("S280");
            }
            else
            {
                gridEX.ExpandRecords();
                hierachyExpanded = true;
                toggleExpandHierarchyButton.Text = Resource.GetString("S281");
            }
        }

        /// <summary>
        /// Returns null when the grid has no current row or that row is not backed by a
        /// DataRowView.
        /// </summary>
        private DataRow GetCurrentDataRow()
        {
            DataRow currentRow = null;
            if (gridEX.CurrentRow == null)
            {
                return currentRow;
            }
            DataRowView rowView = gridEX.CurrentRow.DataRow as DataRowView;
            if (rowView != null)
            {
                currentRow = rowView.Row;
            }

            return currentRow;
        }

        /// <summary>
        /// Returns null for a null row instead of calling into it.
        /// </summary>
        private DataRow GetParentRow(DataRow dataRow, string relation)
        {
            DataRow parentRow = null;
            if (dataRow != null)
            {
                parentRow = dataRow.GetParentRow(relation);
            }

            return parentRow;
        }

        /// <summary>
        /// Follows the BookingDocument relation from a payment's Id to the document rows with that
        /// ParentId.
        /// </summary>
        private DataRow[] GetDocumetRows(DataRow dataRow)
        {
            return dataRow.GetChildRows("BookingDocument");
        }

        /// <summary>
        /// Resolves the payment row for the current selection. If a document row is selected, its
        /// parent is returned; otherwise the current row itself. Returns null outside payment mode
        /// or without a linked export, which turns off adding documents and recalculation.
        /// </summary>
        private DataRow GetDocumentsParentRow()
        {
            if (listType == ListType.Payments)
            {
                if (linkedExport != null)
                {
                    DataRow paymentRow = GetParentRow(GetCurrentDataRow(), "BookingDocument");
                    if (paymentRow != null)
                    {
                        return paymentRow;
                    }

                    return GetCurrentDataRow();
                }
            }

            return null;
        }

        private void menuItemAddDocument_Click(object sender, EventArgs e)
        {
            DataRow dataRow = GetDocumentsParentRow();
            if (dataRow != null)
            {
                Payment swiftPayment = (SwiftPayment)dataRow["SwiftPayment"];
                // Passes the payment by ref so the dialog can replace it. The new document is
                // expected to be last in its Documents list.
                SwiftAddDocumentForm addForm = new SwiftAddDocumentForm(linkedExport, ref swiftPayment);
                if (addForm.ShowDialog(this) == DialogResult.OK)
                {
                    // Uses the payment row's Id as parent so the new row joins the relation, then
                    // redistributes the amount.
                    object[] row = linkedExport.CreateDocumentRow((Guid)dataRow["Id"], swiftPayment.Documents[swiftPayment.Documents.Count - 1]);
                    if (row != null)
                    {
                        documentTable.Rows.Add(row);
                        UpdatePaymentRow(dataRow);
                    }
                }
            }
        }

        /// <summary>
        /// While booking text is edited in simplified mode, the cell font grows to 20 and the
        /// column triples in width.
        /// </summary>
        private void gridEX_EditingCell(object sender, EditingCellEventArgs e)
        {
            if (FibuSyncConfiguration.Instance.Settings.SimplifyBookingTextEditMode && e.Column.Key.Equals("Buchungstext"))
            {
                GridEXFormatStyle editFormat = new GridEXFormatStyle();
                editFormat.FontSize = 20;
                gridEX.GetRow().Cells["Buchungstext"].FormatStyle = editFormat;
                e.Column.Width = e.Column.Width * 3;
            }
        }

        /// <summary>
        /// Undoes the enlargement with font size 8 and a third of the width. Tripling before
        /// dividing makes the width round trip exact, for example 101 to 303 and back to 101.
        /// </summary>
        private void gridEX_CellEdited(object sender, ColumnActionEventArgs e)
        {
            if (FibuSyncConfiguration.Instance.Settings.SimplifyBookingTextEditMode && e.Column.Key.Equals("Buchungstext"))
            {
                GridEXFormatStyle fontFormat = new GridEXFormatStyle();
                fontFormat.FontSize = 8;
                gridEX.GetRow().Cells["Buchungstext"].FormatStyle = fontFormat;
                e.Column.Width = e.Column.Width / 3;
            }
        }

        /// <summary>
        /// After any record edit, recomputes the distribution for the affected payment.
        /// </summary>
        private void gridEX_RecordUpdated(object sender, EventArgs e)
        {
            DataRow rowParent = GetDocumentsParentRow();
            if (rowParent != null)
            {
                UpdatePaymentRow(rowParent);
            }
        }

        /// <summary>
        /// Replaces the import's lists with the row objects. In booking mode, edits are written
        /// back through GetBooking first. The designer gives this button DialogResult.Abort, so a
        /// click also closes the modal form with Abort.
        /// </summary>
        private void saveButton_Click(object sender, EventArgs e)
        {
            switch (listType)
            {
                case ListType.Bookings:
                    importSwift.Bookings.Clear();
                    importSwift.Bookings.AddRange(GetBookings());
                    break;
                case ListType.Payments:
                    importSwift.Payments.Clear();
                    importSwift.Payments.AddRange(GetPayments());
                    break;
            }
        }
    }
}
