using System.Collections.Generic;
using System.Linq;

namespace FIBUExport.Configuration.AccountFolder
{
	/// <summary>
	/// The client's ledger accounts (accounts.xml). One account per number; new accounts are appended,
	/// callers sort the list in place (Account is IComparable).
	/// </summary>
	public class AccountStructure
	{
		public AccountStructure()
		{
			Accounts = new List<Account>();
		}

		public List<Account> Accounts { get; set; }

		/// <summary>Adds the account unless this account (same Id) or another with its number is stored already.</summary>
		public void addAccount(Account account)
		{
			if (account == null || Accounts.Contains(account) || getAccountByAccountNo(account.AccountNo) != null)
				return;
			Accounts.Add(account);
		}

		public void removeAccount(Account account)
		{
			Accounts.Remove(account);
		}

		/// <summary>The account with exactly this number, or null.</summary>
		public Account getAccountByAccountNo(string accountNo)
		{
			return Accounts.Find(a => a.AccountNo == accountNo);
		}

		/// <summary>The account with this number and currency, or null.</summary>
		public Account getValidatedAccount(string accountNo, string currency)
		{
			return Accounts.Find(a => a.AccountNo == accountNo && a.Currency == currency);
		}

		public List<Account> getAccountsByCurrency(string currency)
		{
			return Accounts.FindAll(a => a.Currency == currency);
		}

		/// <summary>True when a booking rule (or one of its detail or single rules) books on the account.</summary>
		public bool IsAccountInRule(Account account)
		{
			return RuleUsage.AllSides().Any(side => account.Equals(side.Element1));
		}

		/// <summary>True when a VAT code names the account's number as its VAT account.</summary>
		public bool IsAccountInVATCode(Account account)
		{
			return FibuSyncConfiguration.Instance.VATCodeStructure.VATCodes.Exists(v => v.AccountNo == account.AccountNo);
		}
	}
}
