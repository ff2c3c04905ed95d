/*
 * Shows accounts reported as missing in an editable grid, where the user can fill in descriptions
 * and currencies or mark entries to ignore, and then adds the kept ones to the shared account
 * structure. The currency table is filled and bound to the grid's currency drop-down before the
 * account rows are loaded. Each cell edit revalidates the grid, and OK adds the rows not marked
 * Ignore as financial accounts.
 */
using FIBUExport.Configuration;
using FIBUExport.Configuration.AccountFolder;
using Janus.Windows.GridEX;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Resource = FIBUExport.Resources.Resource;

namespace FIBUGUI.GUI.Export.CSV
{
    public partial class CSVMissingAccountsForm : Form
    {
        public CSVMissingAccountsForm(Dictionary<string, Account> missingAccounts)
        {
            InitializeComponent();
            LoadCurrencyComboBox();
            LoadAccountGridEX(missingAccounts);
        }

        /// <summary>
        /// Only the dictionary values are read; the keys play no part.
        /// </summary>
        private void LoadAccountGridEX(Dictionary<string, Account> missingAccounts)
        {
            foreach (KeyValuePair<string, Account> pair in missingAccounts)
            {
                // Each account starts with Ignore false, so it is added unless the user checks it.
                Accounts.Rows.Add(new object[] { false, pair.Value.AccountNo, pair.Value.Description, pair.Value.Currency });
            }
        }

        private void LoadCurrencyComboBox()
        {
            CurrencyTable.Rows.Clear();

            foreach (string currencyCode in FibuSyncConfiguration.Instance.CurrencyPool.getCurrencyCodes())
            {
                CurrencyTable.Rows.Add(new object[] { currencyCode.ToString() });
            }

            ((GridEX)this.missingAccountGridEX.DropDowns["CurrencyDropDown"]).SetDataBinding(dataSet, "CurrencyTable");
        }

        private void missingAccountGridEX_CellEdited(object sender, ColumnActionEventArgs e)
        {
            ValidateGridEx();
        }

        private void ValidateGridEx()
        {
            // OK stays enabled only if every row not marked Ignore has a non-blank description;
            // the first offending row gets an orange description cell and ends the scan, so later
            // rows are not highlighted.
            bool okButtonEnabled = true;

            foreach (GridEXRow row in missingAccountGridEX.GetRows())
            {
                if ((Convert.ToBoolean(row.Cells["Ignore"].Value) == false) &&
                    row.Cells["Description"].Text.Trim() == "")
                {
                    okButtonEnabled = false;

                    GridEXFormatStyle errorStyle = new GridEXFormatStyle();
                    errorStyle.BackColor = ColorTranslator.FromHtml("#f49b00");
                    row.Cells["Description"].FormatStyle = errorStyle;
                    break;
                }
            }

            okButton.Enabled = okButtonEnabled;
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            Account account;

            foreach (DataRow row in Accounts.Rows)
            {
                if (Convert.ToBoolean(row["Ignore"].ToString()) == false)
                {
                    account = new Account();
                    account.AccountNo = row["AccountNo"].ToString();
                    account.Description = row["Description"].ToString();
                    account.Currency = row["Currency"].ToString();
                    account.AccountType = AccountType.financial;

                    // An account number already present in the structure is not added again.
                    if (FibuSyncConfiguration.Instance.AccountStructure.getAccountByAccountNo(row["AccountNo"].ToString()) == null)
                    {
                        FibuSyncConfiguration.Instance.AccountStructure.addAccount(account);
                    }
                }
            }
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
