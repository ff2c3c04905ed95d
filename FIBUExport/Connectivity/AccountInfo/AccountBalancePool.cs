using System.Collections.Generic;
using FIBUExport.Configuration;
using FIBUExport.Transformation.Import;

namespace FIBUExport.Connectivity.AccountInfo
{
	/// <summary>
	/// The client's bank account balances, taken from the closing balances of the statements it
	/// downloads or reads (ProcessFiles); kept in accountbalances.xml (CONFIG_PATH).
	/// </summary>
	public class AccountBalancePool
	{
		public const string FILE_NAME = "accountbalances.xml";

		private static AccountBalancePool instance;

		public AccountBalancePool()
		{
			Accounts = new List<AccountBalance>();
		}

		public List<AccountBalance> Accounts { get; set; }

		public static AccountBalancePool Instance
		{
			get
			{
				if (instance == null)
				{
					Reload();
				}
				return instance;
			}
		}

		/// <summary>Reads the balances of the current client (none when it has none).</summary>
		public static void Reload()
		{
			instance = (AccountBalancePool)FibuSyncConfiguration.readPool(MasterConfiguration.Instance.FibuPath.CONFIG_PATH, FILE_NAME, typeof(AccountBalancePool));
		}

		/// <summary>
		/// Takes the closing balance of every statement in the files; an account's balance is replaced
		/// by one of the same or a later date. A new account's Address is the part of :25: before '/'.
		/// </summary>
		public void ProcessFiles(string[] files)
		{
			foreach (SwiftMessage message in new ImportSWIFTData(files).SwiftMessages)
			{
				if (!message.HasClosingBalance)
				{
					continue;
				}
				AccountBalance account = Accounts.Find(a => a.AccountNo == message.AccountId);
				if (account == null)
				{
					int slash = message.AccountId.IndexOf('/');
					account = new AccountBalance { AccountNo = message.AccountId, Address = slash > 0 ? message.AccountId.Substring(0, slash) : string.Empty };
					Accounts.Add(account);
				}
				else if (account.Valuta > message.ClosingBalanceDate)
				{
					continue;
				}
				account.Amount = message.ClosingBalance;
				account.Currency = message.Currency;
				account.Valuta = message.ClosingBalanceDate;
			}
		}

		/// <summary>Writes the balances into the client's configuration folder.</summary>
		public void Safe()
		{
			FibuSyncConfiguration.Instance.serializePool(FILE_NAME, this);
		}
	}
}
