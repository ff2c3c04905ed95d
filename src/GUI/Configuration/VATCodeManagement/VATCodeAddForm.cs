/*
 * Shows one VAT code in editable fields and hands the edited values back through read-only
 * properties once the dialog closes. The constructor fills the fields from the given code, builds
 * the type list and then runs Validation. Every TextChanged handler calls Validation again, and so
 * does the account picker. Validation marks bad fields in MistyRose and turns the OK button on
 * only when every check passes. Rate and Coefficient parse the text again when they are read, so
 * they are safe to read only after OK.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using FIBUExport.Configuration;
using FIBUExport.Resources;
using FIBUGUI.GUI.Configuration.AccountManagement;
using FIBUExport.Configuration.VATCodeFolder;
using FIBUExport.Transformation.Export;

namespace FIBUGUI.GUI.Configuration.VATCodeManagement
{
    /// <summary>
    /// Form for editing VAT code specifications in the export configuration.
    /// </summary>
    public partial class VATCodeAddForm : Form
    {
        #region Fields

        /// <summary>
        /// VAT code, that needs to be edited
        /// </summary>
        private VATCode vatCode;

        #endregion

        #region Constructors

        /// <summary>
        /// Creates a form for adding or editing a VAT code specification
        /// for the export configuration.
        /// </summary>
        /// <param name="vatCode">Reference to a VAT code, that should be displayed in the field.</param>
        public VATCodeAddForm(VATCode vatCode)
        {
            this.InitializeComponent();

            // The field has to be set before any Text is assigned, because each assignment raises
            // TextChanged. That runs Validation, which may call this.vatCode.Equals.
            if (vatCode != null)
				this.vatCode = vatCode;
			else
                throw new System.Exception("VATCode object is null");

            // Set name and fill available configuration values
            this.vatCodeTextBox.Text = vatCode.Code;
            this.descriptionTextBox.Text = vatCode.Description;
            this.rateTextBox.Text = vatCode.Rate.ToString();
			this.coefficientTextBox.Text = vatCode.Coefficient.ToString();
			this.accountField.Text = vatCode.AccountNo;
			// When the export needs no VAT account, the account field is disabled and Validation
			// skips it.
			bool accountFieldEnabled = ExportHelper.Instance.IsVatAccountRequired;
			this.accountField.Enabled = accountFieldEnabled;
			this.accountField.IsMandatory = accountFieldEnabled;

			// Load VATCodeType values into combo box
			this.LoadVATTypeComboBox();
                        
            // This last pass runs after the account field's Enabled and IsMandatory flags are set.
            // The passes fired by the Text assignments above ran before that.
            Validation( null, null );

            this.labelHeader.Text = this.Text;
            // Keeps the label's right edge 6 pixels inside the form width and moves it up 3 pixels
            // from where the designer placed it.
            this.labelHeader.Location = new Point(this.Width - this.labelHeader.Width - 6, this.labelHeader.Location.Y - 3);
        }

		private void LoadVATTypeComboBox()
		{
			// Items.Count is read before each Add, so it equals the index the matching item will
			// get. For example, a match on the third value gives index 2. With no match, the first
			// item stays selected.
			int selectedIndex = 0;
			this.vatTypeComboBox.Items.Clear();
            foreach (VATType vatType in Enum.GetValues(typeof(VATType)))
			{
				if (this.vatCode.VATType == vatType)
					selectedIndex = this.vatTypeComboBox.Items.Count;

				// The enum value is stored as the item's value, and the VATType property casts it
				// back.
				this.vatTypeComboBox.Items.Add(Resource.GetEnumString(vatType), vatType);
			}
			this.vatTypeComboBox.SelectedIndex = selectedIndex;
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Checks if form input is valid and enables the ok button accordingly
        /// </summary>
        /// <param name="sender">Reference to the sender</param>
        /// <param name="e">Event arguments</param>
        private void Validation(object sender, EventArgs e)
        {
            // Each check runs even after an earlier one fails, so every bad field gets colored in
            // a single pass.
            bool valid = true;

            if ( this.vatCodeTextBox.Text.Trim().Length < 1 )
            {
                valid = false;
                this.vatCodeTextBox.BackColor = Color.MistyRose;
            }
            else
            {
                // Codes are compared after trimming. A code that is already configured counts as
                // valid only if it is the code being edited, so an edit can keep its own code but
                // cannot take another one.
                VATCode vaCode = FibuSyncConfiguration.Instance.VATCodeStructure.GetByVATCode(this.vatCodeTextBox.Text.Trim());
                if (vaCode != null)
                {
                    if (this.vatCode.Equals(vaCode))
                        this.vatCodeTextBox.BackColor = SystemColors.Window;
                    else
                    {
                        valid = false;
                        this.vatCodeTextBox.BackColor = Color.MistyRose;
                    }
                }
                else
                    this.vatCodeTextBox.BackColor = SystemColors.Window;
            }

            if ( this.descriptionTextBox.Text.Trim().Length < 1 )
            {
                valid = false;
                this.descriptionTextBox.BackColor = Color.MistyRose;
            }
            else
                this.descriptionTextBox.BackColor = SystemColors.Window;
            
            // Only presence and a culture-aware decimal parse are checked here. There is no range
            // check, so "0" passes.
            if ( this.rateTextBox.Text.Trim().Length < 1 )
            {
                valid = false;
                this.rateTextBox.BackColor = Color.MistyRose;
            }
            else if (IsDecimal(this.rateTextBox.Text))
                this.rateTextBox.BackColor = SystemColors.Window;
            else
            {
                valid = false;
                this.rateTextBox.BackColor = Color.MistyRose;
            }

			if (this.coefficientTextBox.Text.Trim().Length < 1)
			{
				valid = false;
				this.coefficientTextBox.BackColor = Color.MistyRose;
			}
			else if (IsDecimal(this.coefficientTextBox.Text))
			{
				// The coefficient must be strictly positive: "0" fails, while "0.5" (written with
				// the culture's separator) passes.
				if (Convert.ToDecimal(this.coefficientTextBox.Text) > 0)
					this.coefficientTextBox.BackColor = SystemColors.Window;
				else
				{
					valid = false;
					this.coefficientTextBox.BackColor = Color.MistyRose;
				}
			}
			else
			{
				valid = false;
				this.coefficientTextBox.BackColor = Color.MistyRose;
			}

			// The account control's own Validate decides this check. No background color is set
			// for it here.
			if (this.accountField.Enabled && !this.accountField.Validate())
			{
				valid = false;
			}

			this.okButton.Enabled = valid;
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Helper method to check if input is a number
        /// </summary>
        /// <param name="value">The value to check</param>
        /// <returns>True if input is a number, otherwise false</returns>
        private bool IsNumeric(string value)
        {
            // Returns true when Convert.ToInt32 succeeds. "12" gives true, while "1.5" or "abc"
            // give false.
            try
            {
                Convert.ToInt32(value);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Parses with the current culture, and any exception gives false.
        /// </summary>
        private bool IsDecimal(string value)
        {
            try
            {
                Convert.ToDecimal(value);
                return true;
            }
            catch
            {
                return false;
            }
        }
        #endregion      

		#region Properties

		public string Code
		{
			get { return this.vatCodeTextBox.Text.Trim(); }
		}

		public string Description
		{
			get { return this.descriptionTextBox.Text.Trim(); }
		}

		public decimal Rate
		{
			// Throws if the text does not parse as a decimal.
			get { return Convert.ToDecimal(this.rateTextBox.Text); }
		}

		public decimal Coefficient
		{
			get { return Convert.ToDecimal(this.coefficientTextBox.Text); }
		}

		public VATType VATType
		{
			get { return (VATType)this.vatTypeComboBox.SelectedItem.Value; }
		}

		public string AccountNo
		{
			get { return this.accountField.Text.Trim(); }
		}
		#endregion

		private void vatCodeTextBox_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Wired to the rate and coefficient boxes, not the code box. Only digits, backspace
			// (8) and the current culture's decimal separator get through.
			if (!char.IsDigit(e.KeyChar) && e.KeyChar != 8 && e.KeyChar.ToString() != System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator)
			{
				// Handled drops the keystroke. Pasted text is not filtered, so Validation still
				// parses the result.
				e.Handled = true;
			}
		}

		private void accountField_DoubleClick(object sender, EventArgs e)
		{
			// The picker opens on the account whose number matches the current text.
			AccountSelectForm accSelect = new AccountSelectForm(FibuSyncConfiguration.Instance.AccountStructure.getAccountByAccountNo(this.accountField.Text));

			if (accSelect.ShowDialog().Equals(DialogResult.OK))
			{
				this.accountField.Tag = accSelect.SelectedAccount;
				this.accountField.Text = accSelect.SelectedAccount.AccountNo;
			}
			// Runs even when the picker is cancelled. On OK, the Text assignment has already fired
			// Validation once.
			Validation(sender, e);
		}
	}
}
