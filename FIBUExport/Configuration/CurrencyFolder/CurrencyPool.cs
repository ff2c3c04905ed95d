using System.Collections.Generic;
using System.Linq;

namespace FIBUExport.Configuration.CurrencyFolder
{
	/// <summary>
	/// The client's currencies (currencies.xml), one per code. The lead currency is always part of it
	/// (added with rate 1 when missing).
	/// </summary>
	public class CurrencyPool
	{
		public CurrencyPool()
		{
			Currencies = new List<Currency>();
		}

		public List<Currency> Currencies { get; set; }

		/// <summary>All currencies sorted by code, the lead currency included.</summary>
		public IEnumerable<Currency> getCurrencies()
		{
			string lead = FibuSyncConfiguration.Instance.Settings.LeadCurrency;
			if (!string.IsNullOrEmpty(lead) && getCurrency(lead) == null)
				Currencies.Add(new Currency { Code = lead });
			Currencies.Sort();
			return Currencies.ToList();
		}

		public IEnumerable<string> getCurrencyCodes()
		{
			return getCurrencies().Select(c => c.Code).ToList();
		}

		public Currency getCurrency(string code)
		{
			return Currencies.Find(c => c.Code == code);
		}

		/// <summary>Stores the currency; another entry with the same code is replaced by it.</summary>
		public void addCurrency(Currency currency)
		{
			if (currency == null)
				return;
			Currencies.RemoveAll(c => c != currency && c.Code == currency.Code);
			if (!Currencies.Contains(currency))
				Currencies.Add(currency);
		}

		public void removeCurrency(Currency currency)
		{
			Currencies.Remove(currency);
		}
	}
}
