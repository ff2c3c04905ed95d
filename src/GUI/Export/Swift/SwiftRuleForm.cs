/*
 * Drives a four-page wizard (start, general settings, debit/credit elements, filter conditions)
 * that creates or edits one Swift booking rule. The constructors fill the controls from ruleToEdit
 * through LoadData. Each page's ShowFromNext handler and the input-change handlers re-run that
 * page's validator, and the validator alone sets ruleWizard.NextEnabled. Control values go back
 * into ruleToEdit only when the filter page closes forward; that step replaces the rule's detail
 * rules and filters and passes the rule to AddBookingRule on the shared SwiftBookingStructure.
 * Until then, filter conditions live only as rows of filterTable.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using Janus.Windows.GridEX;
using FIBUExport.Transformation.Import;
using FIBUExport.Configuration;
using FIBUExport.Configuration.DataType;
using FIBUExport.Configuration.Export.Swift;
using FIBUExport.Configuration.OperatorFolder;
using FIBUExport.Configuration.TemplateFolder;
using FIBUExport.Configuration.VoucherNumberFolder;
using FIBUExport.Common;

namespace FIBUGUI.GUI.Export.Swift
{
    public partial class SwiftRuleForm : Form
    {
        /// <summary>
        /// Rule whose values fill the controls in LoadData and receive every edited value in
        /// DetailRuleWizardPage_CloseFromNext; a new empty rule when the parameterless constructor
        /// is used.
        /// </summary>
        private SwiftBookingRule ruleToEdit;
        /// <summary>
        /// True only when the two-argument constructor gets isNewRule false; LoadRuleTypeComboBox
        /// reads it to pick the stored rule type instead of the first entry.
        /// </summary>
        private bool edit;
        
        private DataRowView selectedDataRow = null;

        /// <summary>
        /// Built once in LoadData and shared by both help icons, which switch its HTML content
        /// before showing it.
        /// </summary>
        private BookingTextHelpForm bookingTextHelpForm;

        /// <summary>
        /// Set by operatorComboBox_SelectedIndexChanged; when true, validateFilter also demands
        /// that the value text passes RegExHelper.IsValid.
        /// </summary>
        private bool isRegExOperatorSelected;

        /// <summary>
        /// Creates a new rule. If its Description is null, LoadData takes the branch that only puts
        /// the default Swift booking text into the booking text box.
        /// </summary>
        public SwiftRuleForm()
        {
            InitializeComponent();
            ruleToEdit = new SwiftBookingRule();
            this.Text = FIBUExport.Resources.Resource.GetString("S580");
            edit = false;
            LoadData();
            ruleWizard.NextEnabled = true;
        }

        /// <summary>
        /// Takes an existing or prepared rule. edit is set before LoadData so that the rule type
        /// combo box preselects the stored type.
        /// </summary>
        public SwiftRuleForm(SwiftBookingRule rule, bool isNewRule)
        {
            InitializeComponent();
            ruleToEdit = rule;
            edit = !isNewRule;
            LoadData();
            if (isNewRule)
            {
                this.Text = FIBUExport.Resources.Resource.GetString("S580");
                edit = false;
                ruleWizard.NextEnabled = true;

            }
            else
            {
                this.Text = FIBUExport.Resources.Resource.GetString("S584");
                edit = true;
                // Removes the start page so that editing opens on the general page. The general
                // validation then runs directly, so NextEnabled reflects the loaded values.
                ruleWizard.Pages.RemoveAt(0);
                StartWizardPage_ShowFromNext(ruleWizard, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Order matters: all combo boxes and filterTable are filled before the rule's values are
        /// copied into the controls, because template selection happens while the lists are being
        /// built.
        /// </summary>
        private void LoadData()
        {
            toolTip1.SetToolTip(copyButton, String.Format(FIBUExport.Resources.Resource.GetString("S076"), FIBUExport.Resources.Resource.GetString("S389")));
            // Caps manual typing at the configured booking text limit.
            bookingTextTextBox.MaxLength = FibuSyncConfiguration.Instance.Settings.BookingTextLimit;
            
            LoadRuleTypeComboBox();
            LoadTemplatesComboBox();
            LoadPropertyComboBox();
            LoadOperatorComboBox();
            LoadBookingFilter();
            bookingTextHelpForm = new BookingTextHelpForm(BookingTextHelpForm.HelpText.REGEX);

            // The grid's value lists map the stored keys (PropertyName, operator Guid) to display
            // names, so filterTable can keep keys while the grid shows readable text.
            GridEXValueListItemCollection valueList = filterGridEX.RootTable.Columns["Eigenschaft"].ValueList;
            if (valueList != null)
            {
                valueList.PopulateValueList(SwiftUmsatz.FilterProperties, "PropertyName", "DisplayName");
            }

            valueList = filterGridEX.RootTable.Columns["Operator"].ValueList;
            if (valueList != null)
            {
                valueList.PopulateValueList(OperatorHelper.Instance.getSupportedOperatorImplementations(), "Guid", "DisplayName");
            }

            // A non-null Description is taken as the sign that the rule carries data to show;
            // otherwise only the default booking text is set.
            if (ruleToEdit.Description != null)
            {
                bookingRuleNameTextBox.Text = ruleToEdit.Description;
                voucherNumberTextBox.Tag = ruleToEdit.VoucherNumber;
                voucherNumberTextBox.Text = ruleToEdit.VoucherNumber != null ? ruleToEdit.VoucherNumber.Name : FIBUExport.Resources.Resource.GetString("S128");
                invisibleCheckBox.Checked = ruleToEdit.Invisible;
                ignoreBookingCheckBox.Checked = ruleToEdit.Ignore;
                inverseAmountCheckBox.Checked = ruleToEdit.InverseAmount;
                priorityIntegerUpDown.Value = ruleToEdit.Priority;
                multiInvoiceCheckBox.Checked = ruleToEdit.MultipleInvoicesAllowed;

                elementsDebit.SetBookingRule(ruleToEdit);
                elementsCredit.SetBookingRule(ruleToEdit);
                
                // Only the first detail rule's booking text is shown. CloseFromNext always
                // rebuilds exactly one detail rule.
                if (ruleToEdit.DetailRules.Count != 0)
                {
                    bookingTextTextBox.Text = ruleToEdit.DetailRules[0].BookingText;
                }
                else
                {
                    bookingTextTextBox.Text = FibuSyncConfiguration.Instance.Settings.BookingTextDefaultSwift;
                }
            }
            else
            {
                bookingTextTextBox.Text = FibuSyncConfiguration.Instance.Settings.BookingTextDefaultSwift;
            }
            if (!edit)
            {
                ruleWizard.NextEnabled = true;
            }
        }

        /// <summary>
        /// Creditor is always added first. Debitor is added only when the licence enables debitors,
        /// so for a new rule index 0 is always Creditor.
        /// </summary>
        private void LoadRuleTypeComboBox()
        {
            ruleTypeComboBox.Items.Add(FIBUExport.Resources.Resource.GetString("S969"), AccountingType.Creditor);
            if (FIBULicence.Licence.Instance.EnableDebitors)
            {
                ruleTypeComboBox.Items.Add(FIBUExport.Resources.Resource.GetString("S968"), AccountingType.Debitor);
            }

            // In edit mode the item whose value equals the stored Accounting is selected. If no
            // item matches, for example a debitor rule without the licence, nothing is selected.
            if (edit)
            {
                for (int i = 0 ; i < ruleTypeComboBox.Items.Count ; ++i)
                {
                    if (ruleTypeComboBox.Items[i].Value.Equals(ruleToEdit.Accounting))
                    {
                        ruleTypeComboBox.SelectedIndex = i;
                        break;
                    }
                }
            }
            else
            {
                ruleTypeComboBox.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Flattens the numeric and text data fields of all pattern templates into one sequence.
        /// Both template combo boxes receive the same items in the same order.
        /// </summary>
        private void LoadTemplatesComboBox()
        {
            foreach (PatternDataField pattern in FibuSyncConfiguration.Instance.TemplatePool.PatternTemplates.SelectMany(template => template.DataFieldPool.DataFields
                .Where(pattern => pattern.DataTypeStrategy is DataTypeNumeric || pattern.DataTypeStrategy is DataTypeText)))
            {
                docIdTemplateComboBox.Items.Add(pattern.FullNameAlias, pattern.Id);
                invoiceTemplateComboBox.Items.Add(pattern.FullNameAlias, pattern.Id);
                // Ids are compared as strings. Because each Add appends, Count - 1 is the index of
                // the item just added. With no match the box stays unselected and the matching
                // Selected...PatternId property returns null.
                if (ruleToEdit.DocIdPatternId == pattern.Id.ToString())
                {
                    docIdTemplateComboBox.SelectedIndex = docIdTemplateComboBox.Items.Count - 1;
                }
                if (ruleToEdit.InvoiceNumPatternId == pattern.Id.ToString())
                {
                    invoiceTemplateComboBox.SelectedIndex = invoiceTemplateComboBox.Items.Count - 1;
                }
            }
        }

        private void LoadDocRefTemplateComboBox()
        {
            foreach (PatternTemplate template in FibuSyncConfiguration.Instance.TemplatePool.PatternTemplates)
            {
                foreach (var pattern in template.DataFieldPool.DataFields
                    .Where(pattern => pattern.DataTypeStrategy is DataTypeNumeric || pattern.DataTypeStrategy is DataTypeText))
                {
                    invoiceTemplateComboBox.Items.Add(template.Name + " - " + pattern.Alias, pattern.Id);
                }
            }
            if (!edit)
            {
                return;
            }
            for (int i = 0 ; i < invoiceTemplateComboBox.Items.Count ; ++i)
            {
                if (invoiceTemplateComboBox.Items[i].Value.ToString() == ruleToEdit.InvoiceNumPatternId)
                {
                    invoiceTemplateComboBox.SelectedIndex = i;
                    break;
                }
            }
        }

        /// <summary>
        /// Display names are shown. PropertyName is the item value that saveFilter stores in the
        /// Eigenschaft column.
        /// </summary>
        private void LoadPropertyComboBox()
        {
            settingComboBox.Items.Clear();
            foreach (FilterPropertyInfo info in SwiftUmsatz.FilterProperties)
            {
                settingComboBox.Items.Add(info.DisplayName, info.PropertyName);
            }
        }

        /// <summary>
        /// The Operator object itself is the item value, so the handlers can read ValueRequired and
        /// Guid from the selection.
        /// </summary>
        private void LoadOperatorComboBox()
        {
            operatorComboBox.Items.Clear();
            foreach (FIBUExport.Configuration.OperatorFolder.Operator op in OperatorHelper.Instance.getSupportedOperatorImplementations())
            {
                operatorComboBox.Items.Add(op.DisplayName, op);
            }
        }

        /// <summary>
        /// The table is cleared first, so a repeated call rebuilds the rows instead of appending
        /// duplicates.
        /// </summary>
        private void LoadBookingFilter()
        {
            filterTable.Clear();
            foreach (SwiftBookingFilter filter in ruleToEdit.SwiftBookingFilters)
            {
                filterTable.Rows.Add(filter.PropertyName, filter.Operator, filter.Value);
            }
        }

        /// <summary>
        /// Runs the general-page check as soon as the start page is shown, so NextEnabled is
        /// already correct on arrival at the general page.
        /// </summary>
        private void StartWizardPage_ShowFromNext(object sender, EventArgs e)
        {
            validateGeneralWizardPage(null, null);
        }

        /// <summary>
        /// After the user confirms, the trimmed text becomes the global default Swift booking text
        /// and the settings are serialized. This changes the default for later new rules and for
        /// the insert command.
        /// </summary>
        private void bookingTextSetDefaultContextMenuStrip_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(this,
                String.Format(FIBUExport.Resources.Resource.GetString("S586"), FibuSyncConfiguration.Instance.Settings.BookingTextDefaultSwift, bookingTextTextBox.Text.Trim()),
                FIBUExport.Resources.Resource.GetString("S585"),
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Question) == DialogResult.Yes)
            {
                FibuSyncConfiguration.Instance.Settings.BookingTextDefaultSwift = bookingTextTextBox.Text.Trim();
                FibuSyncConfiguration.Instance.serializeSettings();
            }
        }

        /// <summary>
        /// Replaces the selected text, or inserts at the caret when nothing is selected, with the
        /// default text. Example: text "abcdef", SelectionStart 2, SelectionLength 3, default "X"
        /// gives "ab" + "X" + "f" = "abXf".
        /// </summary>
        private void bookingTextInsertToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var newText = new System.Text.StringBuilder();
            newText.Append(bookingTextTextBox.Text.Substring(0, bookingTextTextBox.SelectionStart));
            newText.Append(FIBUExport.Configuration.FibuSyncConfiguration.Instance.Settings.BookingTextDefaultSwift);
            newText.Append(bookingTextTextBox.Text.Substring(bookingTextTextBox.SelectionStart + bookingTextTextBox.SelectionLength, bookingTextTextBox.Text.Length - bookingTextTextBox.SelectionStart - bookingTextTextBox.SelectionLength));
            bookingTextTextBox.Text = newText.ToString();
        }

        /// <summary>
        /// Switches the shared help form to the Swift booking text help and shows it, or only
        /// brings it forward if it is already open.
        /// </summary>
        private void helpPictureBox_Click(object sender, EventArgs e)
        {
            bookingTextHelpForm.SetHTML(BookingTextHelpForm.HelpText.SWIFT);
            if (!bookingTextHelpForm.Visible)
            {
                bookingTextHelpForm.Show(this);
            }
            bookingTextHelpForm.BringToFront();
        }

        /// <summary>
        /// All checks run even after one fails, so every invalid field is tinted MistyRose at once.
        /// Next is enabled only when the name is non-blank and unique (the rule's own Id excluded),
        /// the booking text is non-blank and the voucher number control validates.
        /// </summary>
        private void validateGeneralWizardPage(object sender, EventArgs e)
        {
            bool ok = true;
            if (bookingRuleNameTextBox.Text.Trim().Length < 1)
            {
                ok = false;
                bookingRuleNameTextBox.BackColor = System.Drawing.Color.MistyRose;
            }
            else
            {
                var currentName = bookingRuleNameTextBox.Text.Trim();
                if (FibuSyncConfiguration.Instance.SwiftBookingStructure.IsBookingRuleNameUnique(currentName, ruleToEdit.Id))
                {
                    bookingRuleNameTextBox.BackColor = System.Drawing.SystemColors.Window;
                }
                else
                {
                    ok = false;
                    bookingRuleNameTextBox.BackColor = System.Drawing.Color.MistyRose;
                }
            }
            
            if (bookingTextTextBox.Text.Trim().Length == 0)
            {
                ok = false;
                bookingTextTextBox.BackColor = System.Drawing.Color.MistyRose;
            }
            else
            {
                bookingTextTextBox.BackColor = System.Drawing.SystemColors.Window;
            }
            if (!voucherNumberTextBox.Validate())
            {
                ok = false;
            }
            ruleWizard.NextEnabled = ok;
        }

        private void GeneralWizardPage_ShowFromNext(object sender, EventArgs e)
        {
            validateGeneralWizardPage(null, null);
        }

        private void sourceAccountTextBox_TextChanged(object sender, EventArgs e)
        {
            validateDebitCreditWizardPage(null, null);
        }

        private void destinationAccountTextBox_TextChanged(object sender, EventArgs e)
        {
            validateDebitCreditWizardPage(null, null);
        }

        /// <summary>
        /// Both element controls are always evaluated, with no short-circuit. Next stays disabled
        /// if either the debit or the credit side fails.
        /// </summary>
        private void validateDebitCreditWizardPage(object sender, EventArgs e)
        {
            bool ok = true;

            if (!elementsDebit.ValidateElements())
            {
                ok = false;
            }

            if (!elementsCredit.ValidateElements())
            {
                ok = false;
            }

            ruleWizard.NextEnabled = ok;
        }

        private void DebitCreditWizardPage_ShowFromNext(object sender, EventArgs e)
        {
            validateDebitCreditWizardPage(null, null);
        }

        /// <summary>
        /// Next depends only on having at least one filter row. validateFilter separately enables
        /// the add button for the input row.
        /// </summary>
        private void DetailRuleWizardPage_ShowFromNext(object sender, EventArgs e)
        {
            validateDetailRuleWizard();

            validateFilter();
        }

        /// <summary>
        /// With zero rows, Next is disabled and the delete menu entry is hidden, so the context
        /// menu offers nothing to delete.
        /// </summary>
        private void validateDetailRuleWizard()
        {
            bool ok = true;
            if (filterGridEX.RowCount < 1)
            {
                ok = false;
                deleteToolStripMenuItem.Visible = false;
            }
            else
            {
                deleteToolStripMenuItem.Visible = true;
            }
            ruleWizard.NextEnabled = ok;
        }

        private void operatorComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A null selection, as after saveFilter resets the box, skips the operator-specific
            // updates but still revalidates.
            if (operatorComboBox.SelectedValue !=  null)
            {
                if (((FIBUExport.Configuration.OperatorFolder.Operator)operatorComboBox.SelectedValue).ValueRequired)
                {
                    valueTextBox.Enabled = true;
                }
                else
                {
                    // Operators that need no value get a disabled, cleared value box, so no
                    // leftover text ends up in a saved filter row.
                    valueTextBox.Enabled = false;
                    valueTextBox.Text = "";
                }

                var guidString = ((FIBUExport.Configuration.OperatorFolder.Operator)operatorComboBox.SelectedValue).Guid.ToString();
                // The operator's Guid text is compared with one fixed value. A match shows the
                // regex help icon and turns on pattern checking in validateFilter.
                isRegExOperatorSelected = guidString.Equals("7C1E5E77-AE48-4ecc-B08D-556C0FBA2855");
                pictureBoxRegExHelp.Visible = isRegExOperatorSelected;
            }

            validateFilter();
        }

        /// <summary>
        /// Returns true only when a property and an operator are selected and, if the operator
        /// requires a value, the value is non-blank and, for the regex operator, a valid pattern.
        /// The result also enables or disables the add button.
        /// </summary>
        private bool validateFilter()
        {
            bool ok = true;
            if (settingComboBox.SelectedIndex < 0)
            {
                ok = false;
                settingComboBox.BackColor = System.Drawing.Color.MistyRose;
            }
            else
            {
                settingComboBox.BackColor = System.Drawing.SystemColors.Window;
            }

            if (operatorComboBox.SelectedIndex < 0)
            {
                ok = false;
                operatorComboBox.BackColor = System.Drawing.Color.MistyRose;
            }
            else
            {
                operatorComboBox.BackColor = System.Drawing.SystemColors.Window;

                // The value box color is reset here, and only here, so it keeps its last tint
                // while no operator is selected.
                valueTextBox.BackColor = System.Drawing.SystemColors.Window;
                if (((FIBUExport.Configuration.OperatorFolder.Operator)operatorComboBox.SelectedValue).ValueRequired)
                {
                    if (valueTextBox.Text.Trim().Length <= 0)
                    {
                        ok = false;
                        valueTextBox.BackColor = System.Drawing.Color.MistyRose;
                    }
                    else if (isRegExOperatorSelected && !RegExHelper.IsValid(valueTextBox.Text))
                    {
                        ok = false;
                        valueTextBox.BackColor = System.Drawing.Color.MistyRose;
                    }
                }
            }
            addButton.Enabled = ok;
            return ok;
        }

        /// <summary>
        /// Event-handler signature overload so the property combo box and the value box can be
        /// wired to the same check.
        /// </summary>
        private void validateFilter(object sender, EventArgs e)
        {
            validateFilter();
        }

        private void addButton_Click(object sender, EventArgs e)
        {
            saveFilter();
        }

        /// <summary>
        /// Stores the property name, the operator Guid as a string and the untrimmed value. This
        /// matches the keys the grid value lists use, so the new row shows display names. Callers
        /// reach this only after validateFilter succeeded, so both selections are set.
        /// </summary>
        private void saveFilter()
        {
            filterTable.Rows.Add(settingComboBox.SelectedValue.ToString(), ((Operator)operatorComboBox.SelectedValue).Guid.ToString(), valueTextBox.Text);
            settingComboBox.SelectedIndex = -1;
            operatorComboBox.SelectedIndex = -1;
            valueTextBox.Text = "";

            // Re-enables Next now that at least one row exists.
            validateDetailRuleWizard();
        }

        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Acts only on exactly one selected row, and removes it from filterTable only after
            // the user confirms.
            if (filterGridEX.SelectedItems.Count == 1)
            {
                DataRow row = ((DataRowView)filterGridEX.GetRow().DataRow).Row;
                if (
                    MessageBox.Show(this,
                    FIBUExport.Resources.Resource.GetString("S795"),
                    FIBUExport.Resources.Resource.GetString("S477"),
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question
                    ) == DialogResult.Yes)
                {
                    filterTable.Rows.Remove(row);

                    // Removing the last row disables Next again.
                    validateDetailRuleWizard();
                }
            }
        }

        protected virtual bool SetSelectedDataRow()
        {
            if (filterGridEX.SelectedItems.Count > 0 && filterGridEX.SelectedItems[0].RowType == RowType.Record)
            {
                selectedDataRow = (DataRowView)filterGridEX.SelectedItems[0].GetRow().DataRow;
                return true;
            }
            selectedDataRow = null;
            return false;
        }

        /// <summary>
        /// Null when no template is selected, so the rule then stores no document id pattern.
        /// </summary>
        private string SelectedDocIdPatternId
        {
            get {
                if (docIdTemplateComboBox.SelectedItem == null)
                {
                    return null;
                }
                return docIdTemplateComboBox.SelectedItem.Value.ToString();
            }
        }

        private string SelectedInvoicePatternId
        {
            get
            {
                if (invoiceTemplateComboBox.SelectedItem == null)
                {
                    return null;
                }
                return invoiceTemplateComboBox.SelectedItem.Value.ToString();
            }
        }

        /// <summary>
        /// Writes all controls back into ruleToEdit. The debit-side elements go onto the rule
        /// itself with DCFlag fixed to DEBIT; the credit side becomes the single SwiftDetailRule.
        /// </summary>
        private void DetailRuleWizardPage_CloseFromNext(object sender, Gui.Wizard.PageEventArgs e)
        {
            ruleToEdit.Accounting = RuleType;
            ruleToEdit.Description = bookingRuleNameTextBox.Text;
            ruleToEdit.VoucherNumber = voucherNumberTextBox.Tag != null ? (VoucherNumber)voucherNumberTextBox.Tag : null;
            ruleToEdit.InverseAmount = inverseAmountCheckBox.Checked;

            ruleToEdit.DocIdPatternId = SelectedDocIdPatternId;

            // For creditor rules the invoice pattern and the multi-invoice flag are cleared, so
            // values chosen while Debitor was selected are not saved.
            switch (RuleType)
            {
                case AccountingType.Creditor:
                    ruleToEdit.InvoiceNumPatternId = null;
                    ruleToEdit.MultipleInvoicesAllowed = false;
                    break;

                case AccountingType.Debitor:
                    ruleToEdit.InvoiceNumPatternId = SelectedInvoicePatternId;
                    ruleToEdit.MultipleInvoicesAllowed = multiInvoiceCheckBox.Checked;
                    break;
            }

            ruleToEdit.DCFlag = DCFlagType.DEBIT;
            ruleToEdit.Priority = priorityIntegerUpDown.Value;
            ruleToEdit.Element1 = elementsDebit.Account;
            ruleToEdit.VATCode = elementsDebit.VATCode;
            ruleToEdit.VATExclusive = elementsDebit.VATExclusive;
            ruleToEdit.Element2 = elementsDebit.GetValue(2);
            ruleToEdit.Element3 = elementsDebit.GetValue(3);
            ruleToEdit.Element4 = elementsDebit.GetValue(4);
            ruleToEdit.Element5 = elementsDebit.GetValue(5);
            
            ruleToEdit.Ignore = ignoreBookingCheckBox.Checked;
            ruleToEdit.Invisible = invisibleCheckBox.Checked;

            // The detail rules are cleared before adding the new one, which keeps the rule at
            // exactly one detail rule after every edit.
            ruleToEdit.DetailRules.Clear();
            SwiftDetailRule detailRule = new SwiftDetailRule(FibuSyncConfiguration.Instance.Settings.BookingTextDefaultSwift)
            {
                BookingText = bookingTextTextBox.Text.Trim(),
                Element1 = elementsCredit.Account,
                VATCode = elementsCredit.VATCode,
                VATExclusive = elementsCredit.VATExclusive,
                Element2 = elementsCredit.GetValue(2),
                Element3 = elementsCredit.GetValue(3),
                Element4 = elementsCredit.GetValue(4),
                Element5 = elementsCredit.GetValue(5)
            };            
            // The detail rule's currency is copied from its DestinationAccount after the credit
            // elements have been set.
            detailRule.Currency = detailRule.DestinationAccount.Currency;
            ruleToEdit.DetailRules.Add(detailRule);
            // The filters are rebuilt from filterTable, so rows deleted in the grid disappear from
            // the rule. Each column value is cast to string.
            ruleToEdit.SwiftBookingFilters.Clear();
            foreach (var filter in from DataRow row in filterTable.Rows
                                   select new SwiftBookingFilter
                                       {
                                           PropertyName = (string)row["Eigenschaft"],
                                           Operator = (string)row["Operator"],
                                           Value = (string)row["Wert"]
                                       })
            {
                ruleToEdit.SwiftBookingFilters.Add(filter);
            }
            // Called for both new and edited rules; what AddBookingRule does with an existing rule
            // is up to SwiftBookingStructure.
            FibuSyncConfiguration.Instance.SwiftBookingStructure.AddBookingRule(ruleToEdit);
        }

        /// <summary>
        /// Same shared help form as helpPictureBox_Click, switched to the regular expression help.
        /// </summary>
        private void pictureBoxRegExHelp_Click(object sender, EventArgs e)
        {
            bookingTextHelpForm.SetHTML(BookingTextHelpForm.HelpText.REGEX);
            if (!bookingTextHelpForm.Visible)
            {
                bookingTextHelpForm.Show(this);
            }
            bookingTextHelpForm.BringToFront();
        }

        /// <summary>
        /// Validation runs on every key press. A row is saved only when the key value is 13
        /// (Keys.Enter) and the current input is valid; the check sees the text before the pressed
        /// key is applied.
        /// </summary>
        private void valueTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (validateFilter())
            {
                if (e.KeyValue == 13)
                {
                    saveFilter();
                }
            }
        }

        /// <summary>
        /// Casts the selected item's value. It needs a selected item, which LoadRuleTypeComboBox
        /// normally provides.
        /// </summary>
        private AccountingType RuleType
        {
            get
            {
                return (AccountingType)ruleTypeComboBox.SelectedItem.Value;
            }
        }

        /// <summary>
        /// The invoice template and multi-invoice panel is visible only for debitor rules. The
        /// general page is then revalidated.
        /// </summary>
        private void ruleTypeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (RuleType)
            {
                case AccountingType.Creditor:
                    debitorRulePanel.Visible = false;
                    break;

                case AccountingType.Debitor:
                    debitorRulePanel.Visible = true;
                    break;
            }
            validateGeneralWizardPage(sender, e);
        }

        /// <summary>
        /// Copies the rule name into the booking text after passing it through
        /// Util.GetSizedBookingText.
        /// </summary>
        private void copyButton_Click(object sender, EventArgs e)
        {
            bookingTextTextBox.Text = Util.GetSizedBookingText(bookingRuleNameTextBox.Text);
        }

        /// <summary>
        /// Invisible can be set only on ignored bookings. Unchecking ignore also unchecks
        /// invisible, so a rule is never invisible without being ignored through this form.
        /// </summary>
        private void ignoreBookingCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (ignoreBookingCheckBox.Checked)
            {
                invisibleCheckBox.Enabled = true;
            }
            else
            {
                invisibleCheckBox.Enabled = false;
                invisibleCheckBox.Checked = false;
            }
        }
    }
}
