/*
 * Lets the user choose which booking rules of one CSV configuration should switch their amount
 * field or booking-date field to a newly chosen data field. The constructor stores the
 * configuration guid, the new field and the kind of field being replaced. LoadForm then fills the
 * description text and the rule grid, where every row starts checked. ValidateForm runs after
 * loading and on each grid selection change. On a confirmed OK, the checked rules are rewritten in
 * the shared FibuSyncConfiguration singleton, and the count is exposed through UpdatedRules.
 */
using System;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using System.Data;
using FIBUExport.Configuration;
using FIBUExport.Configuration.Export.CSV;
using Resource = FIBUExport.Resources.Resource;

namespace FIBUGUI.GUI.Export.CSV
{
    public partial class CSVConfigRuleSelectForm : Form
    {
        /// <summary>
        /// The three fields must be set before LoadForm, because both the description text and the
        /// grid rows depend on them.
        /// </summary>
        public CSVConfigRuleSelectForm(Guid csvConfig, DataField newField, Field field)
        {
            InitializeComponent();
            this.csvConfig = csvConfig;
            this.newField = newField;
            this.field = field;
            LoadForm();

            // Copies the caption into the header label and right-aligns it: a 500-pixel form and a
            // 120-pixel label put it at x = 500 - 120 - 6 = 374, shifted 3 pixels up.
            this.labelHeader.Text = this.Text;
            this.labelHeader.Location = new System.Drawing.Point(
                this.Width - this.labelHeader.Width - 6, this.labelHeader.Location.Y - 3);
        }

        private void LoadForm()
        {
            if (this.field == Field.AmountField)
            {
                // The resource string is a format pattern whose first placeholder receives the new
                // field's alias.
                descriptionLabel.Text = Resource.GetString("S628");
                descriptionLabel.Text = String.Format(descriptionLabel.Text, this.newField.Alias);
            }
            else if (this.field == Field.BookingDateField)
            {
                descriptionLabel.Text = Resource.GetString("S629");
                descriptionLabel.Text = String.Format(descriptionLabel.Text, this.newField.Alias);
            }
            else
            {
                new System.Exception("Error: Field enum not supported");
            }

            LoadRuleGridEX();
        }

        private void LoadRuleGridEX()
        {
            // Only rules of this CSV configuration are listed; each row holds the rule id parsed
            // into a Guid, a checked Update flag, the rule description and the alias of the field
            // the rule currently uses for the chosen kind.
            foreach (CSVBookingRule bookingRule in FibuSyncConfiguration.Instance.CSVBookingStructure.BookingRules)
            {
                if (bookingRule.CsvConfigGuid.Equals(this.csvConfig))
                    ruleDataTable.Rows.Add(new object[] {new Guid(bookingRule.Id), true, bookingRule.Description, 
                    this.field == Field.AmountField ? 
                    FibuSyncConfiguration.Instance.CSVConfigPool.GetCSVConfig(this.csvConfig).DataFieldPool.GetDataField(bookingRule.AmountField).Alias :
                     FibuSyncConfiguration.Instance.CSVConfigPool.GetCSVConfig(this.csvConfig).DataFieldPool.GetDataField(bookingRule.BookingDateField).Alias});
            }

            ValidateForm();
        }

        private void ruleGridEX_SelectionChanged(object sender, EventArgs e)
        {
            ValidateForm();
        }

        private void ValidateForm()
        {
            // OK stays disabled when the table is empty or every row is unchecked.
            bool buttonOkEnabled = false;

            foreach (DataRow row in ruleDataTable.Rows)
            {
                if ((bool)row["Update"])
                {
                    buttonOkEnabled = true;
                    break;
                }
            }

            buttonOk.Enabled = buttonOkEnabled;
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            // The counter restarts on each click, so UpdatedRules reflects only the last confirmed
            // run.
            this.updatedRules = 0;
            if (MessageBox.Show(this, Resource.GetString("S631"), Resource.GetString("S630"),
                MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK)
                foreach (DataRow row in ruleDataTable.Rows)
                {
                    // Rows whose rule no longer resolves by guid are skipped and not counted.
                    if ((bool)row["Update"] && FibuSyncConfiguration.Instance.CSVBookingStructure.GetBookingRuleByGuid((Guid)row["Guid"]) != null)
                    {
                        if (this.field == Field.AmountField)
                        {
                            FibuSyncConfiguration.Instance.CSVBookingStructure.GetBookingRuleByGuid((Guid)row["Guid"]).AmountField = this.newField.Guid;
                            this.updatedRules++;
                        }
                        else if (this.field == Field.BookingDateField)
                        {
                            FibuSyncConfiguration.Instance.CSVBookingStructure.GetBookingRuleByGuid((Guid)row["Guid"]).BookingDateField = this.newField.Guid;
                            this.updatedRules++;
                        }
                    }
                }
            else
            {
                // The OK button carries DialogResult.OK, which would close the form; resetting it
                // to None keeps the dialog open when the warning is declined.
                DialogResult = DialogResult.None;
            }
        }

        #region properties

        public int UpdatedRules { get { return this.updatedRules; } }

        #endregion

        #region enums

        public enum Field
        {
            AmountField,
            BookingDateField
        }

        #endregion

        #region members

        private DataField newField;
        private Field field;
        private int updatedRules;

        private Guid csvConfig = Guid.Empty;

        #endregion
    }
}
