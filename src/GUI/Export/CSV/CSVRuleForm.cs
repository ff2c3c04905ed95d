/*
 * Runs the wizard dialog that creates or edits one CSV booking rule. LoadForm and LoadRule copy
 * the rule, its first detail rule and the chosen CSV config into the page controls and into the
 * csvFilters table. The ValidatePage* handlers re-check input on every change and turn the
 * wizard's Next button or buttonAdd on or off. Several handlers share the csvConfig, itemLabel and
 * filter-edit fields and rely on csvConfig being loaded before any data field is looked up. On the
 * last page SaveCSVBookingRuleToObject writes the controls back into a rule, first for an HTML
 * preview and then to store it in CSVBookingStructure.
 */
using Gui.Wizard;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using FIBUExport;
using FIBUExport.Common;
using FIBUExport.Configuration;
using FIBUExport.Configuration.DataType;
using FIBUExport.Configuration.Export;
using FIBUExport.Configuration.Export.CSV;
using FIBUExport.Configuration.ItemLabelFolder;
using FIBUExport.Configuration.OperatorFolder;
using FIBUExport.Configuration.VoucherNumberFolder;
using FIBUExport.Resources;
using FIBUExport.Transformation.Export;
using FIBUGUI.CustomControls;
using FIBUGUI.GUI.Configuration.ItemLabelManagement;
using FIBUGUI.GUI.UserControls.RuleForm;
using Operator = FIBUExport.Configuration.OperatorFolder.Operator;
using Resources = FIBUGUI.Properties.Resources;

namespace FIBUGUI.GUI.Export.CSV
{
    /// <summary>
    /// Dialog for new booking rules
    /// </summary>
    public partial class CSVRuleForm : Form
    {
        /// <summary>
        /// Holds all data related to the csv configurations
        /// </summary>
        CSVConfigPool csvConfigPool;

        /// <summary>
        /// Holds the current csv configuration
        /// </summary>
        CSVConfig csvConfig;

        /// <summary>
        /// holds the csv booking rule that is used for booking the export file
        /// </summary>
        CSVBookingRule csvBookingRule;

        /// <summary>
        /// holds the csv detail rule that is used in a booking
        /// </summary>
        CSVDetailRule csvDetailRule;
        
        /// <summary>
        /// Determines if the dialog is for a new booking rule or for editing
        /// </summary>
        private bool edit;

        /// <summary>
        /// Help window shared by the booking text, voucher number and regex help icons. It is
        /// created the first time comboBoxCSVImport raises SelectedIndexChanged; after that only
        /// its HTML is replaced.
        /// </summary>
        private BookingTextHelpForm bookingTextHelpForm;

        /// <summary>
        /// item label for the preview of the booking sentences
        /// </summary>
        private FIBUExport.Configuration.ItemLabelFolder.ItemLabel itemLabel;

        /// <summary>
        /// Determines if the datagridview is in edit mode
        /// </summary>
        private bool editFilter;

        /// <summary>
        /// The edit filter data row
        /// </summary>
        private DataRowView editFilterDataRow;

        ///<summary>
        /// Determines if in the filter area the regex operator is selected
        ///</summary>
        private bool isRegExOperatorSelected;

        /// <summary>
        /// List containing references to the keys that are allowed in the multiplicator textbox
        /// </summary>
        private readonly List<Keys> allowedKeys = new List<Keys>(40);

        #region constructors

        /// <summary>
        /// init the items of the csv booking rule dialog for a new rule
        /// </summary>
        public CSVRuleForm(CSVConfigPool csvConfigPool)
        {
            // Must run before anything else, because LoadForm and LoadRule write into the controls
            // it creates.
            InitializeComponent();
            // New-rule constructors use one resource title and the edit constructor uses another,
            // so the caption shows which mode the dialog is in.
            Text = Resource.GetString("S603");

            this.csvConfigPool = csvConfigPool;
            edit = false;
            csvBookingRule = new CSVBookingRule();
            // The new detail rule starts with the default CSV booking text from the global
            // settings, which LoadRule then shows in textBoxBookingText.
            csvDetailRule = new CSVDetailRule(FibuSyncConfiguration.Instance.Settings.BookingTextDefaultCSV);
            // The rule gets exactly one detail rule here. LoadRule and SaveCSVBookingRuleToObject
            // only ever read and write DetailRules[0].
            csvBookingRule.addDetailRule(csvDetailRule);
            LoadForm();
            // Set after LoadForm because validation raised while the controls were being filled
            // may have turned Next off. The start page has nothing to validate, so Next must be on
            // to leave it.
            wizardCSVRule.NextEnabled = true;
        }

        /// <summary>
        /// init the items of the csv booking rule dialog for a new rule 
        /// with a user selected csv config
        /// </summary>
        /// <param name="csvConfigPool"></param>
        /// <param name="selectedCSVConfig">selected csv config</param>
        public CSVRuleForm(CSVConfigPool csvConfigPool, CSVConfig selectedCSVConfig)
        {
            InitializeComponent();
            Text = Resource.GetString("S603");

            this.csvConfigPool = csvConfigPool;
            edit = false;
            csvBookingRule = new CSVBookingRule();
            csvDetailRule = new CSVDetailRule(FibuSyncConfiguration.Instance.Settings.BookingTextDefaultCSV);
            csvBookingRule.addDetailRule(csvDetailRule);
            // Presetting the config Guid lets LoadCSVConfig, called from LoadRule, find this
            // config in the pool and select it in comboBoxCSVImport.
            csvBookingRule.CsvConfigGuid = selectedCSVConfig.Guid;
            LoadForm();
            wizardCSVRule.NextEnabled = true;
        }

        /// <summary>
        /// init the items of the csv booking rule dialog for a booking rule that
        /// will be edited with this dialog
        /// </summary>
        /// <param name="csvConfigPool"></param>
        /// <param name="csvBookingRule">edited rule</param>
        /// <param name="edit">true</param>
        public CSVRuleForm(CSVConfigPool csvConfigPool, CSVBookingRule csvBookingRule, bool edit)
        {
            InitializeComponent();
            // Title for edit mode.
            Text = Resource.GetString("S604");

            this.csvConfigPool = csvConfigPool;
            this.csvBookingRule = csvBookingRule;
            this.edit = edit;
            // Takes the first detail rule and casts it to CSVDetailRule, so an edited rule must
            // have at least one detail rule of that type.
            csvDetailRule = (CSVDetailRule) csvBookingRule.DetailRules[0];
            LoadForm();
            // Removes page1Start, which is the first page in the designer's Pages list, so editing
            // starts directly on the general page. Next is not forced on here;
            // page2General_ShowFromNext validates instead.
            wizardCSVRule.Pages.RemoveAt(0);
        }

        #endregion constructors

        #region events

        /// <summary>
        /// load init data values into the form
        /// </summary>
        private void LoadForm()
        {
            // Only textBoxMultiplicator_KeyDown reads this list. LoadForm runs once per
            // constructor, so each key is added exactly once.
            allowedKeys.Add(Keys.NumPad0);
            allowedKeys.Add(Keys.NumPad1);
            allowedKeys.Add(Keys.D0);
            allowedKeys.Add(Keys.D1);
            allowedKeys.Add(Keys.Decimal);
            allowedKeys.Add(Keys.Delete);
            allowedKeys.Add(Keys.Back);
            allowedKeys.Add(Keys.OemPeriod);
            allowedKeys.Add(Keys.Left);
            allowedKeys.Add(Keys.Right);
            allowedKeys.Add(Keys.Subtract);
            allowedKeys.Add(Keys.OemMinus);

            // The copy icon's tooltip is built by formatting one resource string with another.
            toolTip.SetToolTip(copyButton, string.Format(Resource.GetString("S076"), Resource.GetString("S389")));

            //set max length of textbox
            textBoxBookingText.MaxLength = FibuSyncConfiguration.Instance.Settings.BookingTextLimit;

            // LoadRule runs last, after the tooltip and the booking text length limit are in
            // place.
            LoadRule();
        }

