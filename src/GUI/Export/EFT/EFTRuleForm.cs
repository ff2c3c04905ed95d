/*
 * Runs a wizard that creates a new EFT booking rule or edits an existing one. It collects the
 * rule's name and posting type, the branches and products it covers, and its source, amount and
 * posting-date settings, then per-row accounts, VAT codes and elements for a source side and a
 * destination side. LoadForm fills the branch and product grids and the settings combos from
 * FibuSyncConfiguration and the rule, and each page's ShowFromNext handler re-runs that page's
 * validation to set ruleWizard.NextEnabled. The source and destination grids are bound to two
 * DataTables built by LoadGridEX, and each source row is paired with one destination row through a
 * shared Guid in their Id column; validation, copying and saving all look rows up by that key.
 * Edits stay in the form until the end page is closed forward, when SaveEFTBookingRuleToObject
 * writes them into the rule passed to the constructor, while the end page's overview is built from
 * a separate rule object.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using Gui.Wizard;
using Abrantix.EFTConnect;
using FIBUExport.Common;
using FIBUExport.Configuration;
using FIBUExport.Configuration.AccountFolder;
using FIBUExport.Configuration.Export;
using FIBUExport.Configuration.Export.EFT;
using FIBUExport.Configuration.ItemLabelFolder;
using FIBUExport.Configuration.OrganizationFolder;
using FIBUExport.Configuration.ProductFolder;
using FIBUExport.Configuration.VoucherNumberFolder;
using FIBUExport.Resources;
using FIBUExport.Transformation.Export;
using FIBUGUI.CustomControls;
using FIBUGUI.FormModels;
using FIBUGUI.GUI.Configuration.ItemLabelManagement;
using Janus.Windows.EditControls;
using Janus.Windows.GridEX;
using Drawing = System.Drawing;
using FIBUGUI.Properties;
using FIBUGUI.GUI.Configuration;

namespace FIBUGUI.GUI.Export.EFT
{
    /// <summary>
    /// Edits the EFTBookingRule handed to the constructor; the object is only written back in
    /// endPage_CloseFromNext, so cancelling the wizard leaves its settings as they were apart from
    /// the emptied description of a new rule.
    /// </summary>
    public class EFTRuleForm : System.Windows.Forms.Form
    {
        // key of the booking text column in the rule grids
        private const string ColumnDescription = "Buchungstext";

        // stores information about the booking rule
        private EFTBookingRule bookingRule;
        // will be set to false if existing rule shoul be changed
        private bool isNewRuleMode;
        // saves complete branch information for branch grid
        private readonly List<CPBranch> allBranches = new List<CPBranch>();
        // saves complete product information for product grid
        private readonly List<Product> allProducts = new List<Product>();
        // Stores a list of the selectable posting levels
        private List<EFTPostingLevel> postingLevels = new List<EFTPostingLevel>();
        // information about booking text place holders
        private BookingTextHelpForm bookingTextHelpForm;
        // information about item label
        private ItemLabel itemLabel;
        // account control used in inline edit in the gridex
        private AccountControl inTableAccountCtrl;
        // vat code control used in inline edit in the gridex
        private VATCodeControl inTableVATCodeCtrl;
        // current cell is used to select the value for some cells from the other grid ex
        private GridEXCell currentCell = null;
        /// <summary>
        /// Row whose E1 or VAT cell last opened one of the inline edit controls; OnValueEntered
        /// uses it to find the grid whose column focus must be nudged.
        /// </summary>
        private GridEXRow rowInEditMode;
        /// <summary>
        /// Active PMS endpoints, read once in LoadForm; the branch grid shows its EndpointPMS
        /// column only when more than one endpoint is active.
        /// </summary>
        private List<EndpointPMS> pmsEndpoints;

        /// <summary>
        /// Creates a EFTRule Form. It is used to create a new EFT booking rule
        /// or process changes to an existing booking rule
        /// </summary>
        /// <param name="bookingRule">
        /// Existing EFT booking rule or a new bookingrule without values
        /// </param>
        /// <param name="isNewRule">
        /// Is determinated if the form should create a new EFT booking rule
        /// or processing changes to an existing one.
        /// </param>
        public EFTRuleForm(EFTBookingRule bookingRule, bool isNewRule)
        {
            // Must run first, because every later step reads or fills controls that
            // InitializeComponent creates.
            InitializeComponent();
            this.bookingRule = bookingRule;
            isNewRuleMode = isNewRule;

            // delete first page from wizard if an existing rule should changed
            if (!isNewRuleMode)
            {
                // Index 0 is startPage in the designer's page order, so editing starts on
                // ruleDetailsPage; because that page is then shown without a Next click, its
                // validation is run directly on the next line instead of through ShowFromNext.
                ruleWizard.Pages.RemoveAt(0);
                // go the first page from wizard
                ruleDetailsPage_ShowFromNext(ruleWizard, EventArgs.Empty);
                // Window title for edit mode, taken from the resource table.
                Text = Resource.GetString("S583");
            }
            else
            {
                // Window title for create mode, taken from the resource table.
                Text = Resource.GetString("S579");
                // Gives a new rule a non-null description, so the Trim call in ValidatePage2 works
                // and any name the user types differs from it and goes through the uniqueness
                // check.
                bookingRule.Description = "";
            }
            // Grids, combos and page controls are filled only after the wizard's page list and
            // mode are settled above.
            LoadForm();
        }

        /// <summary>
        /// Fills every page from configuration and from bookingRule; the order matters because the
        /// posting-level and amount-type combos read the source type that LoadSourceTypeComboBox
        /// selects, and LoadData runs last over fully built combos.
        /// </summary>
        private void LoadForm()
        {
            // save all branches into list
            foreach (var central in FibuSyncConfiguration.Instance.OrganizationStructure.getCPCentrals())
            {
                // Branches of all centrals are flattened into one list; LoadGridEX iterates this
                // list, so its order is the row order of the rule grids.
                allBranches.AddRange(central.getCPBranches().Cast<CPBranch>());
            }

            // save all products into list
            allProducts.AddRange(FibuSyncConfiguration.Instance.ProductPool.ActiveProducts);

            // controller for inline editing rows
            inTableAccountCtrl = new AccountControl(BorderStyle.None);
            // Both inline edit controls report a finished entry through OnValueEntered, which
            // moves the grid's column focus away and back so the grid takes the value.
            inTableAccountCtrl.OnAccountEntered += new EventHandler(OnValueEntered);
            inTableVATCodeCtrl = new VATCodeControl(BorderStyle.None);
            inTableVATCodeCtrl.OnVATCodeEntered += new EventHandler(OnValueEntered);

            // information about place holder for booking texts
            bookingTextHelpForm = new BookingTextHelpForm(
                BookingTextHelpForm.HelpText.EFT);

            // Materialised once so LoadBranchGridEX can count the endpoints.
            pmsEndpoints = EftPMS.GetActiveEndpoints().ToList();

            // The branch and product grids must be loaded before any rule grid is built, because
            // LoadGridEX reads their checked rows.
            LoadBranchGridEX();
            LoadProductGridEX();
            LoadBookingTypeComboBox(bookingRule.DCFlag);
            // Selects the rule's source type; the two combos below depend on
            // sourceTypeComboBox.SelectedValue being set here.
            LoadSourceTypeComboBox(bookingRule.EFTSource);
            LoadCompoundLevelComboBox();
            // Casts the selected source type and throws if none is selected, so it cannot run
            // before the source-type combo is filled.
            LoadPostingLevelComboBox();
            // Builds the amount-type list for the current source type; only afterwards can the
            // stored amount type be matched by text.
            LoadAmountTypeComboBox();

            // Selects the item whose display text equals the rule's stored amount source; if that
            // type is not offered for the source type, no item matches and ValidatePage5 marks the
            // combo.
            amountTypeComboBox.Text = Resource.GetEnumString(bookingRule.AmountSource);

            // The export instance supplies the names of up to five accounting elements used as
            // column captions below.
            var exportInstance = ExportHelper.Instance.getExportInstance();
            int bookingTextLimit =
                FibuSyncConfiguration.Instance.Settings.BookingTextLimit;
            // Booking texts typed into either rule grid are capped at the configured limit.
            gridEXSources.CurrentTable.Columns[ColumnDescription]
                         .MaxLength = bookingTextLimit;
            gridEXDestinations.CurrentTable.Columns[ColumnDescription]
                              .MaxLength = bookingTextLimit;

            // Maps element numbers 1 to 5 onto the grid columns E1 to E5 of both rule grids; for i
            // = 3 the column "E3" gets the element's name as caption, or is hidden in both grids
            // when GetElementInfo(3) returns null.
            for (int i=1; i<=5; ++i)
            {
               ElementInfo elementInfo = exportInstance.GetElementInfo(i);
               string columnName = "E" + i;
               GridEXColumn columnSources = gridEXSources.CurrentTable.Columns[columnName];
               GridEXColumn columnDestinations = gridEXDestinations.CurrentTable.Columns[columnName];
               if (elementInfo != null)
               {
                  // Replaces the caption set in the designer, so the visible heading follows the
                  // export's element name rather than the column key.
                  columnSources.Caption = elementInfo.Name;
                  columnDestinations.Caption = elementInfo.Name;
               }
               else
               {
                  // A hidden column still exists and is still read and written by the save and
                  // validation code.
                  columnSources.Visible = false;
                  columnDestinations.Visible = false;
               }
            }

            // LoadData runs last so the values it sets are not overwritten by the combo and grid
            // loaders.
            LoadData();
        }

        /// <summary>
        /// Fills the branch selection grid: headings come from each BranchModel property's
        /// DisplayName attribute, one BranchModel is added per branch in allBranches, and rows are
        /// pre-checked when the rule already contains the branch.
        /// </summary>
        private void LoadBranchGridEX()
        {
            // use caption from display name attribute for column heading
            foreach (System.Reflection.PropertyInfo property in
                typeof(BranchModel).GetProperties())
            {
                foreach (System.ComponentModel.DisplayNameAttribute attribute
                    in property.GetCustomAttributes(
                    typeof(System.ComponentModel.DisplayNameAttribute), true
                    ))
                {
                    // make sure col with property name exists in GridEX 
                    GridEXColumn column = branchGridEX.CurrentTable
                        .Columns[property.Name];
                    // Properties with a DisplayName but no grid column of the same name are
                    // skipped.
                    if (column != null)
                    {
                        column.Caption = attribute.DisplayName;
                    }
                }
            }

            // bind data to source
            branchGridEX.CurrentTable.Columns[nameof(BranchModel.EndpointPMS)].Visible = pmsEndpoints.Count > 1;
            // One model per branch; the models wrap the CPBranch objects themselves, which
            // GetSelectedBranches later returns unchanged.
            foreach (CPBranch cpBranch in allBranches)
            {
                var branchModel = new BranchModel(cpBranch);
                branchModelBindingSource.Add(branchModel);
            }

            // Gives the grid its own BindingContext when it has none, so the rows can be read and
            // checked below while the form is still being constructed.
            if (branchGridEX.BindingContext == null)
            {
                branchGridEX.BindingContext = new System.Windows.Forms.BindingContext();
            }

            // set rows to previously selected value
            foreach (GridEXRow gridEXRow in branchGridEX.GetDataRows())
            {
                CPBranch branch = ((BranchModel)gridEXRow.DataRow).BusinessObject;
                // Pre-checks only branches the rule already holds; for a new rule with no branches
                // every row starts unchecked and ValidatePage3 keeps Next disabled until one is
                // checked.
                gridEXRow.IsChecked = bookingRule.CPBranches.Contains(branch);
            }

            // Only moves to the first row when the grid has rows.
            if (branchGridEX.RowCount > 0)
            {
                branchGridEX.Row = 0;
            }
        }

        /// <summary>
        /// Returns the branches of all checked rows in grid order; validation, grid building,
        /// saving and ContainsTopasBranches all read the selection live from the grid through this
        /// method.
        /// </summary>
        private List<CPBranch> GetSelectedBranches()
        {
            var result = new List<CPBranch>();

            foreach (GridEXRow gridEXRow in branchGridEX.GetCheckedRows())
            {
                result.Add(((BranchModel)gridEXRow.DataRow).BusinessObject);
            }

            return result;
        }

        /// <summary>
        /// Product counterpart of GetSelectedBranches: the products of all checked rows, in grid
        /// order.
        /// </summary>
        private List<Product> GetSelectedProducts()
        {
            var result = new List<Product>();

            foreach (GridEXRow gridEXRow in productGridEX.GetCheckedRows())
            {
               result.Add(((ProductModel)gridEXRow.DataRow).BusinessObject);
            }
            return result;
        }

        /// <summary>
        /// Fills the product grid the same way as the branch grid, with captions from
        /// ProductModel's DisplayName attributes and rows pre-checked from the rule's products.
        /// </summary>
        private void LoadProductGridEX()
        {
            // use caption from display name attribute for column heading 
            foreach (System.Reflection.PropertyInfo property in
                typeof(ProductModel).GetProperties()
                )
            {
                foreach (System.ComponentModel.DisplayNameAttribute attribute
                    in property.GetCustomAttributes(
                    typeof(System.ComponentModel.DisplayNameAttribute), true
                    ))
                {
                    // make sure col with property name exists in GridEX
                    var column = productGridEX.CurrentTable
                        .Columns[property.Name];
                    if (column != null)
                    {
                        column.Caption = attribute.DisplayName;
                    }
                }
            }

            // bind data to source
            foreach (Product product in allProducts)
            {
                var productModel = new ProductModel(product);
                productModelBindingSource.Add(productModel);
            }

            if (productGridEX.BindingContext == null)
            {
                productGridEX.BindingContext =
                    new System.Windows.Forms.BindingContext();
            }

            // set rows to previously selected value
            foreach (GridEXRow gridEXRow in productGridEX.GetDataRows())
            {
                Product product = ((ProductModel)gridEXRow.DataRow).BusinessObject;
               // A product is pre-checked only when the rule's product list contains that same
               // product.
               gridEXRow.IsChecked = bookingRule.Products.Contains(product);
            }

            // Unlike the branch grid, the first row is selected without checking the row count.
            productGridEX.Row = 0;
        }

        private void LoadSourceTypeComboBox(EFTSourceType sourceType)
        {
            // Items are cleared first so repeated calls do not append duplicates.
            sourceTypeComboBox.Items.Clear();

            foreach (EFTSourceType source in Enum.GetValues(typeof(EFTSourceType)))
            {
                // Every value of EFTSourceType is offered, with its localised text as label and
                // the enum value as item value.
                sourceTypeComboBox.Items.Add(Resource.GetEnumString(source), source);

                // The stored source type is selected by setting the matching text, as the other
                // combo loaders do.
                if (source == sourceType)
                {
                    sourceTypeComboBox.Text = Resource.GetEnumString(source);
                }
            }
        }

        /// <summary>
        /// Offers every ConsolidationLevel and selects the rule's stored level by its text.
        /// </summary>
        private void LoadCompoundLevelComboBox()
        {
            ConsolidationLevel consolidationLevel =
                bookingRule.ConsolidationLevel;
            compoundLevelComboBox.Items.Clear();

            foreach (ConsolidationLevel level in
                System.Enum.GetValues(typeof(ConsolidationLevel)))
            {
                compoundLevelComboBox.Items.Add(Resource.GetEnumString(level), level);

                if (level == consolidationLevel)
                {
                    compoundLevelComboBox.Text = Resource.GetEnumString(level);
                }
            }
        }

        /// <summary>
        /// Rebuilds the posting-date choices for the selected source type. For example DEPOSIT
        /// yields TransactionDate, DepositPostingDate, FileTransferDate and FileCreationDate, plus
        /// PaymentTransactionDate when IsNKTU is set, so five items; PAYMENT without IsNKTU yields
        /// only the two file dates.
        /// </summary>
        private void LoadPostingLevelComboBox()
        {
            dateLevelComboBox.Items.Clear();
            // postingLevels is kept in the same order as the combo items so
            // UpdatePostingLevelSelection can search it.
            postingLevels.Clear();

            // Unboxing a null SelectedValue throws, so a source type must already be selected.
            EFTSourceType eftSourceType =
                (EFTSourceType)sourceTypeComboBox.SelectedValue;

            // REVENUE gets only DepositPostingDate before the common entries, and PAYMENT gets
            // none.
            switch (eftSourceType)
            {
                case EFTSourceType.DEPOSIT:
                case EFTSourceType.OUT_DEPOSIT:
                    postingLevels.Add(EFTPostingLevel.TransactionDate);
                    postingLevels.Add(EFTPostingLevel.DepositPostingDate);
                    break;
                case EFTSourceType.REVENUE:
                    postingLevels.Add(EFTPostingLevel.DepositPostingDate);
                    break;
                case EFTSourceType.PAYMENT:
                    break;
                default:
                    // Any source type not listed above is rejected rather than given the common
                    // entries only.
                    throw new System.NotSupportedException();
            }

            // These two file dates are offered for every supported source type.
            postingLevels.Add(EFTPostingLevel.FileTransferDate);
            postingLevels.Add(EFTPostingLevel.FileCreationDate);
            // PaymentTransactionDate is appended last and only under the IsNKTU setting.
            if (FibuSyncConfiguration.Instance.Settings.IsNKTU)
            {
                postingLevels.Add(EFTPostingLevel.PaymentTransactionDate);
            }
            foreach (EFTPostingLevel postingLevel in postingLevels)
            {
                string text = Resource.GetEnumString(postingLevel);
                dateLevelComboBox.Items.Add(text, postingLevel);
            }

            // Re-applies the rule's stored level to the new list.
            UpdatePostingLevelSelection();
        }

        /// <summary>
        /// Selects the posting level matching bookingRule.PostingDateLevel, or the first entry when
        /// the stored level is not offered. For example, a stored DepositPostingDate with source
        /// PAYMENT is not in the list, so FileTransferDate is selected. While the combo is disabled
        /// (no compounding) it is left empty.
        /// </summary>
        private void UpdatePostingLevelSelection()
        {
            // Cleared first so a disabled combo shows no level.
            dateLevelComboBox.Text = string.Empty;
            if (dateLevelComboBox.Enabled)
            {
                var postingLevel = 
                    bookingRule.PostingDateLevel;
                // Compares against the enum values in postingLevels, not the combo items, and
                // stops at the first match.
                foreach (EFTPostingLevel level in postingLevels)
                {
                    string levelText = Resource.GetEnumString(level);
                    if (postingLevel == level)
                    {
                        dateLevelComboBox.Text = levelText;
                        return;
                    }
                }
                // set to first item in case combobox is empty
                if (postingLevels.Count > 0)
                {
                    // Fallback when the stored level was not found; skipped when the list is
                    // empty.
                    dateLevelComboBox.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// Offers every DCFlagType and selects the rule's stored booking type by its text.
        /// </summary>
        private void LoadBookingTypeComboBox(DCFlagType bookingType)
        {
            bookingTypeComboBox.Items.Clear();

            foreach (DCFlagType dcFlagType in System.Enum.GetValues(typeof(DCFlagType)))
            {
                bookingTypeComboBox.Items.Add(
                    Resource.GetEnumString(dcFlagType), dcFlagType);
                // The booking type selected here later decides which grid is labelled debit or
                // credit in getDebitCreditText.
                if (dcFlagType == bookingType)
                {
                    bookingTypeComboBox.Text = Resource.GetEnumString(dcFlagType);
                }
            }
        }

        /// <summary>
        /// True when any currently checked branch belongs to a central whose PMS endpoint is Topas;
        /// it queries the branch grid on every read, so it follows later check changes.
        /// </summary>
        private bool ContainsTopasBranches => GetSelectedBranches()
           .FirstOrDefault(x => x.CPCentral.EndpointPMS == EndpointPMS.Topas) != null;

        /// <summary>
        /// Rebuilds the amount types allowed for the selected source type and then tries to
        /// reselect the previous choice by its text. Example: DEPOSIT without IsNKTU and with a
        /// Topas branch checked gives CREDIT, DEBIT, PAYMENT; without a Topas branch ARITHMETICAL
        /// is added before PAYMENT.
        /// </summary>
        private void LoadAmountTypeComboBox()
        {
            amountTypeComboBox.Items.Clear();
            // With no source type selected the combo stays empty and disabled.
            if (sourceTypeComboBox.SelectedValue != null)
            {
                amountTypeComboBox.Enabled = true;

                // CREDIT and DEBIT are offered for every source type and always come first.
                amountTypeComboBox.Items.Add(
                    Resource.GetEnumString(AmountSourceType.CREDIT),
                    AmountSourceType.CREDIT);
                amountTypeComboBox.Items.Add(
                    Resource.GetEnumString(AmountSourceType.DEBIT),
                    AmountSourceType.DEBIT);
               // The remaining choices depend on the source type; an unsupported source type
               // throws.
               switch ((EFTSourceType) sourceTypeComboBox.SelectedValue)
               {
                   case EFTSourceType.PAYMENT:
                       amountTypeComboBox.Items.Add(
                           Resource.GetEnumString(AmountSourceType.ARITHMETICAL),
                           AmountSourceType.ARITHMETICAL);
                       amountTypeComboBox.Items.Add(
                           Resource.GetEnumString(AmountSourceType.COMMISSION),
                           AmountSourceType.COMMISSION);
                       amountTypeComboBox.Items.Add(
                           Resource.GetEnumString(AmountSourceType.FEE),
                           AmountSourceType.FEE);
                       amountTypeComboBox.Items.Add(
                           Resource.GetEnumString(AmountSourceType.AGENCY),
                           AmountSourceType.AGENCY);
                       amountTypeComboBox.Items.Add(
                           Resource.GetEnumString(AmountSourceType.RESERVE),
                           AmountSourceType.RESERVE);
                       break;
                   case EFTSourceType.REVENUE:
                       amountTypeComboBox.Items.Add(
                           Resource.GetEnumString(AmountSourceType.ARITHMETICAL),
                           AmountSourceType.ARITHMETICAL);
                       amountTypeComboBox.Items.Add(
                           Resource.GetEnumString(AmountSourceType.PAYMENT),
                           AmountSourceType.PAYMENT);
                       amountTypeComboBox.Items.Add(
                           Resource.GetEnumString(AmountSourceType.FEE),
                           AmountSourceType.FEE);
                       amountTypeComboBox.Items.Add(
                           Resource.GetEnumString(AmountSourceType.RESERVE),
                           AmountSourceType.RESERVE);
                       break;
                   case EFTSourceType.DEPOSIT:
                   case EFTSourceType.OUT_DEPOSIT:
                       // Under IsNKTU the Topas check is not made; ARITHMETICAL and FEE are
                       // offered for any branch selection.
                       if (FibuSyncConfiguration.Instance.Settings.IsNKTU)
                       {
                           amountTypeComboBox.Items.Add(
                               Resource.GetEnumString(AmountSourceType.ARITHMETICAL),
                               AmountSourceType.ARITHMETICAL);
                           amountTypeComboBox.Items.Add(
                               Resource.GetEnumString(AmountSourceType.FEE),
                               AmountSourceType.FEE);
                       }
                       else if (!ContainsTopasBranches)
                       {
                           amountTypeComboBox.Items.Add(
                               Resource.GetEnumString(AmountSourceType.ARITHMETICAL),
                               AmountSourceType.ARITHMETICAL);
                       }
                       // PAYMENT is offered for both deposit source types in every case above.
                       amountTypeComboBox.Items.Add(
                                   Resource.GetEnumString(AmountSourceType.PAYMENT),
                                   AmountSourceType.PAYMENT);
                       break;
                   default:
                       throw new System.NotSupportedException();
               }   
            }
            else
            {
                // A disabled combo has no items, so ValidatePage5 finds no selection and keeps
                // Next disabled.
                amountTypeComboBox.Enabled = false;
            }

            // set combobox selection to previous state
            if (amountTypeComboBox.Text.Length > 0)
            {
                // Reselects the item whose text equals the combo's current text; if no rebuilt
                // item has that text, nothing is selected here.
                foreach (UIComboBoxItem item in amountTypeComboBox.Items)
                {
                    if (item.Text == amountTypeComboBox.Text)
                    {
                        amountTypeComboBox.SelectedItem = item;
                    }
                }
            }
        }

        /// <summary>
        /// Displays the selected EFT test wizard data from the object in the 
        /// dialog box.
        /// </summary>
        private void LoadData()
        {
            // Fills the name, posting and settings controls from the rule; the rule grids are not
            // loaded here but when the source rules page is shown.
            nameTextBox.Text = bookingRule.Description;

            // Both aggregated posting types map to the compound radio button; any other value
            // leaves neither button checked, which ValidatePage2 rejects.
            switch (bookingRule.Posting)
            {
                default:
                    singlePostingRadioButton.Checked = false;
                    compoundPostingRadioButton.Checked = false;
                    break;
                case PostingType.SINGLE:
                    singlePostingRadioButton.Checked = true;
                    compoundPostingRadioButton.Checked = false;
                    break;
                case PostingType.aggregated_WITH_product:
                case PostingType.aggregated_WITHOUT_branch:
                    compoundPostingRadioButton.Checked = true;
                    singlePostingRadioButton.Checked = false;
                    break;
            }

            // Grouping checkboxes are only usable with compound posting.
            if (singlePostingRadioButton.Checked)
            {
                branchCheckBox.Enabled = false;
                productCheckBox.Enabled = false;
            }

            if (compoundPostingRadioButton.Checked)
            {
                branchCheckBox.Enabled = true;
                productCheckBox.Enabled = true;
            }

            // Checked states are restored after enabling, so their CheckedChanged handlers see the
            // final posting type.
            branchCheckBox.Checked = bookingRule.GroupBranches;
            productCheckBox.Checked = bookingRule.GroupProducts;

            // user can't switch over posting type and grouping if exsists
            if (!isNewRuleMode)
            {
                // Applied after the enabling above, so in edit mode posting type and grouping stay
                // locked whatever was loaded.
                compoundPostingRadioButton.Enabled = false;
                singlePostingRadioButton.Enabled = false;
                branchCheckBox.Enabled = false;
                productCheckBox.Enabled = false;
            }

            // Inverse amount is taken as stored and written back unchanged by the save code.
            inverseAmountCheckBox.Checked = bookingRule.InverseAmount;

            // Working copy of the item label; the end page menu changes this field, and only
            // saving writes it into a rule.
            itemLabel = bookingRule.ItemLabel;

            // VoucherNumber
            voucherNumberTextBox.Tag = (bookingRule.VoucherNumber != null) ? bookingRule.VoucherNumber : null;
            // Tag holds the VoucherNumber object that saving casts back; without a voucher number,
            // Tag is null and a resource text is shown instead of a name.
            voucherNumberTextBox.Text = (bookingRule.VoucherNumber != null) ?
                    bookingRule.VoucherNumber.Name :
                    Resource.GetString("S128");
        }

        #region Validation

        private void ruleDetailsPage_ShowFromNext(object sender, EventArgs e)
        {
            // Runs validation when the page is entered by Next, and directly from the constructor
            // in edit mode.
            ValidatePage2(sender, e);
        }

        private void ValidatePage2(object sender, EventArgs e)
        {
            // Validates the rule name and posting settings. The name must be non-empty; if it
            // differs from the rule's current description after trimming and upper-casing, it must
            // be unique. For example, renaming "Cash" to " cash " counts as unchanged, so no
            // uniqueness check runs.
            bool nextEnabled = true;

            // check 1. page name for empty string
            if (nameTextBox.Text.Trim().Length == 0)
            {
                nextEnabled = false;
                nameTextBox.BackColor = Drawing.Color.MistyRose;
            }
            else if (bookingRule.Description.Trim().ToUpper() !=
                     nameTextBox.Text.Trim().ToUpper())
            {
                // if user wants to change rule name, check if its unique
                if (!FibuSyncConfiguration.Instance.EFTBookingStructure.IsRuleNameUnique(nameTextBox.Text.Trim()))
                {
                    // A duplicate name is marked like an empty one.
                    nextEnabled = false;
                    nameTextBox.BackColor = Drawing.Color.MistyRose;
                }
                else
                {
                    // The new name is unique, so any earlier marking is cleared.
                    nameTextBox.BackColor = Drawing.SystemColors.Window;
                }
            }
            else
            {
                nameTextBox.BackColor = Drawing.SystemColors.Window;
            }

            // insure that posting type is selected
            if (!singlePostingRadioButton.Checked &&
                !compoundPostingRadioButton.Checked)
            {
                // Neither posting type chosen yet blocks Next.
                nextEnabled = false;
            }

            // Compound posting needs at least one grouping dimension; without one LoadGridEX would
            // create no rows.
            if (compoundPostingRadioButton.Checked &&
                !branchCheckBox.Checked &&
                !productCheckBox.Checked)
            {
                nextEnabled = false;
            }

            // Next follows all checks together; NextEnabled is written once, at the end.
            ruleWizard.NextEnabled = nextEnabled;
        }

        private void singlePostingRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // Switching to single posting unchecks both groupings; their CheckedChanged handlers
            // also re-run ValidatePage2.
            if (singlePostingRadioButton.Checked)
            {
                branchCheckBox.Checked = false;
                productCheckBox.Checked = false;
            }
            ValidatePage2(sender, e);
        }

        private void compoundPostingRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // The checkboxes are enabled only while compound posting is selected.
            if (compoundPostingRadioButton.Checked)
            {
                branchCheckBox.Enabled = true;
                productCheckBox.Enabled = true;
            }
            else
            {
                branchCheckBox.Enabled = false;
                productCheckBox.Enabled = false;
            }
            ValidatePage2(sender, e);
        }

        private void branchesPage_ShowFromNext(object sender, EventArgs e)
        {
            // Page 3 requires at least one checked branch.
            ValidatePage3(sender, e);
        }

        /// <summary>
        /// Next is enabled only while at least one branch row is checked; also called on every
        /// branch row check change.
        /// </summary>
        private void ValidatePage3(object sender, EventArgs e)
        {
            // check the grid ex for checked values
            ruleWizard.NextEnabled = GetSelectedBranches().Count > 0;
        }

        private void productsPage_ShowFromNext(object sender, EventArgs e)
        {
            ValidatePage4(sender, e);
        }

        /// <summary>
        /// Next is enabled only while at least one product row is checked; also called on every
        /// product row check change.
        /// </summary>
        private void ValidatePage4(object sender, EventArgs e)
        {
            // check the grid ex for checked values
            ruleWizard.NextEnabled = GetSelectedProducts().Count > 0;
        }

        private void settingsPage_ShowFromNext(object sender, EventArgs e)
        {
            ValidatePage5(sender, e);
        }

        private void bookingTypeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A booking type change only needs revalidation; its debit or credit wording is read
            // when the rule pages are shown.
            ValidatePage5(sender, e);
        }

        private void sourceTypeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Both dependent lists are rebuilt because their allowed entries depend on the source
            // type, then the page is revalidated.
            LoadAmountTypeComboBox();
            LoadPostingLevelComboBox();
            ValidatePage5(sender, e);
        }

        /// <summary>
        /// Requires a booking type, a source type and an amount type to be selected, marking each
        /// missing one, and a voucher number that passes the control's own validation. Compound
        /// level and posting date level are not checked here.
        /// </summary>
        private void ValidatePage5(object sender, EventArgs e)
        {
            bool nextEnabled = true;

            // check for a valid booking type
            if (bookingTypeComboBox.SelectedIndex < 0)
            {
                nextEnabled = false;
                bookingTypeComboBox.BackColor = Drawing.Color.MistyRose;
            }
            else
            {
                bookingTypeComboBox.BackColor = Drawing.SystemColors.Window;
            }

            // check for a valid source type
            if (sourceTypeComboBox.SelectedIndex < 0)
            {
                nextEnabled = false;
                sourceTypeComboBox.BackColor = Drawing.Color.MistyRose;
            }
            else
            {
                sourceTypeComboBox.BackColor = Drawing.SystemColors.Window;
            }

            // check for a valid amount type
            if (amountTypeComboBox.SelectedIndex < 0)
            {
                nextEnabled = false;
                amountTypeComboBox.BackColor = Drawing.Color.MistyRose;
            }
            else
            {
                amountTypeComboBox.BackColor = Drawing.SystemColors.Window;
            }

            // check fo a valid voucher number
            if (!voucherNumberTextBox.Validate())
            {
                // The voucher control is not coloured here; only Next is blocked.
                nextEnabled = false;
            }

            ruleWizard.NextEnabled = nextEnabled;
        }

        #endregion

        #region Rule Destination and Rules

        /// <summary>
        /// Builds or updates both rule tables when the source rules page is entered, so the
        /// destination table exists and is paired before the source grid is validated against it.
        /// </summary>
        private void sourceRulesPage_ShowFromNext(object sender, EventArgs e)
        {
            // The title is suffixed with the debit or credit text for the source side.
            labelTitleSourceRules.Text = Resource.GetString("S942") +
                                         $" ({getDebitCreditText(gridEXSources, false)})";
            // The source table must be filled before the destination table, because each new
            // destination row takes the Id of the source row at the same index.
            LoadGridEX(gridEXSources, sourceRuleTable);
            LoadGridEX(gridEXDestinations, destinationRuleTable);
            // Source validation compares each account with the paired destination row, so it needs
            // the destination table loaded above.
            ValidateGridEX(gridEXSources);
        }

        private void destinationRulePage_ShowFromNext(object sender, EventArgs e)
        {
            // The title is suffixed with the debit or credit text for the destination side.
            labelTitleDestinationRules.Text = Resource.GetString("S943") +
                                              $" ({getDebitCreditText(gridEXDestinations, false)})";
            // Every time this page is entered, each destination row's booking text is overwritten
            // with that of its paired source row.
            copyColumnValuesFromOtherSide(gridEXDestinations, ColumnDescription);
        }

        /// <summary>
        /// Adds, keeps or removes the row for one branch/product pair in a rule table. On the first
        /// fill (update false) only checked pairs are added, with values from any existing detail
        /// rule. When the table is already filled (update true), an existing row is kept if still
        /// checked and removed if not, and a missing checked pair is appended with defaults.
        /// Example: after unchecking branch A its row is removed; newly checking branch B appends a
        /// row with the default booking text.
        /// </summary>
        private void updateRuleRow(DataTable table, CPBranch branch,
                                   Product product, bool update, bool isChecked)
        {

            // On the first fill, unchecked pairs produce nothing.
            if (!isChecked && !update)
                return;

            // These defaults (empty texts, product id 0) are the values of a new row when no
            // detail rule exists or when a row is added later.
            string str_branch = string.Empty;
            string str_product = string.Empty;
            string str_element1 = string.Empty;
            string str_locationId = string.Empty;
            int product_id = 0;
            string str_element2 = string.Empty;
            string str_element3 = string.Empty;
            string str_element4 = string.Empty;
            string str_element5 = string.Empty;
            // New rows start with the configured default EFT booking text.
            string str_bookingText = FibuSyncConfiguration.Instance.Settings.BookingTextDefaultEFT;
            string str_vatCode = string.Empty;
            // This value goes into the VATInclusive column; new rows start with true there.
            bool vatExclusive = true;

            // A null branch, as in single or product-only posting, leaves the location id empty.
            if (branch != null)
            {
                str_branch = branch.Description;
                str_locationId = branch.LocationId;
            }

            // A null product leaves the product id at 0, which is also the value the row match
            // below compares against.
            if (product != null)
            {
                str_product = product.Brand;
                product_id = product.ProductId;
            }

            // Update mode: the existing rows are searched before anything is added.
            if (update)
            {
                // Rows are matched on location id and product id; in single posting both are
                // empty/0, so the one existing row matches.
                foreach (DataRow row in table.Rows)
                {
                    // Columns 4 and 5 are read by position and are locationId and productId in the
                    // designer's column order.
                    if (row[4].ToString() == str_locationId && (int)row[5] == product_id)
                    {
                        if (isChecked) return;
                        // Returns right after removing, so the foreach over the same Rows
                        // collection does not continue.
                        table.Rows.Remove(row);
                        return;
                    }
                }
            }
            else if (bookingRule.containsDetailRule(branch, product))
            {
                // Only on the first fill do existing detail rules supply values; rows added in
                // update mode use the defaults.
                str_bookingText = bookingRule.getDetailRule(branch, product).BookingText;

                // The flag selects the source side when filling sourceRuleTable and the
                // destination side otherwise.
                BookingRuleBasics elementInfo =
                    bookingRule.getElementInfo(branch, product,
                                               (table == sourceRuleTable));


                // An element without an account leaves E1 empty, which ValidateGridEX then marks.
                str_element1 = (elementInfo.Element1 != null) ?
                    elementInfo.Element1.AccountNo :
                    string.Empty;
                str_element2 = elementInfo.CostCenter;
                str_element3 = elementInfo.Element3;
                str_element4 = elementInfo.Department;
                str_element5 = elementInfo.Element5;
                // A VAT code is shown only when the element requires one.
                str_vatCode = elementInfo.VATRequired ? elementInfo.VATCode.Code : string.Empty;
                // Inverted here because the column holds the inclusive flag;
                // SaveEFTMultiRulesToObject inverts it back into VATExclusive.
                vatExclusive = !elementInfo.VATExclusive;
            }

            // Only checked pairs reach this point with a row to add; in update mode they are pairs
            // that had no row yet.
            if (isChecked)
            {
                // DetailRule with Guid
                var detailRuleGuid = Guid.NewGuid();
                // Destination rows reuse the Id of the source row at the same index. Rows.Count
                // before the add is the new row's index, so the third destination row (Count 2)
                // gets the Id of sourceRuleTable.Rows[2]; this relies on both tables being built
                // in the same iteration order.
                if (isDestination(table))
                {
                    detailRuleGuid = (Guid)sourceRuleTable.Rows[table.Rows.Count]["Id"];
                }

                // Arguments are positional and follow the designer column order: Filiale, Produkt,
                // Buchungstext, E1, locationId, productId, E2 (cost centre), E4 (department), E3,
                // E5, VAT, Id, VATInclusive.
                table.Rows.Add(
                    str_branch,
                    str_product,
                    str_bookingText,
                    str_element1,
                    str_locationId,
                    product_id,
                    str_element2,
                    str_element4,
                    str_element3,
                    str_element5,
                    str_vatCode,
                    detailRuleGuid,
                    vatExclusive);
            }
        }

        /// <summary>
        /// Display the model in the grid ex.
        /// </summary>
        private void LoadGridEX(GridEX gridEX, DataTable boundTable)
        {
            // Both key columns are made visible first and hidden below according to the grouping.
            // cleanedUp is true when the table already has rows, which switches updateRuleRow to
            // update mode so every branch or product is revisited and unchecked ones drop out.
            gridEX.CurrentTable.Columns["Filiale"].Visible = true;
            gridEX.CurrentTable.Columns["Produkt"].Visible = true;

            // if posting is not single we have to check the grouping rules
            // for filter view
            bool cleanedUp = boundTable.Rows.Count > 0;
            // Layout is suspended while many rows may be added or removed, and resumed after
            // Refetch.
            gridEX.SuspendLayout();
            // Compound posting creates one row per checked branch, per checked product, or per
            // checked branch-product pair, depending on the grouping boxes; compound with neither
            // box checked adds no rows, which ValidatePage2 prevents by disabling Next.
            if (compoundPostingRadioButton.Checked)
            {
                // Grouping by branch only: one row per branch, and the product column is hidden.
                if (branchCheckBox.Checked && !productCheckBox.Checked)
                {
                    var selectedBranches = GetSelectedBranches();
                    // All branches are visited, not just the selected ones, so in update mode
                    // unchecked branches can have their rows removed.
                    foreach (CPBranch branch in allBranches)
                    {
                        bool branchChecked = selectedBranches.Contains(branch);
                        if (cleanedUp || branchChecked)
                        {
                            updateRuleRow(boundTable, branch, null,
                                          cleanedUp, branchChecked);
                        }
                    }
                    gridEX.CurrentTable.Columns["Produkt"].Visible = false;
                }
                else if (!branchCheckBox.Checked && productCheckBox.Checked)
                {
                    var selectedProducts = GetSelectedProducts();
                    foreach (Product product in allProducts)
                    {
                        bool productChecked = selectedProducts.Contains(product);
                        if (cleanedUp || productChecked)
                        {
                            updateRuleRow(boundTable, null, product,
                                          cleanedUp, productChecked);
                        }
                    }
                    gridEX.CurrentTable.Columns["Filiale"].Visible = false;
                }
                else if (branchCheckBox.Checked && productCheckBox.Checked)
                {
                    var selectedBranches = GetSelectedBranches();
                    var selectedProducts = GetSelectedProducts();
                    foreach (CPBranch branch in allBranches)
                    {
                        bool branchChecked = selectedBranches.Contains(branch);
                        if (cleanedUp || branchChecked)
                        {
                            foreach (Product product in allProducts)
                            {
                                bool productChecked = selectedProducts.Contains(product);
                                if (cleanedUp || productChecked)
                                {
                                    // A pair counts as checked only if both its branch and its
                                    // product are checked, so removing either removes the pair's
                                    // row in update mode.
                                    updateRuleRow(boundTable, branch, product,
                                                  cleanedUp, branchChecked && productChecked);
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // Single posting uses one row with no branch and no product, so both key columns
                // are hidden.
                updateRuleRow(boundTable, null, null, cleanedUp, true);
                gridEX.CurrentTable.Columns["Filiale"].Visible = false;
                gridEX.CurrentTable.Columns["Produkt"].Visible = false;
            }

            // Refetch makes the grid show the rows changed in the bound table.
            gridEX.Refetch();
            gridEX.ResumeLayout();
        }

        #endregion

        #region Event Handling

        private void helpPictureBox_Click(object sender, EventArgs e)
        {
            // The help form is created once in LoadForm and reused; it is shown with this form as
            // owner only when hidden, and brought to front every time.
            if (!bookingTextHelpForm.Visible)
            {
                bookingTextHelpForm.Show(this);
            }
            bookingTextHelpForm.BringToFront();
        }

        private GridEX GetOtherSideGridEX(GridEX gridEX)
        {
            // Any grid other than the destination grid is treated as the source side.
            if (!isDestination(gridEX))
            {
               return gridEXDestinations;
            }

            return gridEXSources;
        }

        private string GetRowID(GridEXRow row)
        {
            // The Id cell holds the Guid shared by a source row and its destination row; its
            // string form is the key of GetKeyRowDictionary.
            return row.Cells["Id"].Value.ToString();
        }

        /// <summary>
        /// Returns false when the paired row on the other grid has an account with the same account
        /// number as this row's account. Example: source E1 1000 and destination E1 1000 on the
        /// same Id makes both rows invalid.
        /// </summary>
        private bool IsAccountValidAgainstOtherSide(GridEXRow row,
                                                 Account account)
        {
            GridEX otherSide = GetOtherSideGridEX(row.GridEX);
            // Lookup of the other side's rows by Id; it throws if two rows there share an Id.
            var otherSideRows = GetKeyRowDictionary(otherSide);

            // The paired row is only looked up when the other grid has more rows than this row's
            // position.
            if (otherSide.GetRows().Length > row.Position)
            {
               // Throws KeyNotFoundException if the other grid has no row with this row's Id.
               GridEXRow otherSideRow = otherSideRows[GetRowID(row)];

               Account otherSideAccount = FibuSyncConfiguration.Instance.AccountStructure.
                  getAccountByAccountNo(otherSideRow.Cells["E1"].Value.ToString());
               // An unknown account on the other side does not count as a clash here; that grid's
               // own validation marks it.
               if (otherSideAccount != null &&
                   otherSideAccount.AccountNo == account.AccountNo)
               {
                  return false;
               }
            }
            return true;
        }

        /// <summary>
        /// Checks every row of a rule grid: E1 must name a known account that differs from the
        /// paired row's account, and VAT must be empty or a known VAT code. Invalid cells get a
        /// MistyRose style, and Next is enabled only when no row failed.
        /// </summary>
        private void ValidateGridEX(GridEX gridEX)
        {
            bool valid = true;

            // One shared style object is assigned to every invalid cell.
            var formatStyle = new GridEXFormatStyle();
            formatStyle.BackColor = Drawing.Color.MistyRose;

            foreach (GridEXRow row in gridEX.GetRows())
            {
                // check for valid account
                Account account = FibuSyncConfiguration.Instance.AccountStructure.
                    getAccountByAccountNo(row.Cells["E1"].Value.ToString());

                // An unknown or empty account number marks E1.
                if (account == null)
                {
                    row.Cells["E1"].FormatStyle = formatStyle;
                    valid = false;
                }
                else if (!IsAccountValidAgainstOtherSide(row, account))
                {
                    // The same style is used for an account that equals the other side's.
                    row.Cells["E1"].FormatStyle = formatStyle;
                    valid = false;
                }

                // An empty VAT code is allowed; only a non-empty unknown code is marked.
                string vatCode = row.Cells["VAT"].Value.ToString().Trim();
                if (vatCode.Length > 0 &&
                    FibuSyncConfiguration.Instance.VATCodeStructure.GetByVATCode(vatCode) == null)
                {
                    row.Cells["VAT"].FormatStyle = formatStyle;
                    valid = false;
                }
            }

            // Overrides whatever NextEnabled was set to by earlier steps such as
            // gridEX_InitCustomEdit.
            ruleWizard.NextEnabled = valid;
        }

        /// <summary>
        /// Builds a separate EFTBookingRule from the current one, fills it with the form's state
        /// and shows its HTML overview, so bookingRule is not written until the wizard finishes.
        /// </summary>
        private void showHTMLOverview()
        {
            // build temporary rule to show overview
            EFTBookingRule tempBookingRule =
                SaveEFTBookingRuleToObject(new EFTBookingRule(bookingRule));

            // Empty second argument and the default CSS style for the overview box.
            htmlOverview.showHTML(tempBookingRule.GetHTMLOverview(),
                                  "",
                                  CSSStyle.Default);
        }

        private void endPage_ShowFromNext(object sender, EventArgs e)
        {
            // The overview and the item label menu are both rebuilt whenever the end page is
            // entered.
            showHTMLOverview();
            LoadItemLabelContextMenuStrip();
        }

        /// <summary>
        /// Copies every page's state into the given rule and returns it; used for the temporary
        /// overview rule and, on finish, for bookingRule. Combo values are cast from SelectedValue,
        /// so each combo must have a selection, which ValidatePage5 requires before the rule pages
        /// can be reached.
        /// </summary>
        private EFTBookingRule SaveEFTBookingRuleToObject(
            EFTBookingRule eftBookingRule)
        {
            // save page 1 (start)
            eftBookingRule.Description = nameTextBox.Text;

            // Only SINGLE or aggregated_WITHOUT_branch is written; a rule loaded as
            // aggregated_WITH_product is saved as aggregated_WITHOUT_branch when compound posting
            // stays selected.
            eftBookingRule.Posting =
                singlePostingRadioButton.Checked ?
                    PostingType.SINGLE :
                    PostingType.aggregated_WITHOUT_branch;

            // Grouping flags are saved as they are, including false for single posting.
            eftBookingRule.GroupBranches = branchCheckBox.Checked;
            eftBookingRule.GroupProducts = productCheckBox.Checked;

            // save selected branches
            eftBookingRule.clearBranches();
            // The rule's branch list is cleared above and refilled with exactly the checked
            // branches.
            foreach (CPBranch branch in GetSelectedBranches())
            {
                eftBookingRule.addBranch(branch);
            }

            // save selected products
            eftBookingRule.clearProducts();
            foreach (var item in GetSelectedProducts())
            {
                // The rule's product list is rebuilt the same way from the checked products.
                var product = item;
                eftBookingRule.addProduct(product);
            }

            // save page 4 (settings)
            eftBookingRule.EFTSource =
                (EFTSourceType)sourceTypeComboBox.SelectedValue;
            // Casting a null SelectedValue would throw, so an amount type must be selected.
            eftBookingRule.AmountSource =
                (AmountSourceType)amountTypeComboBox.SelectedValue;

            // The consolidation level decides below whether a posting date level is stored.
            eftBookingRule.ConsolidationLevel =
                (ConsolidationLevel)compoundLevelComboBox.SelectedValue;

            // Fetch posting date level from current settings page selected value,
            // given the compound level isn't "none"
            if (eftBookingRule.ConsolidationLevel !=
                ConsolidationLevel.NO_COMPOUNDING)
            {
               // With compounding, the selected posting date level is stored; the combo is enabled
               // in this case, and UpdatePostingLevelSelection selects its first entry when the
               // stored level is not offered.
               eftBookingRule.PostingDateLevel =
                   (EFTPostingLevel) dateLevelComboBox.SelectedValue;
            }
            else
            {
               // Set to default posting level "none".
               eftBookingRule.PostingDateLevel = EFTPostingLevel.none;
            }

            // Booking type is saved from its combo value.
            eftBookingRule.DCFlag =
                (DCFlagType)bookingTypeComboBox.SelectedValue;
            eftBookingRule.InverseAmount = inverseAmountCheckBox.Checked;
            // Stores the item label chosen on the end page, or null when none is checked.
            eftBookingRule.ItemLabel = itemLabel;

            // Tag was set in LoadData and holds the chosen VoucherNumber or null.
            eftBookingRule.VoucherNumber = (VoucherNumber)voucherNumberTextBox.Tag;

            // save page 5 and page 6 (details source/destination from grid ex)
            SaveEFTMultiRulesToObject(eftBookingRule);

            return eftBookingRule;
        }

        /// <summary>
        /// Rebuilds MultiSingleRules from the rule grids: each source row becomes a
        /// BookingRuleBasics with the source side's account, VAT and elements, holding one
        /// EFTDetailRule that takes branch and product from the source row and text, account, VAT
        /// and elements from the destination row with the same Id. For single posting the list is
        /// emptied again after setRuleElements(0) has run.
        /// </summary>
        private EFTBookingRule SaveEFTMultiRulesToObject(
            EFTBookingRule eftBookingRule)
        {
            // Old entries are discarded, so repeated overview builds do not accumulate rules.
            eftBookingRule.MultiSingleRules.Clear();

            // Iterates the source grid; destination rows are reached only through their shared Id.
            foreach (GridEXRow gridEXRowS in
                gridEXSources.GetRows())
            {
                // create source rule
                var sourceRule = new BookingRuleBasics();
                // Cell text is looked up as account number; an unknown number yields whatever
                // getAccountByAccountNo returns for it.
                sourceRule.SourceAccount =
                    FibuSyncConfiguration.Instance.AccountStructure.
                    getAccountByAccountNo(gridEXRowS.Cells["E1"].Text);

                // Empty VAT text is passed to GetByVATCode like any other code.
                sourceRule.VATCode = FibuSyncConfiguration.Instance.VATCodeStructure.
                    GetByVATCode(gridEXRowS.Cells["VAT"].Text);
                // The inclusive flag is inverted back into VATExclusive; every row created by
                // updateRuleRow holds a bool here.
                sourceRule.VATExclusive = !(bool) gridEXRowS.Cells["VATInclusive"].Value;

                // E2 to E5 are stored as cost centre, Element3, department and Element5, matching
                // how updateRuleRow filled them.
                sourceRule.CostCenter = gridEXRowS.Cells["E2"].Text;
                sourceRule.Element3 = gridEXRowS.Cells["E3"].Text;
                sourceRule.Department = gridEXRowS.Cells["E4"].Text;
                sourceRule.Element5 = gridEXRowS.Cells["E5"].Text;

                // get current row from destinationMultiRuleTable
                GridEXRow gridEXRowD =
                    GetKeyRowDictionary(gridEXDestinations)[GetRowID(gridEXRowS)];

                // create detail rule
                var detailRule = new EFTDetailRule(
                    FibuSyncConfiguration.Instance.Settings.BookingTextDefaultEFT);
                // Branch and product are resolved from the source row's key columns; productId is
                // 0 when the row has no product.
                detailRule.CPBranch = FibuSyncConfiguration.Instance.OrganizationStructure.
                    getCPBranch(gridEXRowS.Cells["locationId"].Value.ToString());
                detailRule.Product = FibuSyncConfiguration.Instance.ProductPool.
                    getProductById((int)gridEXRowS.Cells["productId"].Value);

                // destination part of the detail rule
                detailRule.BookingText = gridEXRowD.Cells[ColumnDescription].Text;
                // From here the destination row, found through the shared Id, supplies the detail
                // rule's values.
                detailRule.DestinationAccount =
                    FibuSyncConfiguration.Instance.AccountStructure.
                    getAccountByAccountNo(gridEXRowD.Cells["E1"].Text);
                detailRule.VATCode = FibuSyncConfiguration.Instance.VATCodeStructure.
                    GetByVATCode(gridEXRowD.Cells["VAT"].Text);
                // Same inversion of the inclusive flag as on the source side.
                detailRule.VATExclusive = !(bool) gridEXRowD.Cells["VATInclusive"].Value;
                detailRule.CostCenter = gridEXRowD.Cells["E2"].Text;
                detailRule.Element3 = gridEXRowD.Cells["E3"].Text;
                detailRule.Department = gridEXRowD.Cells["E4"].Text;
                detailRule.Element5 = gridEXRowD.Cells["E5"].Text;

                // save the detail rule to source rule
                sourceRule.addDetailRule(detailRule);

                // save the source rule to the booking rule
                eftBookingRule.MultiSingleRules.Add(sourceRule);
            }

            // set booking rule elements to 0
            eftBookingRule.setRuleElements(0);

            // setRuleElements has already run on the filled list; single posting then keeps no
            // multi rules.
            if (eftBookingRule.Posting == PostingType.SINGLE)
            {
                eftBookingRule.MultiSingleRules.Clear();
            }

            return eftBookingRule;
        }

        /// <summary>
        /// Writes the final state into the rule passed to the constructor when the wizard is
        /// finished from the end page.
        /// </summary>
        private void endPage_CloseFromNext(object sender,
                                           PageEventArgs e)
        {
            SaveEFTBookingRuleToObject(bookingRule);
        }

        /// <summary>
        /// Rebuilds the end page's item label menu: an add entry, a separator, and one checkable
        /// entry per label in the pool, with the current itemLabel checked and each entry coloured
        /// with its label's colours.
        /// </summary>
        private void LoadItemLabelContextMenuStrip()
        {
            // Cleared first because the menu is rebuilt each time the end page is shown and after
            // a label is added.
            itemLabelContextMenuStrip.Items.Clear();

            var itemLabelAddToolStripItem = new ToolStripMenuItem();
            itemLabelAddToolStripItem.Text = Resource.GetString("S798");
            itemLabelAddToolStripItem.Image = Resources.add2;
            itemLabelAddToolStripItem.Click += ItemLabelAddToolStripItem_Click;

            itemLabelContextMenuStrip.Items.Add(itemLabelAddToolStripItem);
            itemLabelContextMenuStrip.Items.Add(new ToolStripSeparator());
            foreach (var currentItemLabel in FibuSyncConfiguration.Instance.ItemLabelPool.ItemLabels)
            {
                var itemLabelToolStripItem = new System.Windows.Forms.ToolStripMenuItem();
                itemLabelToolStripItem.Text = currentItemLabel.Name;
                itemLabelToolStripItem.Tag = currentItemLabel;
                // CheckOnClick toggles the entry before its Click handler runs, which
                // ItemLabelContextMenuStrip_Click relies on.
                itemLabelToolStripItem.CheckOnClick = true;
                // Equals decides which label counts as current; with itemLabel null no entry is
                // checked.
                itemLabelToolStripItem.Checked = (currentItemLabel.Equals(itemLabel)) ? true : false;
                itemLabelToolStripItem.BackColor = currentItemLabel.ItemLabelColor;
                itemLabelToolStripItem.ForeColor = (currentItemLabel.InvertFontColor ?
                    Drawing.Color.White : Drawing.Color.Black);
                itemLabelToolStripItem.Click += ItemLabelContextMenuStrip_Click;
                itemLabelContextMenuStrip.Items.Add(itemLabelToolStripItem);
            }
        }

        private void ItemLabelContextMenuStrip_Click(object sender, EventArgs e)
        {
            // Because of CheckOnClick, Checked already holds the new state. The handler unchecks
            // all labels and restores only the clicked one, so at most one label is checked;
            // clicking the checked label leaves none checked and sets itemLabel to null.
            bool oldState = ((ToolStripMenuItem)sender).Checked;
            ItemLabelUncheckAll();
            ((ToolStripMenuItem)sender).Checked = oldState;
            itemLabel = (oldState) ?
                (ItemLabel)((ToolStripMenuItem)sender).Tag : null;
            // The overview is rebuilt so it shows the changed label.
            showHTMLOverview();
        }

        private void ItemLabelAddToolStripItem_Click(object sender, EventArgs e)
        {
            // This local shadows the itemLabel field; the field is set explicitly further down.
            var itemLabel = new ItemLabel();
            var itemLabelForm = new ItemLabelAddForm(itemLabel);
            if (itemLabelForm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                itemLabel.Name = itemLabelForm.ItemLabelName;
                itemLabel.Description = itemLabelForm.Description;
                itemLabel.ItemLabelColor = itemLabelForm.ItemLabelColor;
                itemLabel.InvertFontColor = itemLabelForm.InvertFontColor;

                // The new label is added to the shared pool in configuration, not only to this
                // rule.
                FibuSyncConfiguration.Instance.ItemLabelPool.Add(itemLabel);
                this.itemLabel = itemLabel;

                // Rebuilt so the new label appears and, being the current one, is checked.
                LoadItemLabelContextMenuStrip();
                showHTMLOverview();
            }
        }

        private void ItemLabelUncheckAll()
        {
            foreach (ToolStripItem item in itemLabelContextMenuStrip.Items)
            {
                // Only label entries are unchecked; the add entry and the separator carry no
                // ItemLabel tag.
                if (item is ToolStripMenuItem && item.Tag is ItemLabel)
                {
                    ((ToolStripMenuItem)item).Checked = false;
                }
            }
        }

        #endregion

        #region InlineEdit methods

        private void gridEX_RecordUpdated(object sender, EventArgs e)
        {
            // Each committed row change revalidates the whole grid and so resets NextEnabled.
            ValidateGridEX((GridEX)sender);
        }

        private void gridEXSources_CellUpdated(object sender, ColumnActionEventArgs e)
        {
            // Moves the current row to a neighbour and back so the edited row is committed and
            // RecordUpdated validates it. Example: editing row 2 of 5 moves to row 3 and back to
            // 2.
            GridEX gridEX = ((GridEX)sender);
            var rowIndex = gridEX.Row;

            // A following row is preferred; the last row uses the previous one instead.
            if (gridEX.RowCount > rowIndex + 1)
            {
                gridEX.Row = rowIndex + 1;
                gridEX.Row = rowIndex;
                return;
            }

            if (rowIndex > 0)
            {
                gridEX.Row = rowIndex - 1;
                gridEX.Row = rowIndex;
                return;
            }

            // A grid with a single row has no neighbour, so it is validated directly.
            ValidateGridEX(gridEX);
        }

        private void gridEX_InitCustomEdit(object sender, InitCustomEditEventArgs e)
        {
            GridEX gridEX = ((GridEX)sender);

            // The account column edits through the shared account control and the VAT column
            // through the VAT code control; other columns use the grid's own editing.
            if (e.Column == gridEX.CurrentTable.Columns["E1"])
            {
                e.EditControl = inTableAccountCtrl;
            }
            else if (e.Column == gridEX.CurrentTable.Columns["VAT"])
            {
                e.EditControl = inTableVATCodeCtrl;
            }
            else
            {
                // No edit control is used for this column. Returning from function.
                return;
            }

            ControlHelper.CustomEditInitEvent(e);
            // Remembered so OnValueEntered can find the grid being edited.
            rowInEditMode = e.Row;
            // Next stays disabled during a custom edit until a later ValidateGridEX re-enables it.
            ruleWizard.NextEnabled = false;
        }

        private void gridEX_EndCustomEdit(object sender, EndCustomEditEventArgs e)
        {
            // Called for both rule grids and both custom edit columns.
            ControlHelper.CustomEditEndEvent(e);
        }

        private void gridEX_MouseDown(object sender, MouseEventArgs e)
        {
            // A right click hides all three menu entries and clears currentCell, then shows only
            // the entries that apply to the clicked cell.
            if (e.Button == MouseButtons.Right)
            {
                copyValuesToolStripMenuItem.Visible = false;
                setValuesToolStripMenuItem.Visible = false;
                clearValuesToolStripMenuItem.Visible = false;
                currentCell = null;
                var gridEX = (GridEX)sender;

                // Nothing is offered when the grid has no current row.
                if (gridEX.Row >= 0)
                {
                    // check if right click was on cell
                    bool rightClickOnCell = false;
                    // The current cell is tested first; a zero-size rectangle at the mouse
                    // position stands for the click point.
                    if (gridEX.Col >= 0)
                    {
                        System.Drawing.Rectangle cellRect = gridEX.GetCellBounds(gridEX.Row, gridEX.Col);
                        if (cellRect.IntersectsWith(new System.Drawing.Rectangle(e.X, e.Y, 0, 0)))
                        {
                            rightClickOnCell = true;
                        }
                    }

                    // find column the user make right click on
                    if (!rightClickOnCell)
                    {
                        // Otherwise the columns of the current row are searched and the hit column
                        // becomes the current one; cells of other rows are not tested.
                        var colCount = gridEX.CurrentTable.Columns.Count;
                        for (var col = 0; col < colCount; col++)
                        {
                            System.Drawing.Rectangle cellRect = gridEX.GetCellBounds(gridEX.Row, col);
                            if (cellRect.IntersectsWith(new System.Drawing.Rectangle(e.X, e.Y, 0, 0)))
                            {
                                gridEX.Col = col;

                                rightClickOnCell = true;
                            }
                        }
                    }

                    // reset context menu strip
                    if (rightClickOnCell)
                    {
                        // currentCell is shared with the three menu click handlers.
                        currentCell = gridEX.CurrentRow.Cells[gridEX.Col];
                        if (currentCell != null && currentCell.Column.EditType != EditType.NoEdit)
                        {
                            // Clearing is not offered for boolean columns such as VATInclusive;
                            // setting all and copying still are.
                            if (currentCell.Column.DataTypeCode != TypeCode.Boolean)
                            {
                                clearValuesToolStripMenuItem.Visible = true;
                            }

                            // Setting the whole column to this cell's value needs a non-empty cell
                            // text.
                            if (currentCell.Text.Length > 0)
                            {
                                setValuesToolStripMenuItem.Text =
                                    String.Format(Resource.GetString("S937"), currentCell.Text);
                                setValuesToolStripMenuItem.Visible = true;
                            }

                            // copy values are visible if both grid exs have same columns
                            // that means have same number of rows
                            if (gridEXDestinations.GetRows().Length == gridEXSources.GetRows().Length)
                            {
                                // Copying from the other side is offered only when both grids have
                                // the same number of rows.
                                copyValuesToolStripMenuItem.Text =
                                    String.Format(Resource.GetString("S941"),
                                                  getDebitCreditText(gridEX, true));
                                copyValuesToolStripMenuItem.Visible = true;
                            }
                        }
                    }
                }
            }
        }

        private void OnValueEntered(object sender, EventArgs e)
        {
            // Moving the column to 0 and back makes the grid leave and re-enter the cell, so the
            // value entered in the custom control is taken over.
            if (rowInEditMode != null)
            {
                // Call updated handler
                GridEX gridEX = rowInEditMode.GridEX;
                int currentCol = gridEX.Col;
                gridEX.Col = 0; 
                gridEX.Col = currentCol;
            }
        }

        private bool isDestination(object sender)
        {
            // Accepts either a grid or a table, so it serves both grid-based callers and
            // updateRuleRow.
            if (sender == gridEXDestinations ||
                sender == destinationRuleTable )
            {
               return true;
            }
            return false;
        }

        /// <summary>
        /// Returns the localised debit or credit label for a grid side: the source grid is debit
        /// when the booking type is DEBIT and the destination grid is debit when it is CREDIT;
        /// invert flips the result to name the other side. Example: booking type CREDIT on the
        /// source grid gives the credit text, and with invert the debit text.
        /// </summary>
        private string getDebitCreditText(GridEX currGridEX, bool invert)
        {
            bool debit = false; // return value: debit or credit

            // Unboxing a null SelectedValue throws, so a booking type must already be selected.
            var dcBookingType = (DCFlagType) bookingTypeComboBox.SelectedValue;
            var destination = isDestination(currGridEX);

            if ((!destination && dcBookingType == DCFlagType.DEBIT) ||
                destination && dcBookingType == DCFlagType.CREDIT)
            {
                debit = true;
            }

            // invert names the other side, as in the copy menu text.
            debit = (invert) ? !debit : debit;

            if (!debit)
            {
                return Resource.GetString("S257");
            }
            return Resource.GetString("S256");
        }

        private void setCellValue(GridEXRow row, string columnKey,
                                  string text, object value)
        {
            // Text and value are both set inside one BeginEdit/EndEdit pair, and DataChanged marks
            // the cell so the row is written back to the bound table.
            GridEXCell gridExCell = row.Cells[columnKey];
            row.BeginEdit();
            gridExCell.Text = text;
            gridExCell.Value = value;
            gridExCell.DataChanged = true;
            row.EndEdit();
        }

        private Dictionary<string, GridEXRow> GetKeyRowDictionary(GridEX gridEX)
        {
            // Maps each row's Id string to the row; Add throws if two rows share an Id.
            var result = new Dictionary<string, GridEXRow>();
            foreach (GridEXRow row in gridEX.GetRows())
            {
                result.Add(GetRowID(row), row);
            }

            return result;
        }

        private void copyColumnValuesFromOtherSide(GridEX destGridEX,
                                                   string columnKey)
        {
            // Copies one column into every row of destGridEX from the row with the same Id on the
            // other grid, then revalidates. A missing Id on the other side throws
            // KeyNotFoundException.
            GridEX srcGridEX =
                GetOtherSideGridEX(destGridEX);
            var srcGridEXRows = GetKeyRowDictionary(srcGridEX);
            foreach (GridEXRow row in destGridEX.GetRows())
            {
                GridEXCell srcCell = srcGridEXRows[GetRowID(row)].Cells[columnKey];
                setCellValue(row, columnKey, srcCell.Text, srcCell.Value);
            }

            ValidateGridEX(destGridEX);
        }

        private void setColumnValues(GridEX gridEX, string columnKey,
                                     string text, object value)
        {
            // Every row of the grid gets the same text and value, then the grid is revalidated
            // once.
            foreach (GridEXRow row in gridEX.GetRows())
            {
                setCellValue(row, columnKey, text, value);
            }

            ValidateGridEX(gridEX);
        }

        private void setValuesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Uses the cell found by the last right click and asks for confirmation before
            // overwriting the whole column.
            if (currentCell != null &&
                MessageBox.Show(
                    String.Format(Resource.GetString("S938"), currentCell.Column.Caption, currentCell.Text),
                    Resource.GetString("S936"),
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question) ==
                DialogResult.Yes)
            {
                setColumnValues(currentCell.Row.GridEX, currentCell.Column.Key,
                                currentCell.Text, currentCell.Value);
            }
        }

        private void clearValuesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Clearing writes an empty string as both text and value into every row of the column.
            if (currentCell != null &&
                MessageBox.Show(
                    String.Format(Resource.GetString("S940"), currentCell.Column.Caption),
                    Resource.GetString("S936"),
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question) ==
                DialogResult.Yes)
            {
                setColumnValues(currentCell.Row.GridEX, currentCell.Column.Key,
                                string.Empty,string.Empty);
            }
        }

        private void copyValuesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The copy direction is into the grid of the clicked cell, from the other grid.
            if (currentCell != null)
            {
                GridEX gridEX = currentCell.Row.GridEX;

                if (MessageBox.Show(
                    String.Format(Resource.GetString("S939"), currentCell.Column.Caption, getDebitCreditText(gridEX, true)),
                    Resource.GetString("S936"),
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question) ==
                DialogResult.Yes)
                {
                    copyColumnValuesFromOtherSide(gridEX, currentCell.Column.Key);
                }
            }
        }

        #region compound settings

        private void compoundLevelComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The date level is only meaningful with compounding; disabling the combo makes
            // UpdatePostingLevelSelection leave it empty and saving store EFTPostingLevel.none.
            dateLevelComboBox.Enabled =
                (((ConsolidationLevel)compoundLevelComboBox.SelectedValue) !=
                 ConsolidationLevel.NO_COMPOUNDING);
            UpdatePostingLevelSelection();
            ValidatePage5(sender, e);
        }

        #endregion

        /// <summary>
        /// Each branch check change re-evaluates whether page 3 may continue.
        /// </summary>
        private void branchGridEX_RowCheckStateChanged(object sender,
                                                       RowCheckStateChangeEventArgs e)
        {
            ValidatePage3(sender, e);
        }

        /// <summary>
        /// Each product check change re-evaluates whether page 4 may continue.
        /// </summary>
        private void productGridEX_RowCheckStateChanged(object sender,
                                                        RowCheckStateChangeEventArgs e)
        {
            ValidatePage4(sender, e);
        }
        #endregion

        #region Windows Forms Designer

        protected override void Dispose(bool disposing)
        {
            // components holds the context menus and binding sources created with it in
            // InitializeComponent.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds all controls, the two rule tables and the wizard's page order: start, rule
        /// details, branches, products, settings, source rules, destination rules, end. Both rule
        /// tables declare the same 13 columns in the same order, which updateRuleRow depends on for
        /// its positional Rows.Add and its row[4]/row[5] reads. The validation, page and grid
        /// handlers are also wired here.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EFTRuleForm));
            Janus.Windows.GridEX.GridEXLayout branchGridEX_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout productGridEX_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout gridEXDestinations_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout gridEXSources_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this.gridExContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.copyValuesToolStripMenuItem = new FIBUGUI.CustomControls.AppMenuItem();
            this.setValuesToolStripMenuItem = new FIBUGUI.CustomControls.AppMenuItem();
            this.clearValuesToolStripMenuItem = new FIBUGUI.CustomControls.AppMenuItem();
            this.sourceRuleTable = new System.Data.DataTable();
            this.dataColumn12 = new System.Data.DataColumn();
            this.dataColumn13 = new System.Data.DataColumn();
            this.dataColumn14 = new System.Data.DataColumn();
            this.dataColumn15 = new System.Data.DataColumn();
            this.dataColumn16 = new System.Data.DataColumn();
            this.dataColumn17 = new System.Data.DataColumn();
            this.dataColumn18 = new System.Data.DataColumn();
            this.dataColumn19 = new System.Data.DataColumn();
            this.dataColumn20 = new System.Data.DataColumn();
            this.dataColumn21 = new System.Data.DataColumn();
            this.dataColumn22 = new System.Data.DataColumn();
            this.dataColumn23 = new System.Data.DataColumn();
            this.dataColumn25 = new System.Data.DataColumn();
            this.destinationRuleTable = new System.Data.DataTable();
            this.dataColumn1 = new System.Data.DataColumn();
            this.dataColumn2 = new System.Data.DataColumn();
            this.dataColumn3 = new System.Data.DataColumn();
            this.dataColumn4 = new System.Data.DataColumn();
            this.dataColumn5 = new System.Data.DataColumn();
            this.dataColumn6 = new System.Data.DataColumn();
            this.dataColumn7 = new System.Data.DataColumn();
            this.dataColumn8 = new System.Data.DataColumn();
            this.dataColumn9 = new System.Data.DataColumn();
            this.dataColumn10 = new System.Data.DataColumn();
            this.dataColumn11 = new System.Data.DataColumn();
            this.dataColumn24 = new System.Data.DataColumn();
            this.dataColumn26 = new System.Data.DataColumn();
            this.itemLabelContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.dataSet = new System.Data.DataSet();
            this.accountsTable = new System.Data.DataTable();
            this.accountIdColumn = new System.Data.DataColumn();
            this.accountNoColumn = new System.Data.DataColumn();
            this.accountDescriptionColumn = new System.Data.DataColumn();
            this.vatCodesTable = new System.Data.DataTable();
            this.guidColumn = new System.Data.DataColumn();
            this.vatCodeColumn = new System.Data.DataColumn();
            this.descriptionColumn = new System.Data.DataColumn();
            this.rateColumn = new System.Data.DataColumn();
            this.ruleWizard = new Gui.Wizard.Wizard();
            this.branchesPage = new Gui.Wizard.WizardPage();
            this.branchGridEX = new Janus.Windows.GridEX.GridEX();
            this.branchModelBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.panelHeaderPage3 = new FIBUGUI.CustomControls.AppPanel();
            this.labelDescriptionPage3 = new System.Windows.Forms.Label();
            this.labelTitlePage3 = new System.Windows.Forms.Label();
            this.productsPage = new Gui.Wizard.WizardPage();
            this.productGridEX = new Janus.Windows.GridEX.GridEX();
            this.productModelBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.panelHeaderPage4 = new FIBUGUI.CustomControls.AppPanel();
            this.labelDescriptionPage4 = new System.Windows.Forms.Label();
            this.labelTitlePage4 = new System.Windows.Forms.Label();
            this.ruleDetailsPage = new Gui.Wizard.WizardPage();
            this.productCheckBox = new System.Windows.Forms.CheckBox();
            this.branchCheckBox = new System.Windows.Forms.CheckBox();
            this.groupingLabel = new System.Windows.Forms.Label();
            this.compoundPostingRadioButton = new System.Windows.Forms.RadioButton();
            this.singlePostingRadioButton = new System.Windows.Forms.RadioButton();
            this.groupLabel = new System.Windows.Forms.Label();
            this.nameTextBox = new System.Windows.Forms.TextBox();
            this.ruleNameLabel = new System.Windows.Forms.Label();
            this.panelHeaderPage2 = new FIBUGUI.CustomControls.AppPanel();
            this.labelDescriptionPage2 = new System.Windows.Forms.Label();
            this.labelTitlePage2 = new System.Windows.Forms.Label();
            this.startPage = new Gui.Wizard.WizardPage();
            this.infoPage = new Gui.Wizard.InfoPage();
            this.lblPageTitle = new System.Windows.Forms.Label();
            this.lblDescription = new System.Windows.Forms.Label();
            this.endPage = new Gui.Wizard.WizardPage();
            this.htmlOverview = new HTMLBoxControl();
            this.panelHeaderPage7 = new FIBUGUI.CustomControls.AppPanel();
            this.labelDescriptionPage7 = new System.Windows.Forms.Label();
            this.labelTitlePage7 = new System.Windows.Forms.Label();
            this.destinationRulesPage = new Gui.Wizard.WizardPage();
            this.panelHeaderPage6 = new FIBUGUI.CustomControls.AppPanel();
            this.labelDescDestinationRules = new System.Windows.Forms.Label();
            this.labelTitleDestinationRules = new System.Windows.Forms.Label();
            this.gridEXDestinations = new Janus.Windows.GridEX.GridEX();
            this.sourceRulesPage = new Gui.Wizard.WizardPage();
            this.helpPictureBox = new System.Windows.Forms.PictureBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.labelDescSourceRules = new System.Windows.Forms.Label();
            this.labelTitleSourceRules = new System.Windows.Forms.Label();
            this.gridEXSources = new Janus.Windows.GridEX.GridEX();
            this.settingsPage = new Gui.Wizard.WizardPage();
            this.compoundLevelComboBox = new Janus.Windows.EditControls.UIComboBox();
            this.dateLevelComboBox = new Janus.Windows.EditControls.UIComboBox();
            this.compoundLevelLabel = new System.Windows.Forms.Label();
            this.amountTypeComboBox = new Janus.Windows.EditControls.UIComboBox();
            this.dateLevelLabel = new System.Windows.Forms.Label();
            this.amountSourceLabel = new System.Windows.Forms.Label();
            this.sourceTypeComboBox = new Janus.Windows.EditControls.UIComboBox();
            this.inverseAmountLabel = new System.Windows.Forms.Label();
            this.inverseAmountCheckBox = new System.Windows.Forms.CheckBox();
            this.voucherNumberLabel = new System.Windows.Forms.Label();
            this.dcFlagLabel = new System.Windows.Forms.Label();
            this.eftSourceLabel = new System.Windows.Forms.Label();
            this.bookingTypeComboBox = new Janus.Windows.EditControls.UIComboBox();
            this.voucherNumberTextBox = new FIBUGUI.CustomControls.VoucherNumberControl();
            this.panelHeaderPage5 = new FIBUGUI.CustomControls.AppPanel();
            this.labelDescriptionPage5 = new System.Windows.Forms.Label();
            this.labelTitlePage5 = new System.Windows.Forms.Label();
            this.gridExContextMenuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sourceRuleTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.destinationRuleTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.accountsTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vatCodesTable)).BeginInit();
            this.ruleWizard.SuspendLayout();
            this.branchesPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.branchGridEX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.branchModelBindingSource)).BeginInit();
            this.panelHeaderPage3.SuspendLayout();
            this.productsPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.productGridEX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.productModelBindingSource)).BeginInit();
            this.panelHeaderPage4.SuspendLayout();
            this.ruleDetailsPage.SuspendLayout();
            this.panelHeaderPage2.SuspendLayout();
            this.startPage.SuspendLayout();
            this.infoPage.SuspendLayout();
            this.endPage.SuspendLayout();
            this.panelHeaderPage7.SuspendLayout();
            this.destinationRulesPage.SuspendLayout();
            this.panelHeaderPage6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridEXDestinations)).BeginInit();
            this.sourceRulesPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.helpPictureBox)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridEXSources)).BeginInit();
            this.settingsPage.SuspendLayout();
            this.panelHeaderPage5.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridExContextMenuStrip
            // 
            this.gridExContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyValuesToolStripMenuItem,
            this.setValuesToolStripMenuItem,
            this.clearValuesToolStripMenuItem});
            this.gridExContextMenuStrip.Name = "gridExContextMenuStrip";
            resources.ApplyResources(this.gridExContextMenuStrip, "gridExContextMenuStrip");
            // 
            // copyValuesToolStripMenuItem
            // 
            resources.ApplyResources(this.copyValuesToolStripMenuItem, "copyValuesToolStripMenuItem");
            this.copyValuesToolStripMenuItem.Name = "copyValuesToolStripMenuItem";
            this.copyValuesToolStripMenuItem.Click += new System.EventHandler(this.copyValuesToolStripMenuItem_Click);
            // 
            // setValuesToolStripMenuItem
            // 
            resources.ApplyResources(this.setValuesToolStripMenuItem, "setValuesToolStripMenuItem");
            this.setValuesToolStripMenuItem.Name = "setValuesToolStripMenuItem";
            this.setValuesToolStripMenuItem.Click += new System.EventHandler(this.setValuesToolStripMenuItem_Click);
            // 
            // clearValuesToolStripMenuItem
            // 
            resources.ApplyResources(this.clearValuesToolStripMenuItem, "clearValuesToolStripMenuItem");
            this.clearValuesToolStripMenuItem.Name = "clearValuesToolStripMenuItem";
            this.clearValuesToolStripMenuItem.Click += new System.EventHandler(this.clearValuesToolStripMenuItem_Click);
            // 
            // sourceRuleTable
            // 
            this.sourceRuleTable.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn12,
            this.dataColumn13,
            this.dataColumn14,
            this.dataColumn15,
            this.dataColumn16,
            this.dataColumn17,
            this.dataColumn18,
            this.dataColumn19,
            this.dataColumn20,
            this.dataColumn21,
            this.dataColumn22,
            this.dataColumn23,
            this.dataColumn25});
            this.sourceRuleTable.TableName = "SourceRules";
            // 
            // dataColumn12
            // 
            this.dataColumn12.ColumnName = "Filiale";
            // 
            // dataColumn13
            // 
            this.dataColumn13.ColumnName = "Produkt";
            // 
            // dataColumn14
            // 
            this.dataColumn14.ColumnName = "Buchungstext";
            // 
            // dataColumn15
            // 
            this.dataColumn15.Caption = "E1 / Konto";
            this.dataColumn15.ColumnName = "E1";
            // 
            // dataColumn16
            // 
            this.dataColumn16.ColumnName = "locationId";
            // 
            // dataColumn17
            // 
            this.dataColumn17.ColumnName = "productId";
            this.dataColumn17.DataType = typeof(int);
            // 
            // dataColumn18
            // 
            this.dataColumn18.Caption = "E3 / KSt";
            this.dataColumn18.ColumnName = "E2";
            this.dataColumn18.DefaultValue = "\"\"";
            // 
            // dataColumn19
            // 
            this.dataColumn19.Caption = "E4 / Filiale";
            this.dataColumn19.ColumnName = "E4";
            this.dataColumn19.DefaultValue = "\"\"";
            // 
            // dataColumn20
            // 
            this.dataColumn20.ColumnName = "E3";
            // 
            // dataColumn21
            // 
            this.dataColumn21.ColumnName = "E5";
            // 
            // dataColumn22
            // 
            this.dataColumn22.ColumnName = "VAT";
            // 
            // dataColumn23
            // 
            this.dataColumn23.ColumnName = "Id";
            this.dataColumn23.DataType = typeof(System.Guid);
            // 
            // dataColumn25
            // 
            this.dataColumn25.ColumnName = "VATInclusive";
            this.dataColumn25.DataType = typeof(bool);
            // 
            // destinationRuleTable
            // 
            this.destinationRuleTable.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn1,
            this.dataColumn2,
            this.dataColumn3,
            this.dataColumn4,
            this.dataColumn5,
            this.dataColumn6,
            this.dataColumn7,
            this.dataColumn8,
            this.dataColumn9,
            this.dataColumn10,
            this.dataColumn11,
            this.dataColumn24,
            this.dataColumn26});
            this.destinationRuleTable.TableName = "DestinationRules";
            // 
            // dataColumn1
            // 
            this.dataColumn1.ColumnName = "Filiale";
            // 
            // dataColumn2
            // 
            this.dataColumn2.ColumnName = "Produkt";
            // 
            // dataColumn3
            // 
            this.dataColumn3.ColumnName = "Buchungstext";
            this.dataColumn3.DefaultValue = "\"\"";
            // 
            // dataColumn4
            // 
            this.dataColumn4.Caption = "E1 / Konto";
            this.dataColumn4.ColumnName = "E1";
            // 
            // dataColumn5
            // 
            this.dataColumn5.ColumnName = "locationId";
            // 
            // dataColumn6
            // 
            this.dataColumn6.ColumnName = "productId";
            this.dataColumn6.DataType = typeof(int);
            // 
            // dataColumn7
            // 
            this.dataColumn7.Caption = "E3 / KSt";
            this.dataColumn7.ColumnName = "E2";
            this.dataColumn7.DefaultValue = "\"\"";
            // 
            // dataColumn8
            // 
            this.dataColumn8.Caption = "E4 / Filiale";
            this.dataColumn8.ColumnName = "E4";
            this.dataColumn8.DefaultValue = "\"\"";
            // 
            // dataColumn9
            // 
            this.dataColumn9.ColumnName = "E3";
            // 
            // dataColumn10
            // 
            this.dataColumn10.ColumnName = "E5";
            // 
            // dataColumn11
            // 
            this.dataColumn11.ColumnName = "VAT";
            // 
            // dataColumn24
            // 
            this.dataColumn24.ColumnName = "Id";
            this.dataColumn24.DataType = typeof(System.Guid);
            // 
            // dataColumn26
            // 
            this.dataColumn26.ColumnName = "VATInclusive";
            this.dataColumn26.DataType = typeof(bool);
            // 
            // itemLabelContextMenuStrip
            // 
            this.itemLabelContextMenuStrip.Name = "itemLabelContextMenuStrip";
            resources.ApplyResources(this.itemLabelContextMenuStrip, "itemLabelContextMenuStrip");
            // 
            // dataSet
            // 
            this.dataSet.DataSetName = "NewDataSet";
            this.dataSet.Locale = new System.Globalization.CultureInfo("de-CH");
            this.dataSet.Tables.AddRange(new System.Data.DataTable[] {
            this.accountsTable,
            this.vatCodesTable,
            this.sourceRuleTable,
            this.destinationRuleTable});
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
            this.guidColumn,
            this.vatCodeColumn,
            this.descriptionColumn,
            this.rateColumn});
            this.vatCodesTable.TableName = "VATCodes";
            // 
            // guidColumn
            // 
            this.guidColumn.ColumnName = "Guid";
            // 
            // vatCodeColumn
            // 
            this.vatCodeColumn.ColumnName = "VATCode";
            // 
            // descriptionColumn
            // 
            this.descriptionColumn.ColumnName = "Description";
            // 
            // rateColumn
            // 
            this.rateColumn.ColumnName = "Rate";
            this.rateColumn.DataType = typeof(decimal);
            // 
            // ruleWizard
            // 
            this.ruleWizard.BackColor = System.Drawing.Color.White;
            this.ruleWizard.Controls.Add(this.settingsPage);
            this.ruleWizard.Controls.Add(this.productsPage);
            this.ruleWizard.Controls.Add(this.branchesPage);
            this.ruleWizard.Controls.Add(this.ruleDetailsPage);
            this.ruleWizard.Controls.Add(this.startPage);
            this.ruleWizard.Controls.Add(this.sourceRulesPage);
            this.ruleWizard.Controls.Add(this.destinationRulesPage);
            this.ruleWizard.Controls.Add(this.endPage);
            resources.ApplyResources(this.ruleWizard, "ruleWizard");
            this.ruleWizard.Name = "ruleWizard";
            this.ruleWizard.Pages.AddRange(new Gui.Wizard.WizardPage[] {
            this.startPage,
            this.ruleDetailsPage,
            this.branchesPage,
            this.productsPage,
            this.settingsPage,
            this.sourceRulesPage,
            this.destinationRulesPage,
            this.endPage});
            // 
            // branchesPage
            // 
            this.branchesPage.BackColor = System.Drawing.Color.Transparent;
            this.branchesPage.Controls.Add(this.branchGridEX);
            this.branchesPage.Controls.Add(this.panelHeaderPage3);
            resources.ApplyResources(this.branchesPage, "branchesPage");
            this.branchesPage.IsFinishPage = false;
            this.branchesPage.Name = "branchesPage";
            this.branchesPage.ShowFromNext += new System.EventHandler(this.branchesPage_ShowFromNext);
            // 
            // branchGridEX
            // 
            resources.ApplyResources(this.branchGridEX, "branchGridEX");
            this.branchGridEX.ColumnAutoResize = true;
            this.branchGridEX.DataSource = this.branchModelBindingSource;
            resources.ApplyResources(branchGridEX_DesignTimeLayout, "branchGridEX_DesignTimeLayout");
            this.branchGridEX.DesignTimeLayout = branchGridEX_DesignTimeLayout;
            this.branchGridEX.FilterMode = Janus.Windows.GridEX.FilterMode.Automatic;
            this.branchGridEX.Name = "branchGridEX";
            this.branchGridEX.RowCheckStateChanged += new Janus.Windows.GridEX.RowCheckStateChangeEventHandler(this.branchGridEX_RowCheckStateChanged);
            // 
            // branchModelBindingSource
            // 
            this.branchModelBindingSource.DataSource = typeof(FIBUGUI.FormModels.BranchModel);
            // 
            // panelHeaderPage3
            // 
            this.panelHeaderPage3.BackColor = System.Drawing.Color.RoyalBlue;
            this.panelHeaderPage3.Controls.Add(this.labelDescriptionPage3);
            this.panelHeaderPage3.Controls.Add(this.labelTitlePage3);
            resources.ApplyResources(this.panelHeaderPage3, "panelHeaderPage3");
            this.panelHeaderPage3.ForeColor = System.Drawing.Color.AliceBlue;
            this.panelHeaderPage3.Name = "panelHeaderPage3";
            // 
            // labelDescriptionPage3
            // 
            resources.ApplyResources(this.labelDescriptionPage3, "labelDescriptionPage3");
            this.labelDescriptionPage3.Name = "labelDescriptionPage3";
            // 
            // labelTitlePage3
            // 
            resources.ApplyResources(this.labelTitlePage3, "labelTitlePage3");
            this.labelTitlePage3.Name = "labelTitlePage3";
            // 
            // productsPage
            // 
            this.productsPage.BackColor = System.Drawing.Color.Transparent;
            this.productsPage.Controls.Add(this.productGridEX);
            this.productsPage.Controls.Add(this.panelHeaderPage4);
            resources.ApplyResources(this.productsPage, "productsPage");
            this.productsPage.IsFinishPage = false;
            this.productsPage.Name = "productsPage";
            this.productsPage.ShowFromNext += new System.EventHandler(this.productsPage_ShowFromNext);
            // 
            // productGridEX
            // 
            resources.ApplyResources(this.productGridEX, "productGridEX");
            this.productGridEX.ColumnAutoResize = true;
            this.productGridEX.DataSource = this.productModelBindingSource;
            resources.ApplyResources(productGridEX_DesignTimeLayout, "productGridEX_DesignTimeLayout");
            this.productGridEX.DesignTimeLayout = productGridEX_DesignTimeLayout;
            this.productGridEX.FilterMode = Janus.Windows.GridEX.FilterMode.Automatic;
            this.productGridEX.Name = "productGridEX";
            this.productGridEX.RowCheckStateChanged += new Janus.Windows.GridEX.RowCheckStateChangeEventHandler(this.productGridEX_RowCheckStateChanged);
            // 
            // productModelBindingSource
            // 
            this.productModelBindingSource.DataSource = typeof(FIBUGUI.FormModels.ProductModel);
            // 
            // panelHeaderPage4
            // 
            this.panelHeaderPage4.BackColor = System.Drawing.Color.RoyalBlue;
            this.panelHeaderPage4.Controls.Add(this.labelDescriptionPage4);
            this.panelHeaderPage4.Controls.Add(this.labelTitlePage4);
            resources.ApplyResources(this.panelHeaderPage4, "panelHeaderPage4");
            this.panelHeaderPage4.ForeColor = System.Drawing.Color.AliceBlue;
            this.panelHeaderPage4.Name = "panelHeaderPage4";
            // 
            // labelDescriptionPage4
            // 
            resources.ApplyResources(this.labelDescriptionPage4, "labelDescriptionPage4");
            this.labelDescriptionPage4.Name = "labelDescriptionPage4";
            // 
            // labelTitlePage4
            // 
            resources.ApplyResources(this.labelTitlePage4, "labelTitlePage4");
            this.labelTitlePage4.Name = "labelTitlePage4";
            // 
            // ruleDetailsPage
            // 
            this.ruleDetailsPage.BackColor = System.Drawing.Color.Transparent;
            this.ruleDetailsPage.Controls.Add(this.productCheckBox);
            this.ruleDetailsPage.Controls.Add(this.branchCheckBox);
            this.ruleDetailsPage.Controls.Add(this.groupingLabel);
            this.ruleDetailsPage.Controls.Add(this.compoundPostingRadioButton);
            this.ruleDetailsPage.Controls.Add(this.singlePostingRadioButton);
            this.ruleDetailsPage.Controls.Add(this.groupLabel);
            this.ruleDetailsPage.Controls.Add(this.nameTextBox);
            this.ruleDetailsPage.Controls.Add(this.ruleNameLabel);
            this.ruleDetailsPage.Controls.Add(this.panelHeaderPage2);
            resources.ApplyResources(this.ruleDetailsPage, "ruleDetailsPage");
            this.ruleDetailsPage.IsFinishPage = false;
            this.ruleDetailsPage.Name = "ruleDetailsPage";
            this.ruleDetailsPage.ShowFromNext += new System.EventHandler(this.ruleDetailsPage_ShowFromNext);
            // 
            // productCheckBox
            // 
            resources.ApplyResources(this.productCheckBox, "productCheckBox");
            this.productCheckBox.Name = "productCheckBox";
            this.productCheckBox.CheckedChanged += new System.EventHandler(this.ValidatePage2);
            // 
            // branchCheckBox
            // 
            resources.ApplyResources(this.branchCheckBox, "branchCheckBox");
            this.branchCheckBox.Name = "branchCheckBox";
            this.branchCheckBox.CheckedChanged += new System.EventHandler(this.ValidatePage2);
            // 
            // groupingLabel
            // 
            resources.ApplyResources(this.groupingLabel, "groupingLabel");
            this.groupingLabel.Name = "groupingLabel";
            // 
            // compoundPostingRadioButton
            // 
            resources.ApplyResources(this.compoundPostingRadioButton, "compoundPostingRadioButton");
            this.compoundPostingRadioButton.Name = "compoundPostingRadioButton";
            this.compoundPostingRadioButton.CheckedChanged += new System.EventHandler(this.compoundPostingRadioButton_CheckedChanged);
            // 
            // singlePostingRadioButton
            // 
            resources.ApplyResources(this.singlePostingRadioButton, "singlePostingRadioButton");
            this.singlePostingRadioButton.Name = "singlePostingRadioButton";
            this.singlePostingRadioButton.CheckedChanged += new System.EventHandler(this.singlePostingRadioButton_CheckedChanged);
            // 
            // groupLabel
            // 
            resources.ApplyResources(this.groupLabel, "groupLabel");
            this.groupLabel.Name = "groupLabel";
            // 
            // nameTextBox
            // 
            resources.ApplyResources(this.nameTextBox, "nameTextBox");
            this.nameTextBox.Name = "nameTextBox";
            this.nameTextBox.TextChanged += new System.EventHandler(this.ValidatePage2);
            // 
            // ruleNameLabel
            // 
            resources.ApplyResources(this.ruleNameLabel, "ruleNameLabel");
            this.ruleNameLabel.Name = "ruleNameLabel";
            // 
            // panelHeaderPage2
            // 
            this.panelHeaderPage2.BackColor = System.Drawing.Color.RoyalBlue;
            this.panelHeaderPage2.Controls.Add(this.labelDescriptionPage2);
            this.panelHeaderPage2.Controls.Add(this.labelTitlePage2);
            resources.ApplyResources(this.panelHeaderPage2, "panelHeaderPage2");
            this.panelHeaderPage2.ForeColor = System.Drawing.Color.AliceBlue;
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
            // startPage
            // 
            this.startPage.BackColor = System.Drawing.Color.Transparent;
            this.startPage.Controls.Add(this.infoPage);
            resources.ApplyResources(this.startPage, "startPage");
            this.startPage.IsFinishPage = false;
            this.startPage.Name = "startPage";
            // 
            // infoPage
            // 
            this.infoPage.BackColor = System.Drawing.Color.White;
            this.infoPage.Controls.Add(this.lblPageTitle);
            this.infoPage.Controls.Add(this.lblDescription);
            resources.ApplyResources(this.infoPage, "infoPage");
            this.infoPage.Image = global::FIBUGUI.Properties.Resources.WizardStartImage2;
            this.infoPage.Name = "infoPage";
            this.infoPage.PageText = "";
            this.infoPage.PageTitle = "";
            // 
            // lblPageTitle
            // 
            resources.ApplyResources(this.lblPageTitle, "lblPageTitle");
            this.lblPageTitle.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblPageTitle.Name = "lblPageTitle";
            // 
            // lblDescription
            // 
            resources.ApplyResources(this.lblDescription, "lblDescription");
            this.lblDescription.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblDescription.Name = "lblDescription";
            // 
            // endPage
            // 
            this.endPage.BackColor = System.Drawing.Color.Transparent;
            this.endPage.Controls.Add(this.htmlOverview);
            this.endPage.Controls.Add(this.panelHeaderPage7);
            resources.ApplyResources(this.endPage, "endPage");
            this.endPage.IsFinishPage = false;
            this.endPage.Name = "endPage";
            this.endPage.CloseFromNext += new Gui.Wizard.PageEventHandler(this.endPage_CloseFromNext);
            this.endPage.ShowFromNext += new System.EventHandler(this.endPage_ShowFromNext);
            // 
            // htmlOverview
            // 
            resources.ApplyResources(this.htmlOverview, "htmlOverview");
            this.htmlOverview.Name = "htmlOverview";
            // 
            // panelHeaderPage7
            // 
            this.panelHeaderPage7.BackColor = System.Drawing.Color.RoyalBlue;
            this.panelHeaderPage7.ContextMenuStrip = this.itemLabelContextMenuStrip;
            this.panelHeaderPage7.Controls.Add(this.labelDescriptionPage7);
            this.panelHeaderPage7.Controls.Add(this.labelTitlePage7);
            resources.ApplyResources(this.panelHeaderPage7, "panelHeaderPage7");
            this.panelHeaderPage7.ForeColor = System.Drawing.Color.AliceBlue;
            this.panelHeaderPage7.Name = "panelHeaderPage7";
            // 
            // labelDescriptionPage7
            // 
            resources.ApplyResources(this.labelDescriptionPage7, "labelDescriptionPage7");
            this.labelDescriptionPage7.Name = "labelDescriptionPage7";
            // 
            // labelTitlePage7
            // 
            resources.ApplyResources(this.labelTitlePage7, "labelTitlePage7");
            this.labelTitlePage7.Name = "labelTitlePage7";
            // 
            // destinationRulesPage
            // 
            this.destinationRulesPage.BackColor = System.Drawing.Color.Transparent;
            this.destinationRulesPage.Controls.Add(this.panelHeaderPage6);
            this.destinationRulesPage.Controls.Add(this.gridEXDestinations);
            resources.ApplyResources(this.destinationRulesPage, "destinationRulesPage");
            this.destinationRulesPage.IsFinishPage = false;
            this.destinationRulesPage.Name = "destinationRulesPage";
            this.destinationRulesPage.ShowFromNext += new System.EventHandler(this.destinationRulePage_ShowFromNext);
            // 
            // panelHeaderPage6
            // 
            this.panelHeaderPage6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(155)))), ((int)(((byte)(0)))));
            this.panelHeaderPage6.Controls.Add(this.labelDescDestinationRules);
            this.panelHeaderPage6.Controls.Add(this.labelTitleDestinationRules);
            resources.ApplyResources(this.panelHeaderPage6, "panelHeaderPage6");
            this.panelHeaderPage6.ForeColor = System.Drawing.Color.White;
            this.panelHeaderPage6.Name = "panelHeaderPage6";
            // 
            // labelDescDestinationRules
            // 
            resources.ApplyResources(this.labelDescDestinationRules, "labelDescDestinationRules");
            this.labelDescDestinationRules.Name = "labelDescDestinationRules";
            // 
            // labelTitleDestinationRules
            // 
            resources.ApplyResources(this.labelTitleDestinationRules, "labelTitleDestinationRules");
            this.labelTitleDestinationRules.Name = "labelTitleDestinationRules";
            // 
            // gridEXDestinations
            // 
            resources.ApplyResources(this.gridEXDestinations, "gridEXDestinations");
            this.gridEXDestinations.ColumnAutoResize = true;
            this.gridEXDestinations.ContextMenuStrip = this.gridExContextMenuStrip;
            this.gridEXDestinations.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.gridEXDestinations.DataMember = "DestinationRules";
            this.gridEXDestinations.DataSource = this.dataSet;
            resources.ApplyResources(gridEXDestinations_DesignTimeLayout, "gridEXDestinations_DesignTimeLayout");
            this.gridEXDestinations.DesignTimeLayout = gridEXDestinations_DesignTimeLayout;
            this.gridEXDestinations.GroupByBoxVisible = false;
            this.gridEXDestinations.Hierarchical = true;
            this.gridEXDestinations.Name = "gridEXDestinations";
            this.gridEXDestinations.RecordUpdated += new System.EventHandler(this.gridEX_RecordUpdated);
            this.gridEXDestinations.CellUpdated += new Janus.Windows.GridEX.ColumnActionEventHandler(this.gridEXSources_CellUpdated);
            this.gridEXDestinations.InitCustomEdit += new Janus.Windows.GridEX.InitCustomEditEventHandler(this.gridEX_InitCustomEdit);
            this.gridEXDestinations.EndCustomEdit += new Janus.Windows.GridEX.EndCustomEditEventHandler(this.gridEX_EndCustomEdit);
            this.gridEXDestinations.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gridEX_MouseDown);
            // 
            // sourceRulesPage
            // 
            this.sourceRulesPage.BackColor = System.Drawing.Color.Transparent;
            this.sourceRulesPage.Controls.Add(this.helpPictureBox);
            this.sourceRulesPage.Controls.Add(this.panel2);
            this.sourceRulesPage.Controls.Add(this.gridEXSources);
            resources.ApplyResources(this.sourceRulesPage, "sourceRulesPage");
            this.sourceRulesPage.IsFinishPage = false;
            this.sourceRulesPage.Name = "sourceRulesPage";
            this.sourceRulesPage.ShowFromNext += new System.EventHandler(this.sourceRulesPage_ShowFromNext);
            // 
            // helpPictureBox
            // 
            this.helpPictureBox.Image = global::FIBUGUI.Properties.Resources.help;
            resources.ApplyResources(this.helpPictureBox, "helpPictureBox");
            this.helpPictureBox.Name = "helpPictureBox";
            this.helpPictureBox.TabStop = false;
            this.helpPictureBox.Click += new System.EventHandler(this.helpPictureBox_Click);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(155)))), ((int)(((byte)(0)))));
            this.panel2.Controls.Add(this.labelDescSourceRules);
            this.panel2.Controls.Add(this.labelTitleSourceRules);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.ForeColor = System.Drawing.Color.White;
            this.panel2.Name = "panel2";
            // 
            // labelDescSourceRules
            // 
            resources.ApplyResources(this.labelDescSourceRules, "labelDescSourceRules");
            this.labelDescSourceRules.Name = "labelDescSourceRules";
            // 
            // labelTitleSourceRules
            // 
            resources.ApplyResources(this.labelTitleSourceRules, "labelTitleSourceRules");
            this.labelTitleSourceRules.Name = "labelTitleSourceRules";
            // 
            // gridEXSources
            // 
            resources.ApplyResources(this.gridEXSources, "gridEXSources");
            this.gridEXSources.ColumnAutoResize = true;
            this.gridEXSources.ContextMenuStrip = this.gridExContextMenuStrip;
            this.gridEXSources.ControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.gridEXSources.DataMember = "SourceRules";
            this.gridEXSources.DataSource = this.dataSet;
            resources.ApplyResources(gridEXSources_DesignTimeLayout, "gridEXSources_DesignTimeLayout");
            this.gridEXSources.DesignTimeLayout = gridEXSources_DesignTimeLayout;
            this.gridEXSources.GroupByBoxVisible = false;
            this.gridEXSources.Hierarchical = true;
            this.gridEXSources.Name = "gridEXSources";
            this.gridEXSources.RecordUpdated += new System.EventHandler(this.gridEX_RecordUpdated);
            this.gridEXSources.CellUpdated += new Janus.Windows.GridEX.ColumnActionEventHandler(this.gridEXSources_CellUpdated);
            this.gridEXSources.InitCustomEdit += new Janus.Windows.GridEX.InitCustomEditEventHandler(this.gridEX_InitCustomEdit);
            this.gridEXSources.EndCustomEdit += new Janus.Windows.GridEX.EndCustomEditEventHandler(this.gridEX_EndCustomEdit);
            this.gridEXSources.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gridEX_MouseDown);
            // 
            // settingsPage
            // 
            this.settingsPage.BackColor = System.Drawing.Color.Transparent;
            this.settingsPage.Controls.Add(this.compoundLevelComboBox);
            this.settingsPage.Controls.Add(this.dateLevelComboBox);
            this.settingsPage.Controls.Add(this.compoundLevelLabel);
            this.settingsPage.Controls.Add(this.amountTypeComboBox);
            this.settingsPage.Controls.Add(this.dateLevelLabel);
            this.settingsPage.Controls.Add(this.amountSourceLabel);
            this.settingsPage.Controls.Add(this.sourceTypeComboBox);
            this.settingsPage.Controls.Add(this.inverseAmountLabel);
            this.settingsPage.Controls.Add(this.inverseAmountCheckBox);
            this.settingsPage.Controls.Add(this.voucherNumberLabel);
            this.settingsPage.Controls.Add(this.dcFlagLabel);
            this.settingsPage.Controls.Add(this.eftSourceLabel);
            this.settingsPage.Controls.Add(this.bookingTypeComboBox);
            this.settingsPage.Controls.Add(this.voucherNumberTextBox);
            this.settingsPage.Controls.Add(this.panelHeaderPage5);
            resources.ApplyResources(this.settingsPage, "settingsPage");
            this.settingsPage.IsFinishPage = false;
            this.settingsPage.Name = "settingsPage";
            this.settingsPage.ShowFromNext += new System.EventHandler(this.settingsPage_ShowFromNext);
            // 
            // compoundLevelComboBox
            // 
            this.compoundLevelComboBox.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
            resources.ApplyResources(this.compoundLevelComboBox, "compoundLevelComboBox");
            this.compoundLevelComboBox.Name = "compoundLevelComboBox";
            this.compoundLevelComboBox.SelectedIndexChanged += new System.EventHandler(this.compoundLevelComboBox_SelectedIndexChanged);
            // 
            // dateLevelComboBox
            // 
            this.dateLevelComboBox.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
            resources.ApplyResources(this.dateLevelComboBox, "dateLevelComboBox");
            this.dateLevelComboBox.Name = "dateLevelComboBox";
            // 
            // compoundLevelLabel
            // 
            resources.ApplyResources(this.compoundLevelLabel, "compoundLevelLabel");
            this.compoundLevelLabel.Name = "compoundLevelLabel";
            // 
            // amountTypeComboBox
            // 
            this.amountTypeComboBox.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
            resources.ApplyResources(this.amountTypeComboBox, "amountTypeComboBox");
            this.amountTypeComboBox.Name = "amountTypeComboBox";
            this.amountTypeComboBox.SelectedIndexChanged += new System.EventHandler(this.ValidatePage5);
            // 
            // dateLevelLabel
            // 
            resources.ApplyResources(this.dateLevelLabel, "dateLevelLabel");
            this.dateLevelLabel.Name = "dateLevelLabel";
            // 
            // amountSourceLabel
            // 
            resources.ApplyResources(this.amountSourceLabel, "amountSourceLabel");
            this.amountSourceLabel.Name = "amountSourceLabel";
            // 
            // sourceTypeComboBox
            // 
            this.sourceTypeComboBox.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
            resources.ApplyResources(this.sourceTypeComboBox, "sourceTypeComboBox");
            this.sourceTypeComboBox.Name = "sourceTypeComboBox";
            this.sourceTypeComboBox.SelectedIndexChanged += new System.EventHandler(this.sourceTypeComboBox_SelectedIndexChanged);
            // 
            // inverseAmountLabel
            // 
            resources.ApplyResources(this.inverseAmountLabel, "inverseAmountLabel");
            this.inverseAmountLabel.Name = "inverseAmountLabel";
            // 
            // inverseAmountCheckBox
            // 
            resources.ApplyResources(this.inverseAmountCheckBox, "inverseAmountCheckBox");
            this.inverseAmountCheckBox.Name = "inverseAmountCheckBox";
            // 
            // voucherNumberLabel
            // 
            resources.ApplyResources(this.voucherNumberLabel, "voucherNumberLabel");
            this.voucherNumberLabel.Name = "voucherNumberLabel";
            // 
            // dcFlagLabel
            // 
            resources.ApplyResources(this.dcFlagLabel, "dcFlagLabel");
            this.dcFlagLabel.Name = "dcFlagLabel";
            // 
            // eftSourceLabel
            // 
            resources.ApplyResources(this.eftSourceLabel, "eftSourceLabel");
            this.eftSourceLabel.Name = "eftSourceLabel";
            // 
            // bookingTypeComboBox
            // 
            this.bookingTypeComboBox.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
            resources.ApplyResources(this.bookingTypeComboBox, "bookingTypeComboBox");
            this.bookingTypeComboBox.Name = "bookingTypeComboBox";
            this.bookingTypeComboBox.SelectedIndexChanged += new System.EventHandler(this.bookingTypeComboBox_SelectedIndexChanged);
            // 
            // voucherNumberTextBox
            // 
            this.voucherNumberTextBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.voucherNumberTextBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.voucherNumberTextBox.AutoValidationEnabled = true;
            this.voucherNumberTextBox.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.voucherNumberTextBox, "voucherNumberTextBox");
            this.voucherNumberTextBox.Name = "voucherNumberTextBox";
            this.voucherNumberTextBox.TextChanged += new System.EventHandler(this.ValidatePage5);
            // 
            // panelHeaderPage5
            // 
            this.panelHeaderPage5.BackColor = System.Drawing.Color.RoyalBlue;
            this.panelHeaderPage5.Controls.Add(this.labelDescriptionPage5);
            this.panelHeaderPage5.Controls.Add(this.labelTitlePage5);
            resources.ApplyResources(this.panelHeaderPage5, "panelHeaderPage5");
            this.panelHeaderPage5.ForeColor = System.Drawing.Color.AliceBlue;
            this.panelHeaderPage5.Name = "panelHeaderPage5";
            // 
            // labelDescriptionPage5
            // 
            resources.ApplyResources(this.labelDescriptionPage5, "labelDescriptionPage5");
            this.labelDescriptionPage5.Name = "labelDescriptionPage5";
            // 
            // labelTitlePage5
            // 
            resources.ApplyResources(this.labelTitlePage5, "labelTitlePage5");
            this.labelTitlePage5.Name = "labelTitlePage5";
            // 
            // EFTRuleForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.ruleWizard);
            this.Name = "EFTRuleForm";
            this.ShowInTaskbar = false;
            this.gridExContextMenuStrip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.sourceRuleTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.destinationRuleTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.accountsTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vatCodesTable)).EndInit();
            this.ruleWizard.ResumeLayout(false);
            this.branchesPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.branchGridEX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.branchModelBindingSource)).EndInit();
            this.panelHeaderPage3.ResumeLayout(false);
            this.panelHeaderPage3.PerformLayout();
            this.productsPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.productGridEX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.productModelBindingSource)).EndInit();
            this.panelHeaderPage4.ResumeLayout(false);
            this.panelHeaderPage4.PerformLayout();
            this.ruleDetailsPage.ResumeLayout(false);
            this.ruleDetailsPage.PerformLayout();
            this.panelHeaderPage2.ResumeLayout(false);
            this.panelHeaderPage2.PerformLayout();
            this.startPage.ResumeLayout(false);
            this.infoPage.ResumeLayout(false);
            this.endPage.ResumeLayout(false);
            this.panelHeaderPage7.ResumeLayout(false);
            this.panelHeaderPage7.PerformLayout();
            this.destinationRulesPage.ResumeLayout(false);
            this.panelHeaderPage6.ResumeLayout(false);
            this.panelHeaderPage6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridEXDestinations)).EndInit();
            this.sourceRulesPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.helpPictureBox)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridEXSources)).EndInit();
            this.settingsPage.ResumeLayout(false);
            this.settingsPage.PerformLayout();
            this.panelHeaderPage5.ResumeLayout(false);
            this.panelHeaderPage5.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
        #region Private Instance Fields

        /// <summary>
        /// Container of components that Dispose releases.
        /// </summary>
        private System.ComponentModel.IContainer components;

        // wizard controls
        private Wizard ruleWizard;
        /// <summary>
        /// Removed from the page list in edit mode, so that wizard starts on ruleDetailsPage.
        /// </summary>
        private WizardPage startPage;
        private WizardPage destinationRulesPage;
        private WizardPage endPage;
        private WizardPage settingsPage;
        private WizardPage productsPage;
        private WizardPage ruleDetailsPage;
        private WizardPage branchesPage;
        /// <summary>
        /// Start page content with image, title and description.
        /// </summary>
        private InfoPage infoPage;

        // components for page 2
        private AppPanel panelHeaderPage2;
        private System.Windows.Forms.Label labelDescriptionPage2;
        private System.Windows.Forms.Label labelTitlePage2;
        private System.Windows.Forms.RadioButton compoundPostingRadioButton;
        private System.Windows.Forms.RadioButton singlePostingRadioButton;
        private System.Windows.Forms.Label groupLabel;
        /// <summary>
        /// Its TextChanged event runs ValidatePage2 on every keystroke.
        /// </summary>
        private System.Windows.Forms.TextBox nameTextBox;
        private System.Windows.Forms.Label ruleNameLabel;
        private System.Windows.Forms.CheckBox productCheckBox;
        private System.Windows.Forms.CheckBox branchCheckBox;
        private System.Windows.Forms.Label groupingLabel;

        // components for page 3
        private AppPanel panelHeaderPage3;
        private System.Windows.Forms.Label labelDescriptionPage3;
        private System.Windows.Forms.Label labelTitlePage3;

        //components for page 4
        private AppPanel panelHeaderPage4;
        private System.Windows.Forms.Label labelDescriptionPage4;
        private System.Windows.Forms.Label labelTitlePage4;

        // components for page 5
        private AppPanel panelHeaderPage5;
        private System.Windows.Forms.Label labelDescriptionPage5;
        private System.Windows.Forms.Label labelTitlePage5;
        /// <summary>
        /// Its selection decides the debit and credit wording of both rule grids.
        /// </summary>
        private Janus.Windows.EditControls.UIComboBox bookingTypeComboBox;
        private System.Windows.Forms.Label inverseAmountLabel;
        private System.Windows.Forms.CheckBox inverseAmountCheckBox;
        private System.Windows.Forms.Label voucherNumberLabel;
        private System.Windows.Forms.Label dcFlagLabel;
        private System.Windows.Forms.Label eftSourceLabel;
        /// <summary>
        /// Changing it rebuilds the amount type and posting level lists.
        /// </summary>
        private Janus.Windows.EditControls.UIComboBox sourceTypeComboBox;
        /// <summary>
        /// Its SelectedIndexChanged event runs ValidatePage5.
        /// </summary>
        private Janus.Windows.EditControls.UIComboBox amountTypeComboBox;
        private System.Windows.Forms.Label amountSourceLabel;

        // components for page 6
        private Janus.Windows.GridEX.GridEX gridEXDestinations;
        /// <summary>
        /// Holds the two rule tables the rule grids are bound to, along with the accounts and VAT
        /// code tables.
        /// </summary>
        private System.Data.DataSet dataSet;
        private System.Data.DataTable accountsTable;
        private System.Data.DataColumn accountIdColumn;
        private System.Data.DataColumn accountNoColumn;
        private System.Data.DataColumn accountDescriptionColumn;
        private AppPanel panelHeaderPage6;
        private System.Windows.Forms.Label labelDescDestinationRules;
        private System.Windows.Forms.Label labelTitleDestinationRules;

        // components for page 7
        private AppPanel panelHeaderPage7;
        private System.Windows.Forms.Label labelDescriptionPage7;
        private System.Windows.Forms.Label labelTitlePage7;
        /// <summary>
        /// Shows the HTML overview of the temporary rule built by showHTMLOverview.
        /// </summary>
        private HTMLBoxControl htmlOverview;
        private System.Data.DataTable vatCodesTable;
        private System.Data.DataColumn guidColumn;
        private System.Data.DataColumn vatCodeColumn;
        private System.Data.DataColumn descriptionColumn;
        private System.Data.DataColumn rateColumn;

        // common components for controls for page 5, 6, 7
        private System.Windows.Forms.Label lblPageTitle;
        private System.Windows.Forms.Label lblDescription;

        // context menu
        private System.Windows.Forms.ContextMenuStrip itemLabelContextMenuStrip;
        /// <summary>
        /// Shared right-click menu of both rule grids; gridEX_MouseDown decides which entries are
        /// visible.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip gridExContextMenuStrip;

        // components for source rules
        private WizardPage sourceRulesPage;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label labelDescSourceRules;
        private System.Windows.Forms.Label labelTitleSourceRules;
        /// <summary>
        /// Source side rule grid, bound to the SourceRules table.
        /// </summary>
        private Janus.Windows.GridEX.GridEX gridEXSources;
        /// <summary>
        /// Bound to gridEXDestinations; its rows are paired with sourceRuleTable rows through the
        /// Id column.
        /// </summary>
        private System.Data.DataTable destinationRuleTable;
        private System.Data.DataColumn dataColumn1;
        private System.Data.DataColumn dataColumn2;
        private System.Data.DataColumn dataColumn3;
        private System.Data.DataColumn dataColumn4;
        private System.Data.DataColumn dataColumn5;
        private System.Data.DataColumn dataColumn6;
        private System.Data.DataColumn dataColumn7;
        private System.Data.DataColumn dataColumn8;
        private System.Data.DataColumn dataColumn9;
        private System.Data.DataColumn dataColumn10;
        private System.Data.DataColumn dataColumn11;
        /// <summary>
        /// Bound to gridEXSources; destination rows take their Ids from this table by row index.
        /// </summary>
        private System.Data.DataTable sourceRuleTable;
        private System.Data.DataColumn dataColumn12;
        private System.Data.DataColumn dataColumn13;
        private System.Data.DataColumn dataColumn15;
        private System.Data.DataColumn dataColumn16;
        private System.Data.DataColumn dataColumn17;
        private System.Data.DataColumn dataColumn18;
        private System.Data.DataColumn dataColumn19;
        private System.Data.DataColumn dataColumn20;
        private System.Data.DataColumn dataColumn21;
        private System.Data.DataColumn dataColumn22;
        private System.Windows.Forms.PictureBox helpPictureBox;
        private System.Data.DataColumn dataColumn14;
        private AppMenuItem clearValuesToolStripMenuItem;
        private AppMenuItem setValuesToolStripMenuItem;
        private AppMenuItem copyValuesToolStripMenuItem;
        /// <summary>
        /// Its Tag holds the selected VoucherNumber object, which saving casts back.
        /// </summary>
        private VoucherNumberControl voucherNumberTextBox;
        private System.Data.DataColumn dataColumn23;
        private System.Data.DataColumn dataColumn24;
        private System.Data.DataColumn dataColumn25;
        private System.Data.DataColumn dataColumn26;
        /// <summary>
        /// Lists only the posting levels in postingLevels for the current source type.
        /// </summary>
        private Janus.Windows.EditControls.UIComboBox dateLevelComboBox;
        private System.Windows.Forms.Label dateLevelLabel;
        /// <summary>
        /// Its selection enables or disables the posting date level combo.
        /// </summary>
        private Janus.Windows.EditControls.UIComboBox compoundLevelComboBox;
        private System.Windows.Forms.Label compoundLevelLabel;
        /// <summary>
        /// Branch selection grid bound to branchModelBindingSource; its checked rows are the rule's
        /// branches.
        /// </summary>
        private Janus.Windows.GridEX.GridEX branchGridEX;
        private System.Windows.Forms.BindingSource branchModelBindingSource;
        private Janus.Windows.GridEX.GridEX productGridEX;
        /// <summary>
        /// Holds one ProductModel per active product for the product selection grid.
        /// </summary>
        private System.Windows.Forms.BindingSource productModelBindingSource;
        #endregion
    }
}
