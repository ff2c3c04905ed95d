using System.Collections.Generic;
using System.Linq;
using FIBUExport.Configuration.Export;

namespace FIBUExport.Configuration
{
	/// <summary>
	/// Walks the booking rules of the current configuration (EFT, ESR, Swift with child rules, CSV), so the
	/// pools can tell whether an account, VAT code, voucher number or item label is still in use.
	/// </summary>
	internal static class RuleUsage
	{
		/// <summary>Every rule of every platform, Swift child rules included.</summary>
		public static IEnumerable<BookingRule> AllRules()
		{
			FibuSyncConfiguration cfg = FibuSyncConfiguration.Instance;
			return cfg.EFTBookingStructure.BookingRules.Cast<BookingRule>()
				.Concat(cfg.ESRBookingStructure.BookingRules)
				.Concat(cfg.SwiftBookingStructure.BookingRules)
				.Concat(cfg.SwiftBookingStructure.RuleChildren)
				.Concat(cfg.CSVBookingStructure.BookingRules);
		}

		/// <summary>Every side of every rule: the rule, its single rules, and all their detail rules.</summary>
		public static IEnumerable<BookingRuleBasics> AllSides()
		{
			foreach (BookingRule rule in AllRules())
			{
				foreach (BookingRuleBasics side in new[] { (BookingRuleBasics)rule }.Concat(rule.MultiSingleRules))
				{
					yield return side;
					foreach (DetailRule detailRule in side.DetailRules)
						yield return detailRule;
				}
			}
		}
	}
}
