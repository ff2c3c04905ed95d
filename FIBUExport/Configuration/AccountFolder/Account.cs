using System;

namespace FIBUExport.Configuration.AccountFolder
{
	/// <summary>
	/// A ledger account of the client's accounting program. Identity is the Id (kept through serialization),
	/// the order is by account number (numerically where both are numbers).
	/// </summary>
	public class Account : IComparable
	{
		public Account()
		{
			Id = Guid.NewGuid().ToString();
			AccountNo = "";
			Description = "";
			Currency = "CHF";
			AccountType = AccountType.financial;
		}

		public Account(string currency) : this()
		{
			Currency = currency;
		}

		public string Id { get; set; }

		public string AccountNo { get; set; }

		public string Description { get; set; }

		/// <summary>Currency code, e.g. "CHF".</summary>
		public string Currency { get; set; }

		public AccountType AccountType { get; set; }

		/// <summary>Set for accounts that still use the old tax model (the program warns on loading).</summary>
		public bool RequiresTaxesOld { get; set; }

		public int CompareTo(object obj)
		{
			Account other = obj as Account;
			if (other == null)
				return 1;
			long a, b;
			if (long.TryParse(AccountNo, out a) && long.TryParse(other.AccountNo, out b))
				return a.CompareTo(b);
			return string.Compare(AccountNo, other.AccountNo, StringComparison.Ordinal);
		}

		public override bool Equals(object obj)
		{
			Account other = obj as Account;
			return other != null && Id == other.Id;
		}

		public override int GetHashCode()
		{
			return Id == null ? 0 : Id.GetHashCode();
		}

		public override string ToString()
		{
			return (AccountNo + " " + Description).Trim();
		}
	}
}
