using System.Collections.Generic;
using FIBUExport.Configuration;
using FIBUExport.Configuration.AccountFolder;

namespace FIBUExport.Common
{
	/// <summary>
	/// A message about accounts a transformation met but the account plan lacks (by account
	/// number); its details offer to create them.
	/// </summary>
	public class CreateMessage : MessageObject
	{
		public CreateMessage(Classification classification, string title, string message, Dictionary<string, Account> missingAccounts)
			: base(classification, title, message)
		{
			MissingAccounts = missingAccounts ?? new Dictionary<string, Account>();
		}

		public Dictionary<string, Account> MissingAccounts { get; set; }
	}
}
