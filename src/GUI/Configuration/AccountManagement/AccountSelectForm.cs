/*
 * A dialog that lists the accounts of the shared FibuSyncConfiguration account structure,
 * optionally limited to one currency. A constructor sets the filter and a preselected account, and
 * Load fills the Accounts table and moves the grid to that account. Selection changes keep
 * selectedAccount current, so OK or a double-click returns it through SelectedAccount. Adding,
 * editing and deleting reload the grid when they succeed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using Janus.Windows.GridEX;

using FIBUGUI.CustomControls;
using FIBUGUI.Properties;

using FIBUExport.Configuration;
using FIBUExport.Configuration.AccountFolder;
using FIBUExport.Resources;

namespace FIBUGUI.GUI.Configuration.AccountManagement
{
    public partial class AccountSelectForm : Form
    {
        /// <summary>
        /// Consulted only when currencyFilterActive is true. It then limits the listed rows and new
        /// accounts to this currency.
        /// </summary>
        private string currencyFilter = "CHF";
        private Account selectedAccount;
        private bool currencyFilterActive = false;

        public AccountSelectForm(Account selectedAccount)
        {
            Initialize();
            this.selectedAccount = selectedAccount;
        }
        public AccountSelectForm(string currencyFilter, Account selectedAccount)
        {
            Initialize();
            currencyFilterActive = true;
            this.currencyFilter = currencyFilter;
            this.selectedAccount = selectedAccount;
        }
        public AccountSelectForm(AccountControl accountCtrl)
        {
            Initialize();

            // A control limited to one currency limits the dialog to that currency as well.
            if (!accountCtrl.MultiCurrencies)
            {
                currencyFilterActive = true;
                currencyFilter = accountCtrl.Currency;
            }
            // A non-null Tag takes priority over the text. If the Tag holds an Account, that
            // account is preselected; otherwise nothing is preselected and the text is not
            // searched.
            if (accountCtrl.Tag != null)
            {
                if (accountCtrl.Tag is Account _)
                {
                    selectedAccount = (Account)accountCtrl.Tag;
                }
            }
            else if(accountCtrl.Text.Length > 0)
            {
                // Sorts the shared list in place, so the first prefix hit below depends on that
                // order.
                FibuSyncConfiguration.Instance.AccountStructure.Accounts.Sort();
                List<Account> accounts = null;
                if (accountCtrl.MultiCurrencies)
                {
                    accounts = FibuSyncConfiguration.Instance.AccountStructure.Accounts;
                }
                else
                {
                    accounts = FibuSyncConfiguration.Instance.AccountStructure.getAccountsByCurrency(accountCtrl.Currency);
                }
                string AccountNo = accountCtrl.Text.Trim();
                // Looks for an account whose number is a prefix of the text, or whose number
                // starts with the text, dropping the last character after each pass until a match
                // is found or the text is empty. For example, text 1105 with accounts 1000 and
                // 1100 matches nothing at first, becomes 110, and then picks 1100.
                while (selectedAccount == null && AccountNo.Length > 0)
                {
                    foreach(Account account in accounts)
                    {
                        if (AccountNo.StartsWith(account.AccountNo))
                        {
                            selectedAccount = account;
                            break;
                        }
                        else if (account.AccountNo.StartsWith(AccountNo))
                        {
                            selectedAccount = account;
                            break;
                        }
                    }
                    AccountNo = AccountNo.Substring(0, AccountNo.Length - 1);
                }
            }
        }
        /// <summary>
        /// Must run first in every constructor. It builds the controls, copies the form caption
        /// into the header label, and places the label six pixels from the right edge and three
        /// pixels higher.
        /// </summary>
        private void Initialize()
        {
            InitializeComponent();
            labelHeader.Text = Text;
            labelHeader.Location = new System.Drawing.Point(Width - labelHeader.Width - 6, labelHeader.Location.Y - 3);
        }

        private void AccountSelectForm_Load(object sender, EventArgs e)
        {
            LoadAccountGridEX(selectedAccount);
        }

        private void LoadAccountGridEX(Account selectedAccount)
        {
            Accounts.Clear();
            FibuSyncConfiguration.Instance.AccountStructure.Accounts.Sort();
            foreach (Account account in FibuSyncConfiguration.Instance.AccountStructure.Accounts)
            {
                bool addable = true;
                if (currencyFilterActive && account.Currency != currencyFilter)
                {
                    addable = false;
                }
                if (addable)
                {
                    // Values follow the table's column names in order: Account, Number,
                    // Description, Currency. The Account column holds the Account object itself,
                    // which the handlers read back.
                    Accounts.Rows.Add(new object[] { account, account.AccountNo, account.Description, account.Currency.ToString() });
                }
               
            }
            if (selectedAccount != null)
            {
                // Searches the Number column for the preselected account number to bring that row
                // into focus.
                GridEXFilterCondition con = new GridEXFilterCondition(accountGridEX.RootTable.Columns["Number"], ConditionOperator.Equal, selectedAccount.AccountNo);
                accountGridEX.Find(con, 0, 1);
            }
            if (currencyFilterActive)
            {
                accountGridEX.RootTable.Columns["Currency"].Visible = false;
            }
        }
        private void accountGridEX_DoubleClick(object sender, EventArgs e)
        {
            // The dialog closes with OK only when a single row is selected. Double-clicking with
            // none or several rows selected does nothing.
            if (accountGridEX.SelectedItems.Count == 1)
            {
                GridEXRow row = accountGridEX.GetRow();
                selectedAccount = (Account)((DataRowView)row.DataRow).Row["Account"];
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void accountGridEX_SelectionChanged(object sender, EventArgs e)
        {
            // With zero or several rows selected, OK is disabled but selectedAccount keeps its
            // last value, so SelectedAccount still returns it.
            if (accountGridEX.SelectedItems.Count == 1)
            {
                selectedAccount = (Account)((DataRowView)accountGridEX.GetRow().DataRow).Row["Account"];
                okButton.Enabled = true;
            }
            else
            {
                okButton.Enabled = false;
            }
        }

        private void accountAddToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Account addAccount;
            // Under a currency filter the new account is created in that currency, so it passes
            // the filter on reload.
            if (currencyFilterActive)
            {
                addAccount = new Account(currencyFilter);
            }
            else
            {
                addAccount = new Account();
            }
            AccountAddForm accountForm = new AccountAddForm(addAccount);
            if (accountForm.ShowDialog() == DialogResult.OK)
            {
                // Reloading with the new account moves the grid to it. A cancelled add leaves the
                // list untouched.
                selectedAccount = addAccount;
                LoadAccountGridEX(addAccount);
            }
        }

        private void accountEditToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (accountGridEX.SelectedItems.Count == 1)
            {
                Account account = (Account)((DataRowView)accountGridEX.GetRow().DataRow).Row["Account"];
                AccountAddForm accountForm = new AccountAddForm(account);
                if (accountForm.ShowDialog() == DialogResult.OK)
                {
                    LoadAccountGridEX(account);
                }
            }
        }

        private void accountDeleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (accountGridEX.SelectedItems.Count == 1)
            {
                // An account used in a rule is not removed and the user gets an error box instead.
                // Otherwise the user must confirm before the account is removed and the grid
                // reloads.
                if (!FibuSyncConfiguration.Instance.AccountStructure.IsAccountInRule((Account)((DataRowView)accountGridEX.GetRow().DataRow).Row["Account"]))
                {
                    if (MessageBox.Show(this, Resource.GetString("S069"), Resource.GetString("S477"), MessageBoxButtons.YesNo, MessageBoxIcon.Question).Equals(DialogResult.Yes))
                    {
                        FibuSyncConfiguration.Instance.AccountStructure.removeAccount((Account)((DataRowView)accountGridEX.GetRow().DataRow).Row["Account"]);
                        LoadAccountGridEX(null);
                    }
                }
                else
                {
                    MessageBox.Show(this, Resource.GetString("S070"), Resource.GetString("S477"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        public Account SelectedAccount
        {
            get { return selectedAccount; }
        }

        private void contextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            // Edit and delete are hidden when nothing is selected or the grid is empty, and shown
            // when exactly one row is selected. With several rows selected they keep whatever
            // visibility they had.
            if (accountGridEX.SelectedItems.Count < 1 || accountGridEX.GetRows().Length < 1)
            {
                accountEditToolStripMenuItem.Visible = false;
                accountDeleteToolStripMenuItem.Visible = false;
            }
            else if (accountGridEX.SelectedItems.Count == 1)
            {
                accountEditToolStripMenuItem.Visible = true;
                accountDeleteToolStripMenuItem.Visible = true;
            }
        }
    }
}