        /// <summary>
        /// load a csv faktura booking rule from the config pool and show it
        /// </summary>
        private void LoadRule()
        {
            // set key currency label
            labelKeyAmount.Text = string.Format(labelKeyAmount.Text, FibuSyncConfiguration.Instance.Settings.LeadCurrency);

            // This is a global export setting. When it is false the key currency combo is still
            // filled and its value still saved; it is only disabled.
            bool isKeyCurrenyAmountRequired = ExportHelper.Instance.IsKeyCurrenyAmountRequired;
            labelKeyAmount.Enabled = isKeyCurrenyAmountRequired;
            comboBoxAmountKeyCurrFields.Enabled = isKeyCurrenyAmountRequired;

            // Only fills the config combo. The csvConfig field itself is set later by
            // LoadCSVConfig.
            LoadCSVConfigComboBox(csvBookingRule.CsvConfigGuid);
            // When editing, the config cannot be changed, so the field Guids stored in the rule
            // keep pointing into the config that was loaded.
            comboBoxCSVImport.ReadOnly = edit;

            textBoxRuleName.Text = csvBookingRule.Description;

            textBoxBookingText.Text = csvDetailRule.BookingText;
            // Set before invisibleCheckBox, because checkBoxIgnore_CheckedChanged can switch that
            // box off and uncheck it as a side effect.
            checkBoxIgnore.Checked = csvBookingRule.Ignore;
            invisibleCheckBox.Checked = csvBookingRule.Invisible;
            checkBoxInvert.Checked = csvBookingRule.InverseAmount;
            integerUpDownPriority.Value = csvBookingRule.Priority;
            checkBoxMultiBookingAllowed.Checked = csvBookingRule.MultiBookingAllowd;

            // Kept separately from the rule, so the item label menu on the last page can change it
            // without touching csvBookingRule until SaveCSVBookingRuleToObject runs.
            itemLabel = csvBookingRule.ItemLabel;

            consolidateCheckBox.Checked = csvBookingRule.ConsolidateBooking;

            // Sets csvConfig and fills the amount, booking date and filter field combos when the
            // rule's config Guid is found in the pool. The data field lookups further down read
            // csvConfig.
            LoadCSVConfig(csvBookingRule.CsvConfigGuid);

            // The voucher number comes either from a fixed VoucherNumber object or from a CSV data
            // field stored as a Guid string. Tag holds whichever object was resolved, and
            // SaveCSVBookingRuleToObject uses the type of Tag to decide which one to store.
            if (csvBookingRule.VoucherNumber != null)
            {
                voucherNumberTextBox.Tag = csvBookingRule.VoucherNumber;
                voucherNumberTextBox.Text = csvBookingRule.VoucherNumber.Name;
            }
            else if (csvBookingRule.VoucherNumberFieldId != string.Empty)
            {
                // new Guid throws on a malformed id string. The text written below has the "%" +
                // Id form that GetPlaceholderDataField parses back; for example, a field with Id 3
                // is shown as "%3".
                DataField dataField = csvConfig.GetDataField(new Guid(csvBookingRule.VoucherNumberFieldId));
                voucherNumberTextBox.Tag = dataField;
                voucherNumberTextBox.Text = "%" + dataField.Id;
            }

            // set source currency combobox value

            int currencyColumnNumber = csvConfig != null ? csvConfig.GetCurrencyRowIndex() : -1;

            // A negative index means the config has no currency column, or no config is loaded.
            // The user then picks one of two entries whose values are true and false. Index 0
            // means CurrencyFromSourceAccount is true, so a rule with that flag false selects
            // index 1.
            if (currencyColumnNumber < 0)
            {
                sourceCurrencyComboBox.Items.Add(Resource.GetString("S256"), true);
                sourceCurrencyComboBox.Items.Add(Resource.GetString("S257"), false);
                sourceCurrencyComboBox.SelectedIndex = !csvBookingRule.CurrencyFromSourceAccount ? 1 : 0;
            }
            else
            {
                // With a currency column the combo is locked and shows the column as a 1-based
                // placeholder. For example, row index 4 becomes "%5".
                sourceCurrencyComboBox.Enabled = false;
                sourceCurrencyComboBox.Text = "%" + (currencyColumnNumber + 1);
            }

            // Debit-side account and VAT field references are stored on the booking rule itself.
            // The credit side below reads them from the first detail rule.
            if (csvBookingRule.Element1FieldId != string.Empty)
            {
                DataField dataField = csvConfig.GetDataField(new Guid(csvBookingRule.Element1FieldId));
                elementsDebit.AccountTextBox.Tag = dataField;
                elementsDebit.AccountTextBox.Text = "%" + dataField.Id;
            }

            if (csvBookingRule.VATCodeFieldId != string.Empty)
            {
                DataField dataField = csvConfig.GetDataField(new Guid(csvBookingRule.VATCodeFieldId));
                elementsDebit.VATTextBox.Tag = dataField;
                elementsDebit.VATTextBox.Text = "%" + dataField.Id;
            }

            elementsDebit.SetBookingRule(csvBookingRule);

            // Credit-side values live on the detail rule, so they are read from DetailRules[0]
            // rather than from csvBookingRule.
            CSVDetailRule detailRule = (CSVDetailRule) csvBookingRule.DetailRules[0];

            if (detailRule.Element1FieldId != string.Empty)
            {
                DataField dataField = csvConfig.GetDataField(new Guid(detailRule.Element1FieldId));
                elementsCredit.AccountTextBox.Tag = dataField;
                elementsCredit.AccountTextBox.Text = "%" + dataField.Id;
            }

            if (detailRule.VATCodeFieldId != string.Empty)
            {
                DataField dataField = csvConfig.GetDataField(new Guid(detailRule.VATCodeFieldId));
                elementsCredit.VATTextBox.Tag = dataField;
                elementsCredit.VATTextBox.Text = "%" + dataField.Id;
            }

            elementsCredit.SetBookingRule(csvBookingRule);

            // Fills the operator combo used to add new filters. The rows added below look up
            // operator names through OperatorHelper directly.
            LoadOperators();

            // Cleared so the table holds only this rule's filters. A filter whose field Guid is
            // not found in csvConfig is left out of the grid. Because SaveCSVBookingRuleToObject
            // rebuilds BookingFilter from this table, such a filter is not saved again.
            csvFilters.Clear();
            foreach (CSVBookingFilter csvBookingFilter in csvBookingRule.BookingFilter)
            {
                if (csvConfig.GetDataField(csvBookingFilter.FieldGuid) != null)
                {
                    // The values follow the designer's column order: Feld, FieldGuid, Operator,
                    // OperatorGuid, Filter. buttonAdd_Click and SaveCSVBookingRuleToObject read
                    // the columns by index 1, 3 and 4, so the order must stay the same.
                    csvFilters.Rows.Add(new object[]
                    {
                        csvConfig.GetDataField(csvBookingFilter.FieldGuid).Alias,
                        csvBookingFilter.FieldGuid.ToString(),
                        OperatorHelper.Instance.getOperatorInstance(csvBookingFilter.OperatorGuid.ToString()).DisplayName,
                        csvBookingFilter.OperatorGuid,
                        csvBookingFilter.Value
                    });
                }
            }

            // Hides the grid's edit and delete entries when no filter rows were loaded.
            SetContextMenu();
        }

