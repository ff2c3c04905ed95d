using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace FIBUExport.Configuration.CurrencyFolder
{
	/// <summary>Currency codes known to the system's culture data.</summary>
	public static class CurrencyHelper
	{
		/// <summary>The ISO currency codes of all specific cultures, sorted and without duplicates.</summary>
		public static IEnumerable<string> GetAllCurrencyCodes()
		{
			return CultureInfo.GetCultures(CultureTypes.SpecificCultures)
				.Select(c => { try { return new RegionInfo(c.Name).ISOCurrencySymbol; } catch { return null; } })
				.Where(s => !string.IsNullOrEmpty(s))
				.Distinct()
				.OrderBy(s => s)
				.ToList();
		}
	}
}
