using System;
using System.Xml.Serialization;

namespace FIBUExport.Configuration.CurrencyFolder
{
	/// <summary>
	/// A foreign currency with its exchange rate against the lead currency (Settings.LeadCurrency).
	/// InvertedRate: the rate gives lead-currency units per one unit of this currency's base, i.e. it was
	/// entered on the base side.
	/// </summary>
	public class Currency : IComparable
	{
		public Currency()
		{
			Code = "";
			AliasName = "";
			ExchangeRate = 1.0;
		}

		/// <summary>ISO code, e.g. "EUR".</summary>
		public string Code { get; set; }

		/// <summary>Name the accounting program uses for this currency, "" when it uses the code.</summary>
		public string AliasName { get; set; }

		public double ExchangeRate { get; set; }

		public bool InvertedRate { get; set; }

		/// <summary>True for the client's lead currency.</summary>
		[XmlIgnore]
		public bool IsKeyCurrency
		{
			get { return Code == FibuSyncConfiguration.Instance.Settings.LeadCurrency; }
		}

		public string GetRateAsText()
		{
			return ExchangeRate.ToString();
		}

		public int CompareTo(object obj)
		{
			Currency other = obj as Currency;
			return other == null ? 1 : string.Compare(Code, other.Code, StringComparison.Ordinal);
		}

		/// <summary>"EUR" or, with an alias, "EUR (Euro)".</summary>
		public override string ToString()
		{
			return string.IsNullOrEmpty(AliasName) ? Code : Code + " (" + AliasName + ")";
		}
	}
}