        /// <summary>
        /// Returns csvConfig, first trying to load it from the rule's config Guid when it is still
        /// null. It stays null if no pool entry matches.
        /// </summary>
        private CSVConfig CurrentCSVConfig
        {
            get
            {
                if (csvConfig == null)
                {
                    LoadCSVConfig(csvBookingRule.CsvConfigGuid);
                }
                return csvConfig;
            }
        }

        /// <summary>
        /// Loads the items of the csv config combo box
        /// </summary>
        private void LoadCSVConfigComboBox(Guid csvConfigGuid)
        {
            // Each config is added with its ImportName as text and the CSVConfig object as value,
            // so SelectedValue can be cast straight back to CSVConfig.
            foreach (CSVConfig csvConfig in csvConfigPool.CSVConfigs)
            {
                comboBoxCSVImport.Items.Add(csvConfig.ImportName, csvConfig);
            }
            // With a single config available it is selected by text, so the user does not have to
            // pick it.
            if (comboBoxCSVImport.Items.Count == 1)
            {
                comboBoxCSVImport.Text = comboBoxCSVImport.Items[0].Text;
            }
        }

        private void comboBoxCSVImport_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Guards against a cleared selection. The rest of the handler still runs, so the help
            // HTML and validation are refreshed in either case.
            if (comboBoxCSVImport.SelectedIndex > -1 && comboBoxCSVImport.SelectedValue != null)
            {
                // Switching configs reloads the amount, booking date and filter field combos. The
                // rule's stored Guids are reused, so fields that do not exist in the new config
                // are left unselected.
                csvConfig = (CSVConfig) comboBoxCSVImport.SelectedValue;
                LoadCSVConfig(csvConfig.Guid);
            }

            // GetHelpHTML lists csvConfig's data fields, so it relies on csvConfig having been set
            // by this or an earlier selection.
            string helpHTML = GetHelpHTML();
            // The help window is created once and then only has its HTML replaced, so an open
            // window keeps its position and ownership.
            if (bookingTextHelpForm == null)
            {
                bookingTextHelpForm = new BookingTextHelpForm(helpHTML);
            }
            else
            {
                bookingTextHelpForm.SetHTML(helpHTML);
            }
            // Both element controls receive the same placeholder help as the booking text.
            elementsCredit.SetHelpHtml(helpHTML);
            elementsDebit.SetHelpHtml(helpHTML);

            // Choosing a config is one of the page 2 conditions, so Next is re-evaluated right
            // away.
            ValidatePage2General();
        }

        /// <summary>
        /// Loads all important items for the selected csv config
        /// </summary>
        /// <param name="csvConfigGuid">The guid of the currently selected csv config</param>
        private void LoadCSVConfig(Guid csvConfigGuid)
        {
            // An empty Guid means no config is chosen. Nothing is loaded and csvConfig keeps its
            // previous value.
            if (csvConfigGuid != Guid.Empty)
            {
                // The loop variable hides the field, so the match is assigned through this.
                // Comparing the upper-case string forms gives the same result as comparing the
                // Guids, and because the loop does not stop at the first match, the last duplicate
                // wins.
                foreach (CSVConfig csvConfig in csvConfigPool.CSVConfigs)
                {
                    // find selected csvconfig by comparing the guids
                    if (csvConfigGuid.ToString().ToUpper() == csvConfig.Guid.ToString().ToUpper())
                    {
                        this.csvConfig = csvConfig;
                        comboBoxCSVImport.Text = this.csvConfig.ImportName;

                        // set ui control text values of amount field, keycurrency field and booking date field
                        LoadAmountComboBoxes(csvBookingRule.AmountField, csvBookingRule.AmountKeyCurrenyField);
                        LoadBookingDateComboBox(csvBookingRule.BookingDateField);

                        LoadDataFields();
                    }
                }
            }
        }

        /// <summary>
        /// Loads fields with amount type for the amount combo box
        /// </summary>
        /// <param name="amountFieldGuid">Guid of the amount field</param>
        /// <param name="amountKeyCurrFieldGuid">Guid of the key currency amount field</param>
        private void LoadAmountComboBoxes(Guid amountFieldGuid, Guid amountKeyCurrFieldGuid)
        {
            // Both combos are cleared first, so switching configs does not pile up entries from
            // earlier configs.
            comboBoxAmountFields.Items.Clear();
            comboBoxAmountKeyCurrFields.Items.Clear();

            // add empty entry for not existing key currency field
            comboBoxAmountKeyCurrFields.Items.Add(string.Empty, null);

            foreach (DataField dataField in csvConfig.DataFieldPool.DataFields)
            {
                // A field counts as an amount only when the type name of its data type instance
                // equals DataTypeAmount's name. A differently named subclass would not match.
                if (DataTypeHelper.Instance.GetDataTypeInstance(dataField.DataTypeGuid).GetType().Name == typeof(DataTypeAmount).Name)
                {
                    comboBoxAmountFields.Items.Add(dataField.Alias, dataField);
                    comboBoxAmountKeyCurrFields.Items.Add(dataField.Alias, dataField);

                    // Preselects the rule's stored amount field. The key currency combo is matched
                    // separately, because it may point to a different amount field or to none.
                    if (dataField.Guid.ToString().ToUpper() == amountFieldGuid.ToString().ToUpper())
                    {
                        comboBoxAmountFields.Text = dataField.Alias;
                    }
                    if (dataField.Guid.ToString().ToUpper() == amountKeyCurrFieldGuid.ToString().ToUpper())
                    {
                        this.comboBoxAmountKeyCurrFields.Text = dataField.Alias;
                    }
                }
            }
            // With exactly one amount field, that field is selected even if the stored Guid did
            // not match. This rule is not applied to the key currency combo, whose first entry is
            // the empty one.
            if (comboBoxAmountFields.Items.Count == 1)
            {
                string alias = comboBoxAmountFields.Items[0].Text;
                comboBoxAmountFields.Text = alias;
            }
        }

        /// <summary>
        /// Loads fields with date type for the booking date combo box
        /// </summary>
        /// <param name="bookingDateFieldGuid">Guid of the booking date field</param>
        private void LoadBookingDateComboBox(Guid bookingDateFieldGuid)
        {
            // Same pattern as LoadAmountComboBoxes, restricted to fields whose data type is named
            // like DataTypeDate.
            comboBoxBookingDateFields.Items.Clear();

            foreach (DataField dataField in csvConfig.DataFieldPool.DataFields)
            {
                if (DataTypeHelper.Instance.GetDataTypeInstance(dataField.DataTypeGuid).GetType().Name == typeof(DataTypeDate).Name)
                {
                    comboBoxBookingDateFields.Items.Add(dataField.Alias, dataField);

                    if (dataField.Guid.ToString().ToUpper() == bookingDateFieldGuid.ToString().ToUpper())
                    {
                        comboBoxBookingDateFields.Text = dataField.Alias;
                    }
                }
            }
            // A single date field is selected automatically.
            if (comboBoxBookingDateFields.Items.Count == 1)
            {
                comboBoxBookingDateFields.Text = comboBoxBookingDateFields.Items[0].Text;
            }
        }

        private void LoadDataFields()
        {
            // Every field is offered for filters, whatever its data type.
            comboBoxFields.Items.Clear();

            foreach (DataField dataField in this.csvConfig.DataFieldPool.DataFields)
            {
                comboBoxFields.Items.Add(dataField.Alias, dataField);
            }
        }

