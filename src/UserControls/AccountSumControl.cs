/*
 * Shows the account balances held by the AccountBalancePool singleton in an editable grid. The
 * constructor and Refresh overloads can first pass data files to the pool, and then LoadData
 * copies every account into the Accounts table. Edits written back to the grid are copied into the
 * pooled account's Address, which is matched by account number.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace FIBUGUI.UserControls
{
    public partial class AccountSumControl : UserControl
    {
        #region Constructors

        public AccountSumControl()
        {
            this.InitializeComponent();
            this.LoadData();
        }

        public AccountSumControl(string[] dataFiles)
        {
            this.InitializeComponent();
            if (dataFiles != null)
            {
                FIBUExport.Connectivity.AccountInfo.AccountBalancePool.Instance.ProcessFiles(dataFiles);
            }
            this.LoadData();
        }

        #endregion Constructors

        #region Public Methods

        /// <summary>
        /// Processes the files into the pool, then calls the override, which repaints and reloads
        /// the table.
        /// </summary>
        public void Refresh(string[] dataFiles)
        {
            if (dataFiles != null)
            {
                FIBUExport.Connectivity.AccountInfo.AccountBalancePool.Instance.ProcessFiles(dataFiles);
            }

            this.Refresh();
        }

        public override void Refresh()
        {
            base.Refresh();
            this.LoadData();
        }

        #endregion Public Methods

        #region Private Methods

        /// <summary>
        /// Clears the table and rebuilds it. The array order must match the column order BLZ,
        /// AccountNo, Amount, Currency, BookingDate, so Address lands in the BLZ column.
        /// </summary>
        private void LoadData()
        {
            this.Accounts.Clear();
            foreach (var account in FIBUExport.Connectivity.AccountInfo.AccountBalancePool.Instance.Accounts)
            {
                var row = new object[]
                              {
                                  account.Address,
                                  account.AccountNo,
                                  account.FormattedAmount,
                                  account.Currency,
                                  account.Valuta
                              };
                this.Accounts.Rows.Add(row);
            }
        }

        #endregion Private Methods

        #region Grid Events

        /// <summary>
        /// Matches by AccountNo at index 1 and copies index 0 back into Address. If the account
        /// number itself was edited, nothing matches and the pool is left unchanged.
        /// </summary>
        private void gridEX_RecordUpdated(object sender, EventArgs e)
        {
            var currentRow = ((DataRowView)this.gridEX.CurrentRow.DataRow).Row;
            var account =
                FIBUExport.Connectivity.AccountInfo.AccountBalancePool.Instance.Accounts
                .FirstOrDefault(x => x.AccountNo == currentRow.ItemArray[1] as string);
            if (account != null)
            {
                account.Address = currentRow.ItemArray[0] as string;
            }
        }

        #endregion Grid Events
    }
}
