/*
 * Runs a wizard that creates or edits one SWIFT child booking rule and links it to one or more
 * parent booking rules. The pages run Start, General, Debit/Credit, Detail rule, then Parents.
 * Each page is checked when it is shown and again when its inputs change, and the check sets
 * ruleWizard.NextEnabled. Leaving the Parents page with Next calls SaveChildRule, which writes
 * every input into ruleToEdit and hands it to the SWIFT booking structure. The edit constructor
 * loads the rule's current values and removes the Start page; the create constructor starts from a
 * parent rule.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using FIBUExport.Common;
using FIBUExport.Configuration;
using FIBUExport.Configuration.DataType;
using FIBUExport.Configuration.Export;
using FIBUExport.Configuration.Export.Swift;
using FIBUExport.Configuration.TemplateFolder;
using FIBUExport.Configuration.TransformationRuleFolder;
using FIBUExport.Configuration.VoucherNumberFolder;
using FIBUExport.Resources;

using FIBUGUI.CustomControls;

using Janus.Windows.EditControls;
using Janus.Windows.GridEX.EditControls;

namespace FIBUGUI.GUI.Export.Swift
{
    public class SwiftChildRuleForm : Form
    {
        /// <summary>
        /// Parent used to prefill a new rule and to preselect entries in the parent combo and the
        /// parents list. It stays null when an edited rule has more than one parent, which turns
        /// off the parent check in validateGeneralWizardPage.
        /// </summary>
        private BookingRule parentRule;
        /// <summary>
        /// Object that SaveChildRule overwrites and registers. In create mode the caller supplies
        /// it, and its Id is used by the name uniqueness check.
        /// </summary>
        private SwiftBookingRuleChild ruleToEdit;
        /// <summary>
        /// True only through the edit constructor. It makes LoadData copy the rule's values into
        /// the controls and stops LoadParentValues from overwriting them.
        /// </summary>
        private bool edit;
        /// <summary>
        /// Created in LoadData and shown without blocking the wizard, so the user can keep it open
        /// while typing booking text.
        /// </summary>
        private BookingTextHelpForm bookingTextHelpForm;

        private System.ComponentModel.IContainer components;
        private Janus.Windows.UI.CommandBars.UICommand cmdDelete1;
        private Gui.Wizard.WizardPage DetailRuleWizardPage;
        private Gui.Wizard.WizardPage DebitCreditWizardPage;
        private SplitContainer debitCreditSplitContainer;
        private Gui.Wizard.WizardPage StartWizardPage;
        private Gui.Wizard.InfoContainer StartInfoContainer;
        private Label label3;
        private Label label2;
        private Label label1;
        private Gui.Wizard.WizardPage GeneralWizardPage;
        private Gui.Wizard.Wizard ruleWizard;
        private AppPanel panelHeaderPage2;
        private Label label4;
        private Label labelTitlePage3;
        private Label labelDescriptionPage2;
        private Label labelTitlePage2;
        private CheckBox ignoreBookingCheckBox;
        private CheckBox inverseAmountCheckBox;
        private TextBox bookingTextTextBox;
        private Label ignoreLabel;
        private Label inverseAmountLabel;
        private PictureBox help2PictureBox;
        private TextBox bookingRuleNameTextBox;
        private Label voucherNumberLabel;
        private Label bookingTextLabel;
        private Label nameLabel;
        private AppPanel panelHeaderPage3;
        private Label labelDescriptionPage3;
        private Label label5;
        private AppPanel panelHeaderPage4;
        private Label labelDescriptionPage4;
        private Label labelTitlePage4;
        private Label lblPageTitle;
        private UIComboBox comboBoxParent;
        private Label parentLabel;
        private UIComboBox comboBoxBookingDate;
        private UIComboBox comboBoxBookingAmount;
        private Label label6;
        private Label label7;
        private UIComboBox comboBoxPatternTemplate;
        private Label ruleTemplateLabel;
        private Gui.Wizard.WizardPage ParentsWizardPage;
        private Panel panel1;
        private Label label8;
        private Label label9;
        private ListBox parentsListBox;
        private ListBox selectedParentsListBox;
        private AppButton addParentsButton;
        private AppButton removeParentsButton;
        private Label label10;
        private Label label11;
        private VoucherNumberControl voucherNumberTextBox;
        private GUI.UserControls.RuleForm.ElementsUserControl elementsDebit;
        private GUI.UserControls.RuleForm.ElementsUserControl elementsCredit;
        private PictureBox copyButton;
        private ToolTip toolTip1;

        #region Constructors
        /// <summary>
        /// Create mode: the rule's own values are not loaded, so the fields start from designer
        /// defaults until a parent is picked.
        /// </summary>
        public SwiftChildRuleForm(BookingRule parent, SwiftBookingRuleChild rule)
        {
            InitializeComponent();
            
            this.parentRule = parent;
            this.ruleToEdit = rule;
            this.edit = false;
            
            // LoadData fills and selects the parent combo. The selection change handler then
            // copies the parent's values into the fields.
            this.LoadData();

            ruleWizard.NextEnabled = true;
        }

        /// <summary>
        /// Edit mode. A rule with exactly one parent can still change that parent through the
        /// combo. With several parents the combo is disabled and shows the count, and parentRule
        /// stays null.
        /// </summary>
        public SwiftChildRuleForm(SwiftBookingRuleChild rule)
        {
            InitializeComponent();
            if (rule.GetParentsCount() == 1)
            {
                parentRule = rule.Parents[0];
            }
            else
            {

                comboBoxParent.Enabled = false;
                comboBoxParent.Text = rule.GetParentsCount().ToString() + " " + Resource.GetString("S886");
            }
            ruleToEdit = rule;
            this.Text = Resource.GetString("S897");
            // edit must be set before LoadData runs, or the rule's existing values would not be
            // copied into the controls.
            edit = true;

            this.LoadData();

            // Page 0 is StartWizardPage, following the Pages.AddRange order in
            // InitializeComponent, so the wizard opens on the General page.
            ruleWizard.Pages.RemoveAt(0);
            // Removing the start page means no show event validates the General page, so the check
            // is run directly here to set Next for the values just loaded.
            this.StartWizardPage_ShowFromNext(ruleWizard, new EventArgs());
        }
        #endregion

        #region Methods
        /// <summary>
        /// Shared setup for both constructors. Reading BookingTextLimit here caps what the user can
        /// type into the booking text.
        /// </summary>
        private void LoadData()
        {
            toolTip1.SetToolTip(copyButton, string.Format(Resource.GetString("S076"), Resource.GetString("S389")));
            this.bookingTextTextBox.MaxLength = FibuSyncConfiguration.Instance.Settings.BookingTextLimit;

            if (parentRule != null)
            {
                LoadParentComboBox();
            }

            bookingTextHelpForm = new BookingTextHelpForm(BookingTextHelpForm.HelpText.SWIFT);

            if (this.edit)
            {
                bookingRuleNameTextBox.Text = ruleToEdit.Description;
                // Tag carries the VoucherNumber object, or null, and is read back in
                // SaveChildRule. The text shows its name or a placeholder resource string.
                voucherNumberTextBox.Tag = ruleToEdit.VoucherNumber != null ? ruleToEdit.VoucherNumber : null;
                voucherNumberTextBox.Text = ruleToEdit.VoucherNumber != null ? ruleToEdit.VoucherNumber.Name : Resource.GetString("S128");
                ignoreBookingCheckBox.Checked = ruleToEdit.Ignore;
                inverseAmountCheckBox.Checked = ruleToEdit.InverseAmount;

                elementsDebit.SetBookingRule(ruleToEdit);
                elementsCredit.SetBookingRule(ruleToEdit);

                // Only the first detail rule's text is shown, matching SaveChildRule, which always
                // stores exactly one detail rule. A rule without detail rules falls back to the
                // SWIFT default text.
                if (ruleToEdit.DetailRules.Count != 0)
                {
                    bookingTextTextBox.Text = ruleToEdit.DetailRules[0].BookingText;
                }
                else
                {
                    bookingTextTextBox.Text = FibuSyncConfiguration.Instance.Settings.BookingTextDefaultSwift;
                }
            }
            if (!this.edit)
                ruleWizard.NextEnabled = true;
        }

        /// <summary>
        /// Lists every SWIFT booking rule, with its Id as the item value read by
        /// comboBoxParent_SelectedIndexChanged. If parentRule's Id matches no rule the index stays
        /// -1, and validation then tints the combo MistyRose.
        /// </summary>
        private void LoadParentComboBox()
        {
            int selectedIndex = -1;
            foreach (SwiftBookingRule bookingruleParent in FibuSyncConfiguration.Instance.SwiftBookingStructure.BookingRules)
            {
                comboBoxParent.Items.Add(bookingruleParent.Description, bookingruleParent.Id);
                if (bookingruleParent.Id.Equals(parentRule.Id))
                {
                    selectedIndex = comboBoxParent.Items.Count - 1;
                }
            }

            comboBoxParent.SelectedIndex = selectedIndex;
        }

        /// <summary>
        /// The Items.Count guard fills the combo only on the first visit, so returning to the page
        /// keeps the user's template choice.
        /// </summary>
        private void LoadPatternTemplateComboBox()
        {
            if (comboBoxPatternTemplate.Items.Count == 0)
            {
                int selectedIndex = -1;
                foreach (PatternTemplate template in FibuSyncConfiguration.Instance.TemplatePool.PatternTemplates)
                {
                    this.comboBoxPatternTemplate.Items.Add(template.Name, template);
                    // In edit mode the first template that contains the rule's first capture rule
                    // Id is preselected. Later matches are ignored because selectedIndex is no
                    // longer negative.
                    if (edit && (selectedIndex < 0) && ruleToEdit.CaptureRules.Count > 0 && template.ContainsDataField(ruleToEdit.CaptureRules[0].Id))
                    {
                        selectedIndex = comboBoxPatternTemplate.Items.Count - 1;
                    }
                }
                // A single template is selected even if it does not match. With three templates
                // and no match the index stays -1.
                if (comboBoxPatternTemplate.Items.Count == 1)
                {
                    comboBoxPatternTemplate.SelectedIndex = 0;
                }
                else
                {
                    comboBoxPatternTemplate.SelectedIndex = selectedIndex;
                }
            }
        }

        /// <summary>
        /// Rebuilds the date or amount field combo from the selected template. Only DataTypeDate
        /// and DataTypeAmount pick a target; LoadFieldRuleComboBoxes calls it with exactly these
        /// two.
        /// </summary>
        private void LoadFieldRuleComboBox(DataTypeStrategy datatype)
        {
            UIComboBox targetCombo = null;
            if (datatype is DataTypeDate)
            {
                targetCombo = this.comboBoxBookingDate;
            }
            else if (datatype is DataTypeAmount)
            {
                targetCombo = this.comboBoxBookingAmount;
            }

            targetCombo.Items.Clear();

            // The first entry has a null value and means no captured field. SaveChildRule skips
            // it, and it is the selection when nothing matches.
            targetCombo.Items.Add(Resource.GetString("S894"), null);
            int selectedIndex = 0;
            if (this.comboBoxPatternTemplate.SelectedIndex >= 0 && this.comboBoxPatternTemplate.SelectedItem.Value is PatternTemplate)
            {
                foreach (PatternDataField field in ((PatternTemplate)this.comboBoxPatternTemplate.SelectedItem.Value).GetFieldRules(datatype))
                {
                    targetCombo.Items.Add(field.Alias, field.Id);
                    // The last field whose Id appears in ruleToEdit.DataCaptureRuleId wins.
                    // Example: amount fields A (Id 7) and B (Id 9) with the rule holding "9" give
                    // the items none, A, B and select index 2.
                    if (ruleToEdit.DataCaptureRuleId.Contains(field.Id.ToString()))
                    {
                        selectedIndex = targetCombo.Items.Count - 1;
                    }
                }
            }
            targetCombo.SelectedIndex = selectedIndex;
        }
        #endregion
        #region Event Handlers

        /// <summary>
        /// Runs the General page check when the start page is shown, so Next reflects the values
        /// already present.
        /// </summary>
        private void StartWizardPage_ShowFromNext(object sender, EventArgs e)
        {
            this.validateGeneralWizardPage(null, null);
        }

        /// <summary>
        /// After a Yes answer in a dialog that shows the old and the new text, the trimmed booking
        /// text becomes the SWIFT default for all later rules and is saved to the settings at once.
        /// </summary>
        private void bookingTextSetDefaultContextMenuStrip_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(this, string.Format(Resource.GetString("S586"), FibuSyncConfiguration.Instance.Settings.BookingTextDefaultSwift, bookingTextTextBox.Text.Trim()), Resource.GetString("S585"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                FibuSyncConfiguration.Instance.Settings.BookingTextDefaultSwift = bookingTextTextBox.Text.Trim();
                FibuSyncConfiguration.Instance.serializeSettings();
            }
        }

        /// <summary>
        /// Replaces the selected text, or inserts at the caret when nothing is selected, with the
        /// SWIFT default. Example: "ABCDE" with SelectionStart 1 and SelectionLength 2, plus
        /// default "X", gives "A" + "X" + "DE" = "AXDE".
        /// </summary>
        private void bookingTextInsertToolStripMenuItem_Click(object sender, EventArgs e)
        {
            StringBuilder replacement = new StringBuilder();
            replacement.Append(this.bookingTextTextBox.Text.Substring(0, this.bookingTextTextBox.SelectionStart));
            replacement.Append(FibuSyncConfiguration.Instance.Settings.BookingTextDefaultSwift);
            replacement.Append(this.bookingTextTextBox.Text.Substring(this.bookingTextTextBox.SelectionStart + this.bookingTextTextBox.SelectionLength, this.bookingTextTextBox.Text.Length - this.bookingTextTextBox.SelectionStart - this.bookingTextTextBox.SelectionLength));
            // Setting Text in code is not limited by MaxLength, which only restricts typing.
            this.bookingTextTextBox.Text = replacement.ToString();
        }

        /// <summary>
        /// The single help form is shown with this form as owner on the first click. Later clicks
        /// only bring it to the front.
        /// </summary>
        private void helpPictureBox_Click(object sender, EventArgs e)
        {
            if (!bookingTextHelpForm.Visible)
            {
                bookingTextHelpForm.Show(this);
            }
            bookingTextHelpForm.BringToFront();
        }

        /// <summary>
        /// The mapping page has no required field: both field combos always hold at least the none
        /// entry.
        /// </summary>
        private void validateMappingWizardPage(object sender, EventArgs e)
        {
            bool valid = true;
            ruleWizard.NextEnabled = valid;
        }

        /// <summary>
        /// All checks run before NextEnabled is set, so every invalid field is tinted MistyRose at
        /// once, not only the first.
        /// </summary>
        private void validateGeneralWizardPage(object sender, EventArgs e)
        {
            bool valid = true;
            if (parentRule != null && this.comboBoxParent.SelectedIndex < 0)
            {
                valid = false;
                this.comboBoxParent.BackColor = Color.MistyRose;
            }
            else
            {
                this.comboBoxParent.BackColor = SystemColors.Window;
            }

            if (this.bookingRuleNameTextBox.Text.Trim().Length < 1)
            {
                valid = false;
                this.bookingRuleNameTextBox.BackColor = Color.MistyRose;
            }
            else
            {
                string nameText = this.bookingRuleNameTextBox.Text.Trim();

                // The rule's own Id is passed so that an edited rule keeping its current name
                // still counts as unique.
                if (FibuSyncConfiguration.Instance.SwiftBookingStructure.IsBookingChildNameUnique(nameText, ruleToEdit.Id))
                {
                    this.bookingRuleNameTextBox.BackColor = SystemColors.Window;
                }
                else
                {
                    valid = false;
                    this.bookingRuleNameTextBox.BackColor = Color.MistyRose;
                }
            }
            if (this.bookingTextTextBox.Text.Trim().Length == 0)
            {
                valid = false;
                this.bookingTextTextBox.BackColor = Color.MistyRose;
            }
            else
            {
                this.bookingTextTextBox.BackColor = SystemColors.Window;
            }

            // The voucher control applies its own check; a failure here only blocks Next.
            if (!voucherNumberTextBox.Validate())
            {
                valid = false;
            }

            ruleWizard.NextEnabled = valid;
        }

        private void GeneralWizardPage_ShowFromNext(object sender, EventArgs e)
        {
            this.validateGeneralWizardPage(null, null);
        }


        private void sourceAccountTextBox_TextChanged(object sender, EventArgs e)
        {
            this.validateDebitCreditWizardPage(null, null);
        }

        private void destinationAccountTextBox_TextChanged(object sender, EventArgs e)
        {
            this.validateDebitCreditWizardPage(null, null);
        }

        /// <summary>
        /// Both panels are checked even when the debit side already failed, so each control runs
        /// its own validation.
        /// </summary>
        private void validateDebitCreditWizardPage(object sender, EventArgs e)
        {
            bool valid = true;
            if (!elementsDebit.ValidateElements())
            {
                valid = false;
            }
            if (!elementsCredit.ValidateElements())
            {
                valid = false;
            }
            ruleWizard.NextEnabled = valid;
        }

        private void DebitCreditWizardPage_ShowFromNext(object sender, EventArgs e)
        {
            this.validateDebitCreditWizardPage(null, null);
        }

        /// <summary>
        /// Writes the debit panel into the rule itself with DCFlag DEBIT. The credit panel goes
        /// into one new detail rule that replaces all existing ones. It runs only from
        /// ParentsWizardPage_CloseFromNext.
        /// </summary>
        private void SaveChildRule(List<string> parentIds)
        {
            ruleToEdit.Description = bookingRuleNameTextBox.Text;
            ruleToEdit.InverseAmount = inverseAmountCheckBox.Checked;
            ruleToEdit.VoucherNumber = voucherNumberTextBox.Tag != null ? (VoucherNumber)voucherNumberTextBox.Tag : null;
            ruleToEdit.DCFlag = DCFlagType.DEBIT;

            ruleToEdit.Element1 = elementsDebit.Account;
            ruleToEdit.VATCode = elementsDebit.VATCode;
            ruleToEdit.VATExclusive = elementsDebit.VATExclusive;
            ruleToEdit.Element2 = elementsDebit.GetValue(2);
            ruleToEdit.Element3 = elementsDebit.GetValue(3);
            ruleToEdit.Element4 = elementsDebit.GetValue(4);
            ruleToEdit.Element5 = elementsDebit.GetValue(5);

            ruleToEdit.Ignore = ignoreBookingCheckBox.Checked;

            ruleToEdit.DetailRules.Clear();
            SwiftDetailRule detailRule = new SwiftDetailRule(FibuSyncConfiguration.Instance.Settings.BookingTextDefaultSwift);
            detailRule.BookingText = bookingTextTextBox.Text.Trim();
            detailRule.Element1 = elementsCredit.Account;
            detailRule.VATCode = elementsCredit.VATCode;
            detailRule.VATExclusive = elementsCredit.VATExclusive;
            detailRule.Element2 = elementsCredit.GetValue(2);
            detailRule.Element3 = elementsCredit.GetValue(3);
            detailRule.Element4 = elementsCredit.GetValue(4);
            detailRule.Element5 = elementsCredit.GetValue(5);
            // Currency is read from the detail rule only after all of its elements have been
            // assigned.
            detailRule.Currency = detailRule.DestinationAccount.Currency;
            ruleToEdit.DetailRules.Add(detailRule);

            // Capture rules are rebuilt with the amount field first, then the date field, and a
            // none entry adds nothing. Reaching the Parents page passes through
            // DetailRuleWizardPage_ShowFromNext, which fills both combos.
            ruleToEdit.ClearDataCaptureRules();
            if (comboBoxBookingAmount.SelectedItem.Value != null)
            {
                ruleToEdit.AddDataCaptureRule(comboBoxBookingAmount.SelectedItem.Value.ToString());
            }
            if (comboBoxBookingDate.SelectedItem.Value != null)
            {
                ruleToEdit.AddDataCaptureRule(comboBoxBookingDate.SelectedItem.Value.ToString());
            }
            // Both create and edit register the rule through AddBookingChild, with the parent Id
            // list replaced as a whole.
            ruleToEdit.ParentId = parentIds;
            FibuSyncConfiguration.Instance.SwiftBookingStructure.AddBookingChild(ruleToEdit);
        }

        /// <summary>
        /// Create mode only: picking a parent overwrites name, flags, voucher number, both element
        /// panels and booking text with the parent's values. The name and text are built with the
        /// S895 format string.
        /// </summary>
        private void LoadParentValues()
        {
            if (parentRule != null && !this.edit)
            {
                this.bookingRuleNameTextBox.Text = string.Format(Resource.GetString("S895"), parentRule.Description);
                inverseAmountCheckBox.Checked = parentRule.InverseAmount;
                ignoreBookingCheckBox.Checked = parentRule.Ignore;
                voucherNumberTextBox.Tag = parentRule.VoucherNumber != null ? parentRule.VoucherNumber : null;
                voucherNumberTextBox.Text = parentRule.VoucherNumber != null ? parentRule.VoucherNumber.Name : Resource.GetString("S128");

                elementsDebit.SetBookingRule(parentRule, false);
                elementsCredit.SetBookingRule(parentRule, false);

                if (parentRule.DetailRules.Count != 0)
                {
                    bookingTextTextBox.Text = string.Format(Resource.GetString("S895"), parentRule.DetailRules[0].BookingText);
                }
            }
        }

        private void comboBoxParent_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Items carry the parent Id string as their value; any other value is ignored, and
            // then nothing is loaded or validated.
            if (this.comboBoxParent.SelectedItem.Value is string)
            {
                string parentId = this.comboBoxParent.SelectedItem.Value.ToString();
                parentRule = FibuSyncConfiguration.Instance.SwiftBookingStructure.GetBookingRule(parentId);
                this.LoadParentValues();
                this.validateGeneralWizardPage(sender, e);
            }
        }

        /// <summary>
        /// Both field combos are always rebuilt together, the date combo first.
        /// </summary>
        private void LoadFieldRuleComboBoxes()
        {
            this.LoadFieldRuleComboBox(new DataTypeDate());
            this.LoadFieldRuleComboBox(new DataTypeAmount());
        }

        /// <summary>
        /// A new template rebuilds both field combos. Each selection falls back to the matching
        /// rule Id or to none.
        /// </summary>
        private void comboBoxPatternTemplate_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.LoadFieldRuleComboBoxes();
            this.validateMappingWizardPage(sender, e);
        }

        private void DetailRuleWizardPage_ShowFromNext(object sender, EventArgs e)
        {
            this.LoadPatternTemplateComboBox();

            // With no template selected, no selection change fills the field combos, so they are
            // filled here and hold only the none entry.
            if (comboBoxPatternTemplate.SelectedIndex < 0)
            {
                this.LoadFieldRuleComboBoxes();
            }
        }

        /// <summary>
        /// Finishing needs at least one parent in the selected list.
        /// </summary>
        private void validateParentPage()
        {
            bool valid = false;
            if (selectedParentsListBox.Items.Count > 0)
            {
                valid = true;
            }
            ruleWizard.NextEnabled = valid;
        }
        /// <summary>
        /// Selected items are collected before any move, because removing items while walking
        /// SelectedIndices would shift the indices still to be read. Both lists are sorted, so
        /// moved items land in alphabetical order.
        /// </summary>
        private void addParentsButton_Click(object sender, EventArgs e)
        {
            var indices = parentsListBox.SelectedIndices.GetEnumerator();
            var booking = new List<BookingRule>();
            while (indices.MoveNext())
            {
                booking.Add((BookingRule)parentsListBox.Items[((int)indices.Current)]);
            }

            // Moved items are selected in the target list only if it had no selection before, and
            // this is decided once for the whole batch.
            bool first = selectedParentsListBox.SelectedIndices.Count.Equals(0);
            foreach (var item in booking)
            {
                selectedParentsListBox.Items.Add(item);
                if (first)
                {
                    selectedParentsListBox.SelectedItem = item;
                }
                parentsListBox.Items.Remove(item);
            }

            this.validateParentPage();
        }

        /// <summary>
        /// Mirrors addParentsButton_Click in the other direction, with the same collect-then-move
        /// order.
        /// </summary>
        private void removeParentsButton_Click(object sender, EventArgs e)
        {
            var indices = selectedParentsListBox.SelectedIndices.GetEnumerator();
            var booking = new List<BookingRule>();
            while (indices.MoveNext())
            {
                booking.Add((BookingRule)selectedParentsListBox.Items[((int)indices.Current)]);
            }

            bool first = parentsListBox.SelectedIndices.Count.Equals(0);
            foreach (var item in booking)
            {
                parentsListBox.Items.Add(item);
                if (first)
                {
                    parentsListBox.SelectedItem = item;
                }
                selectedParentsListBox.Items.Remove(item);
            }

            this.validateParentPage();
        }

        /// <summary>
        /// The add button is enabled only while something in the available list is selected.
        /// </summary>
        private void parentsListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (parentsListBox.SelectedIndices.Count > 0)
            {
                addParentsButton.Enabled = true;
            }
            else
            {
                addParentsButton.Enabled = false;
            }
        }

        /// <summary>
        /// The remove button is enabled only while something in the selected list is selected.
        /// </summary>
        private void selectedParentsListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (selectedParentsListBox.SelectedIndices.Count > 0)
            {
                removeParentsButton.Enabled = true;
            }
            else
            {
                removeParentsButton.Enabled = false;
            }
        }

        /// <summary>
        /// Both lists are rebuilt on each visit, so moves made on an earlier visit are dropped. The
        /// current parentRule and every Id already in ruleToEdit.ParentId start as selected; all
        /// other rules are available.
        /// </summary>
        private void ParentsWizardPage_ShowFromNext(object sender, EventArgs e)
        {
            parentsListBox.Items.Clear();
            selectedParentsListBox.Items.Clear();

            foreach (BookingRule ruleElement in FibuSyncConfiguration.Instance.SwiftBookingStructure.BookingRules)
            {
                if(parentRule != null && parentRule.Id == ruleElement.Id)
                {
                    selectedParentsListBox.Items.Add(ruleElement);
                }
                else
                {
                    bool added = false;
                    foreach (string parentIdForChild in ruleToEdit.ParentId)
                    {
                        if (parentIdForChild.Equals(ruleElement.Id))
                        {
                            selectedParentsListBox.Items.Add(ruleElement);
                            added = true;
                            break;
                        }
                    }
                    if (!added)
                        parentsListBox.Items.Add(ruleElement);
                }
            }
        }

        /// <summary>
        /// The Ids follow the sorted order of the selected list. Saving happens here, on leaving
        /// the finish page with Next, and at no earlier step.
        /// </summary>
        private void ParentsWizardPage_CloseFromNext(object sender, Gui.Wizard.PageEventArgs e)
        {
            List<string> ids = new List<string>();
            foreach(BookingRule parentItem in this.selectedParentsListBox.Items)
            {
                ids.Add(parentItem.Id);
            }
            this.SaveChildRule(ids);
        }

        #endregion

        /// <summary>
        /// Derives the booking text from the rule name through Util.GetSizedBookingText. The
        /// TextChanged handler then re-runs the General page check.
        /// </summary>
        private void copyButton_Click(object sender, EventArgs e)
        {
            bookingTextTextBox.Text = Util.GetSizedBookingText(bookingRuleNameTextBox.Text);
        }

        /// <summary>
        /// Disposes the designer's component container, which holds toolTip1, before the base form
        /// cleanup.
        /// </summary>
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
        /// The Pages order set here makes StartWizardPage index 0, which the edit constructor
        /// removes. ParentsWizardPage is the only finish page. The name, booking text and voucher
        /// TextChanged events feed validateGeneralWizardPage, and both element panels'
        /// OnInputChanged events feed validateDebitCreditWizardPage.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SwiftChildRuleForm));
            this.debitCreditSplitContainer = new System.Windows.Forms.SplitContainer();
            this.elementsDebit = new GUI.UserControls.RuleForm.ElementsUserControl();
            this.elementsCredit = new GUI.UserControls.RuleForm.ElementsUserControl();
            this.labelDescriptionPage2 = new System.Windows.Forms.Label();
            this.labelTitlePage2 = new System.Windows.Forms.Label();
            this.cmdDelete1 = new Janus.Windows.UI.CommandBars.UICommand("cmdDelete");
            this.ruleWizard = new Gui.Wizard.Wizard();
            this.ParentsWizardPage = new Gui.Wizard.WizardPage();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.removeParentsButton = new FIBUGUI.CustomControls.AppButton();
            this.addParentsButton = new FIBUGUI.CustomControls.AppButton();
            this.selectedParentsListBox = new System.Windows.Forms.ListBox();
            this.parentsListBox = new System.Windows.Forms.ListBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.DetailRuleWizardPage = new Gui.Wizard.WizardPage();
            this.comboBoxBookingDate = new Janus.Windows.EditControls.UIComboBox();
            this.comboBoxBookingAmount = new Janus.Windows.EditControls.UIComboBox();
            this.panelHeaderPage4 = new FIBUGUI.CustomControls.AppPanel();
            this.labelDescriptionPage4 = new System.Windows.Forms.Label();
            this.labelTitlePage4 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.comboBoxPatternTemplate = new Janus.Windows.EditControls.UIComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.ruleTemplateLabel = new System.Windows.Forms.Label();
            this.DebitCreditWizardPage = new Gui.Wizard.WizardPage();
            this.panelHeaderPage3 = new FIBUGUI.CustomControls.AppPanel();
            this.labelDescriptionPage3 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.GeneralWizardPage = new Gui.Wizard.WizardPage();
            this.comboBoxParent = new Janus.Windows.EditControls.UIComboBox();
            this.parentLabel = new System.Windows.Forms.Label();
            this.ignoreBookingCheckBox = new System.Windows.Forms.CheckBox();
            this.inverseAmountCheckBox = new System.Windows.Forms.CheckBox();
            this.bookingTextTextBox = new System.Windows.Forms.TextBox();
            this.ignoreLabel = new System.Windows.Forms.Label();
            this.inverseAmountLabel = new System.Windows.Forms.Label();
            this.help2PictureBox = new System.Windows.Forms.PictureBox();
            this.bookingRuleNameTextBox = new System.Windows.Forms.TextBox();
            this.voucherNumberLabel = new System.Windows.Forms.Label();
            this.bookingTextLabel = new System.Windows.Forms.Label();
            this.nameLabel = new System.Windows.Forms.Label();
            this.panelHeaderPage2 = new FIBUGUI.CustomControls.AppPanel();
            this.label4 = new System.Windows.Forms.Label();
            this.labelTitlePage3 = new System.Windows.Forms.Label();
            this.voucherNumberTextBox = new FIBUGUI.CustomControls.VoucherNumberControl();
            this.StartWizardPage = new Gui.Wizard.WizardPage();
            this.StartInfoContainer = new Gui.Wizard.InfoContainer();
            this.label3 = new System.Windows.Forms.Label();
            this.lblPageTitle = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.copyButton = new System.Windows.Forms.PictureBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.debitCreditSplitContainer.Panel1.SuspendLayout();
            this.debitCreditSplitContainer.Panel2.SuspendLayout();
            this.debitCreditSplitContainer.SuspendLayout();
            this.ruleWizard.SuspendLayout();
            this.ParentsWizardPage.SuspendLayout();
            this.panel1.SuspendLayout();
            this.DetailRuleWizardPage.SuspendLayout();
            this.panelHeaderPage4.SuspendLayout();
            this.DebitCreditWizardPage.SuspendLayout();
            this.panelHeaderPage3.SuspendLayout();
            this.GeneralWizardPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.help2PictureBox)).BeginInit();
            this.panelHeaderPage2.SuspendLayout();
            this.StartWizardPage.SuspendLayout();
            this.StartInfoContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.copyButton)).BeginInit();
            this.SuspendLayout();
            // 
            // debitCreditSplitContainer
            // 
            resources.ApplyResources(this.debitCreditSplitContainer, "debitCreditSplitContainer");
            this.debitCreditSplitContainer.BackColor = System.Drawing.Color.Transparent;
            this.debitCreditSplitContainer.Name = "debitCreditSplitContainer";
            // 
            // debitCreditSplitContainer.Panel1
            // 
            this.debitCreditSplitContainer.Panel1.Controls.Add(this.elementsDebit);
            // 
            // debitCreditSplitContainer.Panel2
            // 
            this.debitCreditSplitContainer.Panel2.Controls.Add(this.elementsCredit);
            this.debitCreditSplitContainer.TabStop = false;
            // 
            // elementsDebit
            // 
            this.elementsDebit.BackColor = System.Drawing.Color.Transparent;
            this.elementsDebit.DCFlag = DCFlagType.DEBIT;
            resources.ApplyResources(this.elementsDebit, "elementsDebit");
            this.elementsDebit.Name = "elementsDebit";
            this.elementsDebit.TransformationType = TransformationType.Swift;
            this.elementsDebit.ValidateAll = true;
            this.elementsDebit.OnInputChanged += new System.EventHandler(this.validateDebitCreditWizardPage);
            // 
            // elementsCredit
            // 
            this.elementsCredit.BackColor = System.Drawing.Color.Transparent;
            this.elementsCredit.DCFlag = DCFlagType.CREDIT;
            resources.ApplyResources(this.elementsCredit, "elementsCredit");
            this.elementsCredit.Name = "elementsCredit";
            this.elementsCredit.TransformationType = TransformationType.Swift;
            this.elementsCredit.ValidateAll = true;
            this.elementsCredit.OnInputChanged += new System.EventHandler(this.validateDebitCreditWizardPage);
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
            // cmdDelete1
            // 
            resources.ApplyResources(this.cmdDelete1, "cmdDelete1");
            this.cmdDelete1.Name = "cmdDelete1";
            // 
            // ruleWizard
            // 
            this.ruleWizard.BackColor = System.Drawing.Color.White;
            this.ruleWizard.Controls.Add(this.GeneralWizardPage);
            this.ruleWizard.Controls.Add(this.DebitCreditWizardPage);
            this.ruleWizard.Controls.Add(this.DetailRuleWizardPage);
            this.ruleWizard.Controls.Add(this.ParentsWizardPage);
            this.ruleWizard.Controls.Add(this.StartWizardPage);
            resources.ApplyResources(this.ruleWizard, "ruleWizard");
            this.ruleWizard.Name = "ruleWizard";
            this.ruleWizard.Pages.AddRange(new Gui.Wizard.WizardPage[] {
            this.StartWizardPage,
            this.GeneralWizardPage,
            this.DebitCreditWizardPage,
            this.DetailRuleWizardPage,
            this.ParentsWizardPage});
            // 
            // ParentsWizardPage
            // 
            this.ParentsWizardPage.Controls.Add(this.label11);
            this.ParentsWizardPage.Controls.Add(this.label10);
            this.ParentsWizardPage.Controls.Add(this.removeParentsButton);
            this.ParentsWizardPage.Controls.Add(this.addParentsButton);
            this.ParentsWizardPage.Controls.Add(this.selectedParentsListBox);
            this.ParentsWizardPage.Controls.Add(this.parentsListBox);
            this.ParentsWizardPage.Controls.Add(this.panel1);
            resources.ApplyResources(this.ParentsWizardPage, "ParentsWizardPage");
            this.ParentsWizardPage.IsFinishPage = true;
            this.ParentsWizardPage.Name = "ParentsWizardPage";
            this.ParentsWizardPage.CloseFromNext += new Gui.Wizard.PageEventHandler(this.ParentsWizardPage_CloseFromNext);
            this.ParentsWizardPage.ShowFromNext += new System.EventHandler(this.ParentsWizardPage_ShowFromNext);
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // removeParentsButton
            // 
            resources.ApplyResources(this.removeParentsButton, "removeParentsButton");
            this.removeParentsButton.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(244, 155, 0);
            this.removeParentsButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(253, 235, 205);
            this.removeParentsButton.Name = "removeParentsButton";
            this.removeParentsButton.UseVisualStyleBackColor = true;
            this.removeParentsButton.Click += new System.EventHandler(this.removeParentsButton_Click);
            // 
            // addParentsButton
            // 
            resources.ApplyResources(this.addParentsButton, "addParentsButton");
            this.addParentsButton.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(244, 155, 0);
            this.addParentsButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(253, 235, 205);
            this.addParentsButton.Name = "addParentsButton";
            this.addParentsButton.UseVisualStyleBackColor = true;
            this.addParentsButton.Click += new System.EventHandler(this.addParentsButton_Click);
            // 
            // selectedParentsListBox
            // 
            resources.ApplyResources(this.selectedParentsListBox, "selectedParentsListBox");
            this.selectedParentsListBox.FormattingEnabled = true;
            this.selectedParentsListBox.Name = "selectedParentsListBox";
            this.selectedParentsListBox.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.selectedParentsListBox.Sorted = true;
            this.selectedParentsListBox.SelectedIndexChanged += new System.EventHandler(this.selectedParentsListBox_SelectedIndexChanged);
            // 
            // parentsListBox
            // 
            resources.ApplyResources(this.parentsListBox, "parentsListBox");
            this.parentsListBox.FormattingEnabled = true;
            this.parentsListBox.Name = "parentsListBox";
            this.parentsListBox.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.parentsListBox.Sorted = true;
            this.parentsListBox.SelectedIndexChanged += new System.EventHandler(this.parentsListBox_SelectedIndexChanged);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(244, 155, 0);
            this.panel1.Controls.Add(this.label8);
            this.panel1.Controls.Add(this.label9);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.ForeColor = System.Drawing.Color.White;
            this.panel1.Name = "panel1";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.MaximumSize = new System.Drawing.Size(600, 0);
            this.label8.Name = "label8";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // DetailRuleWizardPage
            // 
            this.DetailRuleWizardPage.BackColor = System.Drawing.Color.Transparent;
            this.DetailRuleWizardPage.Controls.Add(this.comboBoxBookingDate);
            this.DetailRuleWizardPage.Controls.Add(this.comboBoxBookingAmount);
            this.DetailRuleWizardPage.Controls.Add(this.panelHeaderPage4);
            this.DetailRuleWizardPage.Controls.Add(this.label6);
            this.DetailRuleWizardPage.Controls.Add(this.comboBoxPatternTemplate);
            this.DetailRuleWizardPage.Controls.Add(this.label7);
            this.DetailRuleWizardPage.Controls.Add(this.ruleTemplateLabel);
            resources.ApplyResources(this.DetailRuleWizardPage, "DetailRuleWizardPage");
            this.DetailRuleWizardPage.IsFinishPage = false;
            this.DetailRuleWizardPage.Name = "DetailRuleWizardPage";
            this.DetailRuleWizardPage.ShowFromNext += new System.EventHandler(this.DetailRuleWizardPage_ShowFromNext);
            // 
            // comboBoxBookingDate
            // 
            this.comboBoxBookingDate.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
            resources.ApplyResources(this.comboBoxBookingDate, "comboBoxBookingDate");
            this.comboBoxBookingDate.Name = "comboBoxBookingDate";
            this.comboBoxBookingDate.SelectedIndexChanged += new System.EventHandler(this.validateMappingWizardPage);
            // 
            // comboBoxBookingAmount
            // 
            this.comboBoxBookingAmount.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
            resources.ApplyResources(this.comboBoxBookingAmount, "comboBoxBookingAmount");
            this.comboBoxBookingAmount.Name = "comboBoxBookingAmount";
            this.comboBoxBookingAmount.SelectedIndexChanged += new System.EventHandler(this.validateMappingWizardPage);
            // 
            // panelHeaderPage4
            // 
            this.panelHeaderPage4.BackColor = System.Drawing.Color.FromArgb(244, 155, 0);
            this.panelHeaderPage4.Controls.Add(this.labelDescriptionPage4);
            this.panelHeaderPage4.Controls.Add(this.labelTitlePage4);
            resources.ApplyResources(this.panelHeaderPage4, "panelHeaderPage4");
            this.panelHeaderPage4.ForeColor = System.Drawing.Color.White;
            this.panelHeaderPage4.Name = "panelHeaderPage4";
            // 
            // labelDescriptionPage4
            // 
            resources.ApplyResources(this.labelDescriptionPage4, "labelDescriptionPage4");
            this.labelDescriptionPage4.MaximumSize = new System.Drawing.Size(600, 0);
            this.labelDescriptionPage4.Name = "labelDescriptionPage4";
            // 
            // labelTitlePage4
            // 
            resources.ApplyResources(this.labelTitlePage4, "labelTitlePage4");
            this.labelTitlePage4.Name = "labelTitlePage4";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // comboBoxPatternTemplate
            // 
            this.comboBoxPatternTemplate.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
            resources.ApplyResources(this.comboBoxPatternTemplate, "comboBoxPatternTemplate");
            this.comboBoxPatternTemplate.Name = "comboBoxPatternTemplate";
            this.comboBoxPatternTemplate.SelectedIndexChanged += new System.EventHandler(this.comboBoxPatternTemplate_SelectedIndexChanged);
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // ruleTemplateLabel
            // 
            resources.ApplyResources(this.ruleTemplateLabel, "ruleTemplateLabel");
            this.ruleTemplateLabel.BackColor = System.Drawing.Color.Transparent;
            this.ruleTemplateLabel.Name = "ruleTemplateLabel";
            // 
            // DebitCreditWizardPage
            // 
            this.DebitCreditWizardPage.Controls.Add(this.panelHeaderPage3);
            this.DebitCreditWizardPage.Controls.Add(this.debitCreditSplitContainer);
            resources.ApplyResources(this.DebitCreditWizardPage, "DebitCreditWizardPage");
            this.DebitCreditWizardPage.IsFinishPage = false;
            this.DebitCreditWizardPage.Name = "DebitCreditWizardPage";
            this.DebitCreditWizardPage.ShowFromNext += new System.EventHandler(this.DebitCreditWizardPage_ShowFromNext);
            // 
            // panelHeaderPage3
            // 
            this.panelHeaderPage3.BackColor = System.Drawing.Color.FromArgb(244, 155, 0);
            this.panelHeaderPage3.Controls.Add(this.labelDescriptionPage3);
            this.panelHeaderPage3.Controls.Add(this.label5);
            resources.ApplyResources(this.panelHeaderPage3, "panelHeaderPage3");
            this.panelHeaderPage3.ForeColor = System.Drawing.Color.White;
            this.panelHeaderPage3.Name = "panelHeaderPage3";
            // 
            // labelDescriptionPage3
            // 
            resources.ApplyResources(this.labelDescriptionPage3, "labelDescriptionPage3");
            this.labelDescriptionPage3.MaximumSize = new System.Drawing.Size(600, 0);
            this.labelDescriptionPage3.Name = "labelDescriptionPage3";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // GeneralWizardPage
            // 
            this.GeneralWizardPage.BackColor = System.Drawing.Color.Transparent;
            this.GeneralWizardPage.Controls.Add(this.copyButton);
            this.GeneralWizardPage.Controls.Add(this.comboBoxParent);
            this.GeneralWizardPage.Controls.Add(this.parentLabel);
            this.GeneralWizardPage.Controls.Add(this.ignoreBookingCheckBox);
            this.GeneralWizardPage.Controls.Add(this.inverseAmountCheckBox);
            this.GeneralWizardPage.Controls.Add(this.bookingTextTextBox);
            this.GeneralWizardPage.Controls.Add(this.ignoreLabel);
            this.GeneralWizardPage.Controls.Add(this.inverseAmountLabel);
            this.GeneralWizardPage.Controls.Add(this.help2PictureBox);
            this.GeneralWizardPage.Controls.Add(this.bookingRuleNameTextBox);
            this.GeneralWizardPage.Controls.Add(this.voucherNumberLabel);
            this.GeneralWizardPage.Controls.Add(this.bookingTextLabel);
            this.GeneralWizardPage.Controls.Add(this.nameLabel);
            this.GeneralWizardPage.Controls.Add(this.panelHeaderPage2);
            this.GeneralWizardPage.Controls.Add(this.voucherNumberTextBox);
            resources.ApplyResources(this.GeneralWizardPage, "GeneralWizardPage");
            this.GeneralWizardPage.IsFinishPage = false;
            this.GeneralWizardPage.Name = "GeneralWizardPage";
            this.GeneralWizardPage.ShowFromNext += new System.EventHandler(this.GeneralWizardPage_ShowFromNext);
            // 
            // comboBoxParent
            // 
            this.comboBoxParent.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
            resources.ApplyResources(this.comboBoxParent, "comboBoxParent");
            this.comboBoxParent.Name = "comboBoxParent";
            this.comboBoxParent.SelectedIndexChanged += new System.EventHandler(this.comboBoxParent_SelectedIndexChanged);
            // 
            // parentLabel
            // 
            resources.ApplyResources(this.parentLabel, "parentLabel");
            this.parentLabel.BackColor = System.Drawing.Color.Transparent;
            this.parentLabel.Name = "parentLabel";
            // 
            // ignoreBookingCheckBox
            // 
            resources.ApplyResources(this.ignoreBookingCheckBox, "ignoreBookingCheckBox");
            this.ignoreBookingCheckBox.Name = "ignoreBookingCheckBox";
            // 
            // inverseAmountCheckBox
            // 
            this.inverseAmountCheckBox.Checked = true;
            this.inverseAmountCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            resources.ApplyResources(this.inverseAmountCheckBox, "inverseAmountCheckBox");
            this.inverseAmountCheckBox.Name = "inverseAmountCheckBox";
            // 
            // bookingTextTextBox
            // 
            resources.ApplyResources(this.bookingTextTextBox, "bookingTextTextBox");
            this.bookingTextTextBox.Name = "bookingTextTextBox";
            this.bookingTextTextBox.TextChanged += new System.EventHandler(this.validateGeneralWizardPage);
            // 
            // ignoreLabel
            // 
            resources.ApplyResources(this.ignoreLabel, "ignoreLabel");
            this.ignoreLabel.Name = "ignoreLabel";
            // 
            // inverseAmountLabel
            // 
            resources.ApplyResources(this.inverseAmountLabel, "inverseAmountLabel");
            this.inverseAmountLabel.Name = "inverseAmountLabel";
            // 
            // help2PictureBox
            // 
            this.help2PictureBox.Image = FIBUGUI.Properties.Resources.help;
            resources.ApplyResources(this.help2PictureBox, "help2PictureBox");
            this.help2PictureBox.Name = "help2PictureBox";
            this.help2PictureBox.TabStop = false;
            this.help2PictureBox.Click += new System.EventHandler(this.helpPictureBox_Click);
            // 
            // bookingRuleNameTextBox
            // 
            resources.ApplyResources(this.bookingRuleNameTextBox, "bookingRuleNameTextBox");
            this.bookingRuleNameTextBox.Name = "bookingRuleNameTextBox";
            this.bookingRuleNameTextBox.TextChanged += new System.EventHandler(this.validateGeneralWizardPage);
            // 
            // voucherNumberLabel
            // 
            resources.ApplyResources(this.voucherNumberLabel, "voucherNumberLabel");
            this.voucherNumberLabel.Name = "voucherNumberLabel";
            // 
            // bookingTextLabel
            // 
            resources.ApplyResources(this.bookingTextLabel, "bookingTextLabel");
            this.bookingTextLabel.Name = "bookingTextLabel";
            // 
            // nameLabel
            // 
            resources.ApplyResources(this.nameLabel, "nameLabel");
            this.nameLabel.Name = "nameLabel";
            // 
            // panelHeaderPage2
            // 
            this.panelHeaderPage2.BackColor = System.Drawing.Color.FromArgb(244, 155, 0);
            this.panelHeaderPage2.Controls.Add(this.label4);
            this.panelHeaderPage2.Controls.Add(this.labelTitlePage3);
            resources.ApplyResources(this.panelHeaderPage2, "panelHeaderPage2");
            this.panelHeaderPage2.ForeColor = System.Drawing.Color.White;
            this.panelHeaderPage2.Name = "panelHeaderPage2";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // labelTitlePage3
            // 
            resources.ApplyResources(this.labelTitlePage3, "labelTitlePage3");
            this.labelTitlePage3.Name = "labelTitlePage3";
            // 
            // voucherNumberTextBox
            // 
            this.voucherNumberTextBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.voucherNumberTextBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.voucherNumberTextBox.AutoValidationEnabled = true;
            this.voucherNumberTextBox.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.voucherNumberTextBox, "voucherNumberTextBox");
            this.voucherNumberTextBox.Name = "voucherNumberTextBox";
            this.voucherNumberTextBox.TextChanged += new System.EventHandler(this.validateGeneralWizardPage);
            // 
            // StartWizardPage
            // 
            this.StartWizardPage.Controls.Add(this.StartInfoContainer);
            resources.ApplyResources(this.StartWizardPage, "StartWizardPage");
            this.StartWizardPage.IsFinishPage = false;
            this.StartWizardPage.Name = "StartWizardPage";
            this.StartWizardPage.ShowFromNext += new System.EventHandler(this.StartWizardPage_ShowFromNext);
            // 
            // StartInfoContainer
            // 
            this.StartInfoContainer.BackColor = System.Drawing.Color.White;
            this.StartInfoContainer.Controls.Add(this.label3);
            this.StartInfoContainer.Controls.Add(this.lblPageTitle);
            this.StartInfoContainer.Controls.Add(this.label2);
            this.StartInfoContainer.Controls.Add(this.label1);
            resources.ApplyResources(this.StartInfoContainer, "StartInfoContainer");
            this.StartInfoContainer.Image = FIBUGUI.Properties.Resources.WizardStartImage2;
            this.StartInfoContainer.Name = "StartInfoContainer";
            this.StartInfoContainer.PageTitle = "";
            // 
            // label3
            // 
            this.label3.FlatStyle = System.Windows.Forms.FlatStyle.System;
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // lblPageTitle
            // 
            resources.ApplyResources(this.lblPageTitle, "lblPageTitle");
            this.lblPageTitle.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblPageTitle.Name = "lblPageTitle";
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // copyButton
            // 
            this.copyButton.Image = FIBUGUI.Properties.Resources.copy;
            resources.ApplyResources(this.copyButton, "copyButton");
            this.copyButton.Name = "copyButton";
            this.copyButton.TabStop = false;
            this.copyButton.Click += new System.EventHandler(this.copyButton_Click);
            // 
            // SwiftChildRuleForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.ruleWizard);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SwiftChildRuleForm";
            this.ShowInTaskbar = false;
            this.debitCreditSplitContainer.Panel1.ResumeLayout(false);
            this.debitCreditSplitContainer.Panel2.ResumeLayout(false);
            this.debitCreditSplitContainer.ResumeLayout(false);
            this.ruleWizard.ResumeLayout(false);
            this.ParentsWizardPage.ResumeLayout(false);
            this.ParentsWizardPage.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.DetailRuleWizardPage.ResumeLayout(false);
            this.DetailRuleWizardPage.PerformLayout();
            this.panelHeaderPage4.ResumeLayout(false);
            this.panelHeaderPage4.PerformLayout();
            this.DebitCreditWizardPage.ResumeLayout(false);
            this.panelHeaderPage3.ResumeLayout(false);
            this.panelHeaderPage3.PerformLayout();
            this.GeneralWizardPage.ResumeLayout(false);
            this.GeneralWizardPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.help2PictureBox)).EndInit();
            this.panelHeaderPage2.ResumeLayout(false);
            this.panelHeaderPage2.PerformLayout();
            this.StartWizardPage.ResumeLayout(false);
            this.StartInfoContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.copyButton)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