        /// <summary>
        /// Loads the items of the operators combo box
        /// </summary>
        private void LoadOperators()
        {
            comboBoxOperators.Items.Clear();

            // The operator objects are kept as item values, so ValidatePage3NewFilter and
            // buttonAdd_Click can read ValueRequired, DisplayName and Guid from SelectedValue.
            foreach (Operator item in OperatorHelper.Instance.getSupportedOperatorImplementations())
            {
                comboBoxOperators.Items.Add(item.DisplayName, item);
            }
        }

        private void page2General_ShowFromNext(object sender, EventArgs e)
        {
            // Validates when page 2 is entered going forward, so Next reflects the loaded rule
            // straight away.
            ValidatePage2General();
        }

        private void page2General_TextChanged(object sender, EventArgs e)
        {
            // Handles text changes of the rule name, booking text and voucher number boxes.
            ValidatePage2General();
        }

        /// <summary>
        /// Turns a "%n" placeholder typed in a control into the data field for column n, and
        /// returns null for anything else. For example, "%3" gives GetDataFieldByColumnNo(3), while
        /// "abc" or "%x" give null.
        /// </summary>
        private DataField GetPlaceholderDataField(object sender)
        {
            // Callers pass AccountControl, VATCodeControl and VoucherNumberControl instances, and
            // this cast treats each of them as a TextBox.
            TextBox accountTextBox = (TextBox) sender;

            if (accountTextBox.Text.Trim() != string.Empty)
            {
                // The first character is taken from the untrimmed text, so " %3" with a leading
                // space is not treated as a placeholder.
                char firstChar = accountTextBox.Text[0];
                if (firstChar.Equals('%'))
                {
                    int columnNo;
                    if (int.TryParse(accountTextBox.Text.Trim().Substring(1), out columnNo))
                    {
                        return csvConfig.DataFieldPool.GetDataFieldByColumnNo(columnNo);
                    }
                }
            }
            return null;
        }

        private bool validateForeignCurrAccounts(AccountControl sender)
        {
            bool valid = true;
            return valid;
        }

        /// <summary>
        /// Tries the control's own account check first. Only if that fails and the box is not empty
        /// does it accept a "%n" placeholder whose field is numeric or text.
        /// </summary>
        private bool ValidateElement1(AccountControl sender)
        {
            bool valid = sender.Validate();
            if (valid)
            {
                valid = validateForeignCurrAccounts(sender);
            }
            else
            {
                if (sender.Text != string.Empty)
                {
                    DataField dataField = GetPlaceholderDataField(sender);
                    if (dataField != null)
                    {
                        if (dataField.DataTypeStrategy is DataTypeNumeric || dataField.DataTypeStrategy is DataTypeText)
                        {
                            // Storing the DataField in Tag is needed: when no fixed account is
                            // set, SaveCSVBookingRuleToObject casts this Tag to DataField to get
                            // the field Guid.
                            sender.Tag = dataField;
                            valid = true;
                        }
                    }
                }
                if (valid)
                {
                    // The normal background is restored only on the placeholder path. On the other
                    // paths the colour is whatever sender.Validate() left.
                    sender.BackColor = SystemColors.Window;
                }
            }
            return valid;
        }

        /// <summary>
        /// Same placeholder fallback as ValidateElement1 without the empty-text check.
        /// GetPlaceholderDataField already returns null for blank text.
        /// </summary>
        private bool ValidateVAT(VATCodeControl sender)
        {
            bool valid = sender.Validate();

            if (!valid)
            {
                DataField dataField = GetPlaceholderDataField(sender);
                if (dataField != null)
                {
                    if (dataField.DataTypeStrategy is DataTypeNumeric || dataField.DataTypeStrategy is DataTypeText)
                    {
                        sender.Tag = dataField;
                        sender.BackColor = SystemColors.Window;
                        valid = true;
                    }
                }
            }
            return valid;
        }

        /// <summary>
        /// Validates the voucher number
        /// </summary>
        /// <param name="sender">VoucherNumberControl</param>
        /// <returns>true if the input is valid otherwise false</returns>
        private bool ValidateVoucherNumber(VoucherNumberControl sender)
        {
            bool valid = false;
            // Tag is cleared first so a field stored by an earlier check cannot survive once the
            // text changes. Below, it is set to the DataField on the placeholder path; otherwise
            // it keeps whatever sender.Validate() leaves there.
            sender.Tag = null;

            DataField dataField = GetPlaceholderDataField(sender);
            if (dataField != null)
            {
                // Voucher placeholders accept only numeric fields, unlike account and VAT
                // placeholders, which also accept text fields.
                if (dataField.DataTypeStrategy is DataTypeNumeric)
                {
                    sender.BackColor = SystemColors.Window;
                    sender.Tag = dataField;
                    valid = true;
                }
                else
                {
                    // A placeholder pointing to a non-numeric field is marked as an error and
                    // valid stays false.
                    sender.BackColor = Color.MistyRose;
                }
            }
            else
            {
                valid = sender.Validate();
            }
            return valid;
        }

        private void ValidatePage2General(object sender, EventArgs e)
        {
            ValidatePage2General();
        }

        /// <summary>
        /// Every check runs even after one has failed, so each invalid control gets its error
        /// colour at the same time. The combined result only switches the wizard's Next button.
        /// </summary>
        private void ValidatePage2General()
        {
            bool valid = true;

            // SelectedIndex is -1 when no config is chosen.
            if (comboBoxCSVImport.SelectedIndex <= -1)
            {
                valid = false;
                comboBoxCSVImport.BackColor = Color.MistyRose;
            }
            else
            {
                comboBoxCSVImport.BackColor = SystemColors.Window;
            }

            // A name that is empty or only whitespace fails first. Otherwise it must be unique
            // among the existing booking rules.
            if (textBoxRuleName.Text.Trim().Length <= 0)
            {
                valid = false;
                textBoxRuleName.BackColor = Color.MistyRose;
            }
            else if (!IsRuleNameUnique(textBoxRuleName.Text))
            {
                valid = false;
                textBoxRuleName.BackColor = Color.MistyRose;
            }
            else
            {
                textBoxRuleName.BackColor = SystemColors.Window;
            }

            if (textBoxBookingText.Text.Trim().Length <= 0)
            {
                valid = false;
                textBoxBookingText.BackColor = Color.MistyRose;
            }
            else
            {
                textBoxBookingText.BackColor = SystemColors.Window;
            }

            // Apart from their results, these helpers set the control Tags that
            // SaveCSVBookingRuleToObject later reads. That is why validation must have run before
            // the rule is saved.
            if(ValidateVoucherNumber(voucherNumberTextBox) == false)
            {
                valid = false;
            }
            if(ValidateElement1(elementsDebit.AccountTextBox) == false)
            {
                valid = false;
            }
            if(ValidateElement1(elementsCredit.AccountTextBox) == false)
            {
                valid = false;
            }

            if(ValidateVAT(elementsDebit.VATTextBox) == false)
            {
                valid = false;
            }
            if(ValidateVAT(elementsCredit.VATTextBox) == false)
            {
                valid = false;
            }

            // Lastly, each element control checks its remaining element inputs.
            if(elementsDebit.ValidateElements() == false)
            {
                valid = false;
            }
            if(elementsCredit.ValidateElements() == false)
            {
                valid = false;
            }

            wizardCSVRule.NextEnabled = valid;
        }

