/*
 * Builds a dialog for entering one currency's exchange rate against the configured lead currency
 * and writing it into the configuration's currency pool. On load the base combo is fixed to the
 * lead currency and the currency combo lists every known code, with the passed currency's code
 * preselected. Changing the selection pulls any existing rate from the pool into the two rate
 * boxes, and each edit re-runs Validation, which enables or disables both save buttons. Save
 * copies the form values into a Currency object. The "OK and new" path then keeps the dialog open
 * for further entries.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using FIBUExport.Common;
using FIBUExport.Configuration;
using FIBUExport.Configuration.CurrencyFolder;

namespace FIBUGUI.GUI.Configuration.CurrencyManagement
{
    /// <summary>
    /// The CurrencyAddForm is used to create new currencies.
    /// </summary>
    public partial class CurrencyAddForm : Form
    {
        /// <summary>
        /// Target of Save; the passed object on the first save, and a fresh Currency for each save
        /// after an "OK and new" click.
        /// </summary>
        private Currency currency;
        private Boolean isEdit;
        /// <summary>
        /// Set only after the first "OK and new" save, so later saves create new objects and
        /// closing reports OK.
        /// </summary>
        private Boolean newAdded;

        /// <summary>
        /// Initializes a new instance of the <see cref="CurrencyAddForm"/> class.
        /// </summary>
        /// <param name="currency">The currency.</param>
        public CurrencyAddForm(Currency currency)
        {
            InitializeComponent();

            if (currency != null)
                this.currency = currency;
            else
                throw new Exception("Currency object is null");

            // create header text label
            labelHeader.Text = this.Text;
            // Right-aligns the header text: x = form width minus label width minus 6, and y moves
            // up 3 pixels.
            labelHeader.Location = new Point(this.Width - labelHeader.Width - 6, labelHeader.Location.Y - 3);
        }

        private void CurrencyAddForm_Load(object sender, EventArgs e)
        {
            baseCurrencyComboBox.Enabled = false;
            // The lead currency is the only base entry, so BaseCurrencyCode always returns it.
            baseCurrencyComboBox.Items.Add(FibuSyncConfiguration.Instance.Settings.LeadCurrency);
            baseCurrencyComboBox.SelectedIndex = 0;
            
            LoadCurrencyComboBox();
            // Runs after LoadCurrencyComboBox, so the passed currency's alias replaces any alias
            // that LoadRateValues copied from the pool.
            aliasTextBox.Text = currency.AliasName;

            Validation();
        }

        private void LoadCurrencyComboBox()
        {
            // Stays 0 when currency.Code is not among the codes, so the first code is selected.
            int index = 0;

            currencyComboBox.Items.Clear();

            foreach (String symbol in CurrencyHelper.GetAllCurrencyCodes())
            {
                if (symbol == currency.Code)
                {
                    index = currencyComboBox.Items.Count;
                }

                currencyComboBox.Items.Add(symbol);
            }

            currencyComboBox.SelectedIndex = index;
        }

        private void LoadRateValues()
        {
            // If the pool has no currency with this code, both rate boxes keep their current text.
            Currency temp = FibuSyncConfiguration.Instance.CurrencyPool.getCurrency(CurrencyCode);

            if (temp != null)
            {
                // An inverted rate is shown on the base side. For example, a stored rate of 1.2
                // gives rate "1.0" and base "1.2".
                if (temp.InvertedRate)
                {
                    rateTextBox.Text = (1.0).ToString("0.0");
                    baseRateTextBox.Text = temp.GetRateAsText();
                }
                else
                {
                    rateTextBox.Text = temp.GetRateAsText();
                    baseRateTextBox.Text = (1.0).ToString("0.0");
                }

                aliasTextBox.Text = temp.AliasName;
            }
        }

        private void currencyComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadRateValues();

            Validation();
        }

        private void Validation(object sender, EventArgs e)
        {
            Validation();
        }

        private void Validation()
        {
            Boolean OK = true;
            // Reset on every validation, so Save adds to the pool unless something sets it again
            // after validation.
            isEdit = false;
            baseRateTextBox.BackColor = SystemColors.Window;
            rateTextBox.BackColor = SystemColors.Window;

            double baseRate;
            if (!Double.TryParse(baseRateTextBox.Text, out baseRate))
            {
                OK = false;
                baseRateTextBox.BackColor = Color.MistyRose;
            }

            double rate;
            if (!Double.TryParse(rateTextBox.Text, out rate))
            {
                OK = false;
                rateTextBox.BackColor = Color.MistyRose;
            }

            // One side must equal 1.0: rate 1.2 with base 1.0 passes, but rate 1.2 with base 0.8
            // fails.
            if (OK)
                if ((rate != 1.0) && (baseRate != 1.0))
                {
                    OK = false;
                    rateTextBox.BackColor = Color.MistyRose;
                }

            currencyComboBox.BackColor = SystemColors.Window;
            // A currency cannot be quoted against itself.
            if (CurrencyCode == BaseCurrencyCode)
            {
                OK = false;
                currencyComboBox.BackColor = Color.MistyRose;
            }

            okButton.Enabled = OK;
            okNewButton.Enabled = OK;
        }

        #region public methods

        /// <summary>
        /// Gets the selected base currency.
        /// </summary>
        /// <value>The selected base currency.</value>
        public String BaseCurrencyCode
        {
            get
            {
                return baseCurrencyComboBox.SelectedValue as String;
            }
        }

        /// <summary>
        /// Gets the selected currency.
        /// </summary>
        /// <value>The selected currency.</value>
        public String CurrencyCode
        {
            get { return currencyComboBox.SelectedValue as String; }
        }

        /// <summary>
        /// Gets the new exchange rate.
        /// </summary>
        /// <value>The new exchange rate.</value>
        public double ExchangeRate
        {
            get
            {
                // Reads the base box whenever the rate box holds exactly 1.0. If both boxes hold
                // 1.0, the result is 1.0 and the rate counts as inverted.
                if (InvertedRate)
                {
                    // Double.Parse throws on unparsable text; Validation keeps both save buttons
                    // disabled in that case.
                    return Double.Parse(baseRateTextBox.Text);
                }
                else
                {
                    return Double.Parse(rateTextBox.Text);
                }
            }
        }

        /// <summary>
        /// Gets a value indicating whether the new rate is inverted.
        /// </summary>
        /// <value><c>true</c> if the new rate is inverted; otherwise, <c>false</c>.</value>
        public Boolean InvertedRate
        {
            get
            {
                // True exactly when the rate box parses to 1.0.
                return (Double.Parse(rateTextBox.Text) == 1.0) ? true : false;

            }
        }
        #endregion

        #region private methods

        private void Save()
        {
            if (newAdded)
            {
                // Neues Currency-Objekt 
                currency = new Currency();
            }

            // The values are read from the controls now, so Save must run before the controls are
            // reloaded.
            currency.Code = CurrencyCode;
            currency.ExchangeRate = ExchangeRate;
            currency.InvertedRate = InvertedRate;
            currency.AliasName = aliasTextBox.Text.Trim();

            if (!isEdit)
            {
                FibuSyncConfiguration.Instance.CurrencyPool.addCurrency(currency);
            }
        }

        #endregion

        #region events
        private void okButton_Click(object sender, EventArgs e)
        {
            Save();
        }

        /// <summary>
        /// newAdded is set after Save, so the first save still updates the passed-in object.
        /// </summary>
        private void okNewButton_Click(object sender, EventArgs e)
        {
            Save();

            // Refreshes the boxes from the pool, which now holds the currency just saved.
            LoadRateValues();
            Validation();
            currencyComboBox.Focus();

            newAdded = true;
        }

        private void descriptionTextBox_Leave(object sender, EventArgs e)
        {
            if (newAdded && okNewButton.Enabled)
            {
                okNewButton.Focus();
            }
        }

        private void AccountAddForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // After an "OK and new" save the dialog reports OK even when closed through Cancel, so
            // the caller sees that currencies were added.
            if (newAdded)
            {
                DialogResult = DialogResult.OK;
            }
        }
        #endregion
    }
}