        /// <summary>
        /// Checks if the given rule name is allready in use
        /// </summary>
        /// <param name="ruleName">The name of the rule that has to be checked</param>
        /// <returns></returns>
        private bool IsRuleNameUnique(string ruleName)
        {
            // Names are compared trimmed and ignoring case. With a config loaded, only rules of
            // the same config count, and the rule being edited is skipped by Id. For example,
            // typing " rent " fails if another rule of that config is named "Rent".
            foreach (CSVBookingRule csvBookingRule in FibuSyncConfiguration.Instance.CSVBookingStructure.BookingRules)
            {
                if (csvConfig != null)
                {
                    if (csvBookingRule.CsvConfigGuid.Equals(csvConfig.Guid) && csvBookingRule.Id.ToUpper() != this.csvBookingRule.Id.ToUpper() && csvBookingRule.Description.Trim().ToUpper() == ruleName.Trim().ToUpper())
                    {
                        return false;
                    }
                }
                else
                {
                    // Without a config, all rules are checked, but those whose description equals
                    // this rule's current description are skipped. That skip also lets the edited
                    // rule pass against its own name.
                    if (csvBookingRule.Description.Trim().ToUpper() != this.csvBookingRule.Description.Trim().ToUpper())
                    {
                        if (csvBookingRule.Description.Trim().ToUpper() == ruleName.Trim().ToUpper())
                        {
                            return false;
                        }
                    }
                }
            }
            return true;
        }

        private void bookingTextSetDefaultContextMenuStrip_Click(object sender, EventArgs e)
        {
            // After the user confirms, the trimmed booking text becomes the new global default and
            // the settings are written out. New rules created afterwards start with this text.
            if (MessageBox.Show(this, string.Format(Resource.GetString("S586"), FibuSyncConfiguration.Instance.Settings.BookingTextDefaultCSV, textBoxBookingText.Text.Trim()), Resource.GetString("S585"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                FibuSyncConfiguration.Instance.Settings.BookingTextDefaultCSV = textBoxBookingText.Text.Trim();
                FibuSyncConfiguration.Instance.serializeSettings();
            }
        }

        private void bookingTextInsertToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Puts the default booking text in place of the current selection, or at the caret
            // when nothing is selected. For example, with "AB CD", SelectionStart 2 and
            // SelectionLength 1, the result is "AB" + default + "CD".
            StringBuilder newText = new StringBuilder();
            newText.Append(textBoxBookingText.Text.Substring(0, textBoxBookingText.SelectionStart));
            newText.Append(FibuSyncConfiguration.Instance.Settings.BookingTextDefaultCSV);
            newText.Append(textBoxBookingText.Text.Substring(textBoxBookingText.SelectionStart + textBoxBookingText.SelectionLength, textBoxBookingText.Text.Length - textBoxBookingText.SelectionStart - textBoxBookingText.SelectionLength));
            textBoxBookingText.Text = newText.ToString();
        }

        private void pictureBoxBookingText_Click(object sender, EventArgs e)
        {
            // Opens help only when a config is selected, because the help lists that config's
            // fields. Both the booking text and the voucher number help icons use this handler.
            if (comboBoxCSVImport.SelectedValue != null)
            {
                if (!bookingTextHelpForm.Visible)
                {
                    // Shown without blocking and owned by this dialog. If it is already visible,
                    // it is just brought to the front.
                    bookingTextHelpForm.Show(this);
                }
                bookingTextHelpForm.BringToFront();
            }
        }

        /// <summary>
        /// Builds an HTML table of the placeholders the user may type. It has two fixed rows for
        /// "%%" and "#", then one row per data field, showing "%" + Id with the field's alias and
        /// data type name. For example, a field with Id 2 gets the row "%2".
        /// </summary>
        private string GetHelpHTML()
        {
            StringBuilder helpText = new StringBuilder();
            helpText.AppendLine("<div class=header>" + Resource.GetString("S587") + "</div>");
            helpText.AppendLine("<table>");
            helpText.Append("<tr><th class='row1 row1Small'><nobr>%%</nobr></th><td>" + string.Format(Resource.GetHTMLString("S430"), '%') + "</td></tr>");
            helpText.Append("<tr><th class='row1 row1Small'><nobr>#</nobr></th><td>" + Resource.GetHTMLString("S1080") + "</td></tr>");

            // Reads csvConfig directly, so a config must already be loaded.
            foreach (DataField dataField in csvConfig.DataFieldPool.DataFields)
            {
                helpText.AppendLine("<tr>");
                helpText.Append(string.Format("<th class='row1 row1Small'><nobr>%{0}</nobr></th>", dataField.Id));
                helpText.Append(string.Format("<td>" + Resource.GetString("S589") + ": {0} ({1})</td>", dataField.Alias, dataField.DataTypeStrategy.Name));
                helpText.Append("</tr>");
            }
            helpText.Append("</table>");
            return helpText.ToString();
        }

        private void page3Filter_ShowFromNext(object sender, EventArgs e)
        {
            // Runs both checks when the page is entered going forward, so Next and buttonAdd match
            // the current state. Both handlers ignore their arguments, so nulls are fine here.
            ValidatePage3Filter(null, null);
            ValidatePage3NewFilter(null, null);
        }

        private void ValidatePage3Filter(object sender, EventArgs e)
        {
            // Refreshes the grid menu first, because this method is also called after a filter row
            // is added or deleted.
            SetContextMenu();

            bool valid = true;
            // A null SelectedValue means no field is chosen. The alias comparison below also fails
            // when the displayed text no longer matches the selected entry.
            if (comboBoxAmountFields.SelectedValue == null)
            {
                valid = false;
                comboBoxAmountFields.BackColor = Color.MistyRose;
            }
            else if (((DataField) comboBoxAmountFields.SelectedValue).Alias != comboBoxAmountFields.Text)
            {
                valid = false;
                comboBoxAmountFields.BackColor = Color.MistyRose;
            }
            else
            {
                comboBoxAmountFields.BackColor = SystemColors.Window;
            }

            if (comboBoxBookingDateFields.SelectedValue == null)
            {
                valid = false;
                comboBoxBookingDateFields.BackColor = Color.MistyRose;
            }
            else if (((DataField) comboBoxBookingDateFields.SelectedValue).Alias != comboBoxBookingDateFields.Text)
            {
                valid = false;
                comboBoxBookingDateFields.BackColor = Color.MistyRose;
            }
            else
            {
                comboBoxBookingDateFields.BackColor = SystemColors.Window;
            }

            // At least one filter row is required. There is no control to colour for this, so only
            // Next is switched off.
            if (csvFilters.Rows.Count < 1)
            {
                valid = false;
            }
            wizardCSVRule.NextEnabled = valid;
        }

        /// <summary>
        /// Only controls buttonAdd. Invalid new-filter input does not block Next.
        /// </summary>
        private void ValidatePage3NewFilter(object sender, EventArgs e)
        {
            bool valid = true;
            if (comboBoxFields.SelectedIndex <= -1)
            {
                valid = false;
                comboBoxFields.BackColor = Color.MistyRose;
            }
            else
            {
                comboBoxFields.BackColor = SystemColors.Window;
            }

            if (comboBoxOperators.SelectedIndex <= -1)
            {
                valid = false;
                comboBoxOperators.BackColor = Color.MistyRose;
            }
            else
            {
                // A value is required only for operators that declare ValueRequired. A regex
                // operator also needs a pattern that RegExHelper.IsValid accepts.
                if (((Operator) comboBoxOperators.SelectedValue).ValueRequired)
                {
                    if (textBoxFilter.Text.Trim().Length <= 0)
                    {
                        valid = false;
                        textBoxFilter.BackColor = Color.MistyRose;
                    }
                    else
                    {
                        textBoxFilter.BackColor = SystemColors.Window;
                        if (isRegExOperatorSelected && RegExHelper.IsValid(textBoxFilter.Text) == false)
                        {
                            valid = false;
                            textBoxFilter.BackColor = Color.MistyRose;
                        }
                    }
                }
                comboBoxOperators.BackColor = SystemColors.Window;
            }

            buttonAdd.Enabled = valid;
        }
        
        private void textBoxMultiplicator_KeyDown(object sender, KeyEventArgs e)
        {
            // Compares the full KeyData including modifier keys, so for example Shift+D1 is not in
            // the list and is suppressed. Apart from the arrow, editing and sign keys, only the
            // digits 0 and 1 are allowed.
            if (!allowedKeys.Contains(e.KeyData))
            {
                e.SuppressKeyPress = true;
            }
        }

        private void buttonAdd_Click(object sender, EventArgs e)
        {
            // In edit mode the row remembered in editFilterDataRow is overwritten in place instead
            // of adding a new row.
            if (editFilter)
            {
                editFilterDataRow.Row[0] = ((DataField) comboBoxFields.SelectedValue).Alias;
                // Guids are stored as upper-case strings. SaveCSVBookingRuleToObject turns them
                // back into Guids with new Guid.
                editFilterDataRow.Row[1] = ((DataField) comboBoxFields.SelectedValue).Guid.ToString().ToUpper();
                editFilterDataRow.Row[2] = ((Operator) comboBoxOperators.SelectedValue).DisplayName;
                editFilterDataRow.Row[3] = ((Operator) comboBoxOperators.SelectedValue).Guid.ToUpper();
                editFilterDataRow.Row[4] = textBoxFilter.Text.Trim();
                // Leaves edit mode, which re-enables the grid and restores the add icon.
                CancelFilterEditMode();
            }
            else
            {
                // A new row is appended without checking for duplicates, so the same filter can be
                // added twice.
                csvFilters.Rows.Add(new object[]
                {
                    ((DataField) comboBoxFields.SelectedValue).Alias,
                    ((DataField) comboBoxFields.SelectedValue).Guid.ToString().ToUpper(),
                    ((Operator) comboBoxOperators.SelectedValue).DisplayName,
                    ((Operator) comboBoxOperators.SelectedValue).Guid.ToUpper(),
                    textBoxFilter.Text.Trim()
                });
            }
            // Clears the input controls, then re-validates the page, because the row count affects
            // Next.
            SetDefaultFilterGUI();
            ValidatePage3Filter(sender, e);
        }

        private void comboBoxFields_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The example pattern depends on the chosen field, so the label and the grid position
            // are updated.
            LoadFormatPattern();
            ValidatePage3NewFilter(null, null);
        }

        private void comboBoxOperators_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxOperators.SelectedValue != null)
            {
                Operator operatorValue = (Operator) comboBoxOperators.SelectedValue;
                // Operators that need no value disable and clear the filter box, so no leftover
                // value is stored with them.
                textBoxFilter.Enabled = operatorValue.ValueRequired ? true : false;
                if (operatorValue.ValueRequired == false)
                {
                    textBoxFilter.Text = "";
                }
                string operatorGUID = operatorValue.Guid.ToString(); 
                // The regex operator is recognised by an exact, case-sensitive comparison of its
                // Guid string with a fixed constant. This flag controls the regex validity check
                // and the help icon.
                isRegExOperatorSelected = operatorGUID.Equals("7C1E5E77-AE48-4ecc-B08D-556C0FBA2855");
                pictureBoxRegExHelp.Visible = isRegExOperatorSelected;
                LoadFormatPattern();
            }
            ValidatePage3NewFilter(null, null);
        }

        private void LoadFormatPattern()
        {
            // Moves the grid down 20 pixels and makes it 20 pixels shorter while the example label
            // is shown, and undoes both when the label is hidden. For example, Y=100 with height
            // 200 becomes Y=120 with height 180.
            int _value = 20;
            Point _location = gridEXFilter.Location;

            // The example is shown only when a field and an operator are chosen, the operator
            // needs a value, and the field has a non-blank pattern.
            if (comboBoxFields.SelectedValue != null && comboBoxOperators.SelectedValue != null && ((Operator) comboBoxOperators.SelectedValue).ValueRequired)
            {
                if (((DataField) comboBoxFields.SelectedValue).Pattern.Trim() != "")
                {
                    // The shift is applied only when the label changes from hidden to visible. Its
                    // visibility is the only record of whether the grid has already been moved.
                    if (!labelExample.Visible)
                    {
                        _location.Y += _value;
                        gridEXFilter.Location = _location;
                        gridEXFilter.Height -= _value;
                    }
                    labelExample.Text = Resource.GetString("S590") + ": " + ((DataField) comboBoxFields.SelectedValue).Pattern.Trim();
                    labelExample.Visible = true;
                }
                else
                {
                    if (labelExample.Visible)
                    {
                        _location.Y -= _value;
                        gridEXFilter.Location = _location;
                        gridEXFilter.Height += _value;
                    }
                    labelExample.Text = "";
                    labelExample.Visible = false;
                }
            }
            else
            {
                if (labelExample.Visible)
                {
                    _location.Y -= _value;
                    gridEXFilter.Location = _location;
                    gridEXFilter.Height += _value;
                }
                labelExample.Text = "";
                labelExample.Visible = false;
            }
        }

        private void SetContextMenu()
        {
            // The edit and delete entries are shown only while at least one filter row exists.
            if (csvFilters.Rows.Count < 1)
            {
                editToolStripMenuItem.Visible = false;
                deleteToolStripMenuItem.Visible = false;
            }
            else
            {
                editToolStripMenuItem.Visible = true;
                deleteToolStripMenuItem.Visible = true;
            }
        }

        private void SetDefaultFilterGUI()
        {
            comboBoxFields.Text = "";
            comboBoxOperators.Text = "";
            textBoxFilter.Text = "";
            // The filter box stays disabled until an operator that needs a value is chosen.
            textBoxFilter.Enabled = false;
        }

        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Acts only on a single selected row. The confirmation text includes that row's "Feld"
            // value.
            if (gridEXFilter.SelectedItems.Count == 1)
            {
                DataRow dataRow = ((DataRowView) gridEXFilter.GetRow().DataRow).Row;
                if (MessageBox.Show(this, string.Format(Resource.GetString("S071"), dataRow["Feld"]), Resource.GetString("S477"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // After removal the page is re-validated, so deleting the last filter turns
                    // Next off.
                    csvFilters.Rows.Remove(dataRow);
                    ValidatePage3Filter(null, null);
                }
            }
        }

        private void editToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (gridEXFilter.SelectedItems.Count == 1)
            {
                // The grid is disabled and greyed out while a row is being edited.
                // CancelFilterEditMode restores it.
                gridEXFilter.Enabled = false;
                gridEXFilter.RowFormatStyle.BackColor = Color.FromArgb(238, 238, 238);
                gridEXFilter.BackColor = Color.FromArgb(238, 238, 238);
                LoadFilterDataSet((DataRowView) gridEXFilter.GetRow().DataRow);
            }
        }

        /// <summary>
        /// Loads the data from the selected row by the user to the value controls above the data list view
        /// </summary>
        /// <param name="selectedRow">selected DataRowView</param>
        private void LoadFilterDataSet(DataRowView selectedRow)
        {
            // editFilter and editFilterDataRow tell buttonAdd_Click to overwrite this row instead
            // of adding one.
            editFilter = true;
            editFilterDataRow = selectedRow;

            // Entries are selected by their displayed alias and operator name, from columns 0 and
            // 2, rather than by the stored Guids.
            comboBoxFields.Text = selectedRow.Row[0].ToString();
            comboBoxOperators.Text = selectedRow.Row[2].ToString();
            textBoxFilter.Text = selectedRow.Row[4].ToString();
            buttonCancel.Enabled = true;
            // The check icon shows that buttonAdd will save the edited row rather than add a new
            // one.
            buttonAdd.Image = Resources.check2;
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // After the user confirms, edit mode ends and the inputs are cleared. The row itself
            // is not changed.
            if (MessageBox.Show(this, Resource.GetString("S594"), Resource.GetString("S593"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                CancelFilterEditMode();
                SetDefaultFilterGUI();
            }
        }

        private void CancelFilterEditMode()
        {
            editFilter = false;
            editFilterDataRow = null;
            gridEXFilter.Enabled = true;
            gridEXFilter.RowFormatStyle.BackColor = SystemColors.Window;
            gridEXFilter.BackColor = SystemColors.Window;
            buttonCancel.Enabled = false;
            buttonAdd.Image = Resources.add2;
        }

        private void page4End_ShowFromNext(object sender, EventArgs e)
        {
            // Previews the result of SaveCSVBookingRuleToObject on a rule built from
            // csvBookingRule, rather than on csvBookingRule itself, whose fields are only written
            // when the wizard finishes.
            htmlOverview.showHTML(SaveCSVBookingRuleToObject(new CSVBookingRule(csvBookingRule)).GetHTMLOverview(), "", CSSStyle.BookingRules);
            // The label menu is rebuilt each time the page is shown, so its check marks follow the
            // current itemLabel.
            LoadItemLabelContextMenuStrip();
        }

        /// <summary>
        /// loads the context menu strip of the item label panal
        /// </summary>
        private void LoadItemLabelContextMenuStrip()
        {
            // Rebuilt from scratch: an "add" entry, a separator, then one checkable entry per item
            // label in the global pool.
            itemLabelContextMenuStrip.Items.Clear();

            // add "ADD" button
            ToolStripMenuItem addToolStripItem = new ToolStripMenuItem();
            addToolStripItem.Text = Resource.GetString("S798");
            addToolStripItem.Image = Resources.add2;
            addToolStripItem.Click += ItemLabelAddToolStripItem_Click;
            itemLabelContextMenuStrip.Items.Add(addToolStripItem);
            itemLabelContextMenuStrip.Items.Add(new ToolStripSeparator());

            // add a menuItem for every item label
            foreach (ItemLabel itemLabel in FibuSyncConfiguration.Instance.ItemLabelPool.ItemLabels)
            {
                ToolStripMenuItem itemLabelToolStripMenuItem = new ToolStripMenuItem();
                itemLabelToolStripMenuItem.Text = itemLabel.Name;
                itemLabelToolStripMenuItem.Tag = itemLabel;
                itemLabelToolStripMenuItem.CheckOnClick = true;
                // Only the label equal to this dialog's current itemLabel starts checked.
                itemLabelToolStripMenuItem.Checked = itemLabel.Equals(this.itemLabel) ? true : false;
                itemLabelToolStripMenuItem.BackColor = itemLabel.ItemLabelColor;
                // Entries use the label's own background colour, with white or black text
                // depending on InvertFontColor.
                itemLabelToolStripMenuItem.ForeColor = itemLabel.InvertFontColor ? Color.White : Color.Black;
                itemLabelToolStripMenuItem.Click += ItemLabelContextMenuStrip_Click;
                itemLabelContextMenuStrip.Items.Add(itemLabelToolStripMenuItem);
            }
        }

        /// <summary>
        /// item label context menu item click event method, sets the clicked item label
        /// </summary>
        /// <param name="sender">ToolStripMenuItem</param>
        /// <param name="e">EventArgs</param>
        private void ItemLabelContextMenuStrip_Click(object sender, EventArgs e)
        {
            // With CheckOnClick the item has already been toggled when Click fires. The new state
            // is saved, all labels are unchecked, then this item is restored. The result works
            // like a radio group where clicking the checked label again leaves no label selected.
            bool isChecked = ((ToolStripMenuItem) sender).Checked;
            ItemLabelUncheckAll();
            ((ToolStripMenuItem) sender).Checked = isChecked;
            // Only the dialog's itemLabel field changes here; the rule receives it in
            // SaveCSVBookingRuleToObject.
            itemLabel = isChecked ? (ItemLabel) ((ToolStripMenuItem) sender).Tag : null;

            // refresh the preview panal
            htmlOverview.showHTML(SaveCSVBookingRuleToObject(new CSVBookingRule(csvBookingRule)).GetHTMLOverview(), "", CSSStyle.BookingRules);
        }

        /// <summary>
        /// item label context menu strip item click event method, allows to add a new item label
        /// </summary>
        /// <param name="sender">ToolStripMenuItem</param>
        /// <param name="e">EventArgs</param>
        private void ItemLabelAddToolStripItem_Click(object sender, EventArgs e)
        {
            ItemLabel newItemLabel = new ItemLabel();
            ItemLabelAddForm itemLabelAddForm = new ItemLabelAddForm(newItemLabel);
            // Nothing changes unless the add dialog returns OK.
            if (itemLabelAddForm.ShowDialog() == DialogResult.OK)
            {
                // set props of new item label
                newItemLabel.Name = itemLabelAddForm.ItemLabelName;
                newItemLabel.Description = itemLabelAddForm.Description;
                newItemLabel.ItemLabelColor = itemLabelAddForm.ItemLabelColor;
                newItemLabel.InvertFontColor = itemLabelAddForm.InvertFontColor;

                // The new label is added to the global pool right away, whether or not this wizard
                // is finished later. It also becomes this rule's selected label.
                FibuSyncConfiguration.Instance.ItemLabelPool.Add(newItemLabel);
                itemLabel = newItemLabel;
                LoadItemLabelContextMenuStrip();

                // refresh the preview panal
                htmlOverview.showHTML(SaveCSVBookingRuleToObject(new CSVBookingRule(csvBookingRule)).GetHTMLOverview(), "", CSSStyle.BookingRules);
            }
        }

        /// <summary>
        /// uncheck all item labels
        /// </summary>
        private void ItemLabelUncheckAll()
        {
            foreach (ToolStripItem toolStripItem in itemLabelContextMenuStrip.Items)
            {
                // Only entries tagged with an ItemLabel are unchecked. The add entry and the
                // separator are skipped.
                if (toolStripItem is ToolStripMenuItem && toolStripItem.Tag is ItemLabel)
                {
                    ((ToolStripMenuItem) toolStripItem).Checked = false;
                }
            }
        }

        private void page4End_CloseFromNext(object sender, PageEventArgs e)
        {
            // Both calls receive csvBookingRule itself, after SaveCSVBookingRuleToObject has
            // written the controls into it. When editing, the rule is removed first and then added
            // again.
            if (edit)
            {
                FibuSyncConfiguration.Instance.CSVBookingStructure.RemoveBookingRule(SaveCSVBookingRuleToObject(csvBookingRule));
            }
            FibuSyncConfiguration.Instance.CSVBookingStructure.AddBookingRule(SaveCSVBookingRuleToObject(csvBookingRule));
        }

        /// <summary>
        /// Writes every page's control state into the given rule and its first detail rule, and
        /// returns the same instance. It casts the config, amount and booking date selections
        /// without null checks, so these must be chosen. Page validation ensures this before Next
        /// can reach the last page.
        /// </summary>
        private CSVBookingRule SaveCSVBookingRuleToObject(CSVBookingRule csvBookingRule)
        {
            CSVDetailRule csvDetailRule = (CSVDetailRule) csvBookingRule.DetailRules[0];

            csvBookingRule.CsvConfigGuid = ((CSVConfig) comboBoxCSVImport.SelectedValue).Guid;
            csvBookingRule.Description = textBoxRuleName.Text.Trim();
            // Both voucher references are reset, then at most one is set according to the type of
            // Tag. If Tag is neither type, the rule has no voucher number.
            csvBookingRule.VoucherNumber = null;
            csvBookingRule.VoucherNumberFieldId = string.Empty;
            if (voucherNumberTextBox.Tag is VoucherNumber)
            {
                csvBookingRule.VoucherNumber = (VoucherNumber)voucherNumberTextBox.Tag;
            }
            else if (voucherNumberTextBox.Tag is DataField)
            {
                csvBookingRule.VoucherNumberFieldId = ((DataField)voucherNumberTextBox.Tag).Guid.ToString();
            }

            csvBookingRule.Ignore = checkBoxIgnore.Checked;

            csvBookingRule.Invisible = invisibleCheckBox.Checked;
            csvBookingRule.InverseAmount = checkBoxInvert.Checked;
            csvBookingRule.Priority = integerUpDownPriority.Value;
            csvBookingRule.MultiBookingAllowd = checkBoxMultiBookingAllowed.Checked;
            csvBookingRule.ItemLabel = itemLabel;

            csvBookingRule.ConsolidateBooking = consolidateCheckBox.Checked;
            // The consolidation level follows the checkbox: compounding when checked, no
            // compounding otherwise.
            if (consolidateCheckBox.Checked)
            {
                csvBookingRule.ConsolidationLevel = ConsolidationLevel.COMPOUNDING;
            }
            else
            {
                csvBookingRule.ConsolidationLevel = ConsolidationLevel.NO_COMPOUNDING;
            }

            // The combo is enabled only when no config was loaded at opening or that config has no
            // currency column. Otherwise the currency comes from that column and
            // CurrencyFromSourceAccount keeps its previous value.
            if (sourceCurrencyComboBox.Enabled)
            {
                csvBookingRule.CurrencyFromSourceAccount = sourceCurrencyComboBox.SelectedIndex == 0 ? true : false;
            }

            // A fixed account wins. Otherwise the field Guid comes from the DataField that
            // ValidateElement1 put into the account box's Tag.
            if (elementsDebit.Account != null)
            {
                csvBookingRule.Element1 = elementsDebit.Account;
                csvBookingRule.Element1FieldId = string.Empty;
            }
            else
            {
                csvBookingRule.Element1 = null;
                csvBookingRule.Element1FieldId = ((DataField)elementsDebit.AccountTextBox.Tag).Guid.ToString();
            }

            // Both VAT references are reset first. If neither a fixed code nor a DataField Tag is
            // present, neither is set.
            csvBookingRule.VATCode = null;
            csvBookingRule.VATCodeFieldId = string.Empty;
            if (elementsDebit.VATCode != null)
            {
                csvBookingRule.VATCode = elementsDebit.VATCode;
            }
            else if (elementsDebit.VATTextBox.Tag is DataField)
            {
                csvBookingRule.VATCodeFieldId = ((DataField)elementsDebit.VATTextBox.Tag).Guid.ToString();
            }

            csvBookingRule.VATExclusive = elementsDebit.VATExclusive;
            // Elements 2 to 5 are read from the debit control by position.
            csvBookingRule.Element2 = elementsDebit.GetValue(2);
            csvBookingRule.Element3 = elementsDebit.GetValue(3);
            csvBookingRule.Element4 = elementsDebit.GetValue(4);
            csvBookingRule.Element5 = elementsDebit.GetValue(5);
            csvDetailRule.BookingText = textBoxBookingText.Text.Trim();

            // The credit side follows the same rules as the debit side, but writes into the detail
            // rule.
            if (elementsCredit.Account != null)
            {
                csvDetailRule.Element1 = elementsCredit.Account;
                csvDetailRule.Element1FieldId = string.Empty;
            }
            else
            {
                csvDetailRule.Element1 = null;
                csvDetailRule.Element1FieldId = ((DataField)elementsCredit.AccountTextBox.Tag).Guid.ToString();
            }

            csvDetailRule.VATCode = null;
            csvDetailRule.VATCodeFieldId = string.Empty;
            if (elementsCredit.VATCode != null)
            {
                csvDetailRule.VATCode = elementsCredit.VATCode;
            }
            else if (elementsCredit.VATTextBox.Tag is DataField)
            {
                csvDetailRule.VATCodeFieldId = ((DataField)elementsCredit.VATTextBox.Tag).Guid.ToString();
            }

            csvDetailRule.VATExclusive = elementsCredit.VATExclusive;
            csvDetailRule.Element2 = elementsCredit.GetValue(2);
            csvDetailRule.Element3 = elementsCredit.GetValue(3);
            csvDetailRule.Element4 = elementsCredit.GetValue(4);
            csvDetailRule.Element5 = elementsCredit.GetValue(5);

            // The amount and booking date fields are stored by Guid from the selected DataField
            // objects.
            csvBookingRule.AmountField = ((DataField) comboBoxAmountFields.SelectedValue).Guid;
            csvBookingRule.BookingDateField = ((DataField) comboBoxBookingDateFields.SelectedValue).Guid;
            
            // set amount key currency field, an empty guid means an inexisting amount key currency field
            csvBookingRule.AmountKeyCurrenyField = Guid.Empty;
            // The empty first entry has a null value, so no selection leaves Guid.Empty, which
            // means there is no key currency field.
            if(comboBoxAmountKeyCurrFields.SelectedValue != null)
            {
                csvBookingRule.AmountKeyCurrenyField = ((DataField)comboBoxAmountKeyCurrFields.SelectedValue).Guid;
            }

            // Filters are rebuilt entirely from the table, using columns 1, 3 and 4: field Guid,
            // operator Guid and value.
            csvBookingRule.BookingFilter.Clear();
            foreach (DataRow dataRow in csvFilters.Rows)
            {
                csvBookingRule.BookingFilter.Add(new CSVBookingFilter(new Guid(dataRow[1].ToString()), new Guid(dataRow[3].ToString()), dataRow[4].ToString()));
            }

            // Puts the detail rule back at index 0.
            csvBookingRule.DetailRules[0] = csvDetailRule;

            return csvBookingRule;
        }

        private void pictureBoxRegExHelp_Click(object sender, EventArgs e)
        {
            // Replaces the placeholder help with regex help. It is restored when the config
            // changes or in page2General_ShowFromBack.
            bookingTextHelpForm.SetHTML(BookingTextHelpForm.HelpText.REGEX);

            if (!bookingTextHelpForm.Visible)
            {
                bookingTextHelpForm.Show(this);
            }
            bookingTextHelpForm.BringToFront();
        }

        private void page2General_ShowFromBack(object sender, EventArgs e)
        {
            // Puts the placeholder help for the current config back into the shared help window.
            bookingTextHelpForm.SetHTML(GetHelpHTML());
        }

        private void copyButton_Click(object sender, EventArgs e)
        {
            // Copies the rule name into the booking text. The TextChanged handler then
            // re-validates page 2.
            textBoxBookingText.Text = textBoxRuleName.Text;
        }

        private void checkBoxIgnore_CheckedChanged(object sender, EventArgs e)
        {
            // The invisible option can only be changed for ignored rules, and turning ignore off
            // also clears it.
            invisibleCheckBox.Enabled = checkBoxIgnore.Checked;
            if (!checkBoxIgnore.Checked)
            {
                invisibleCheckBox.Checked = false;
            }
        }
        #endregion events

    }
}
