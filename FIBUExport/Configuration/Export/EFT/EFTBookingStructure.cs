using System.Collections.Generic;
using FIBUExport.Configuration.OrganizationFolder;

namespace FIBUExport.Configuration.Export.EFT
{
	/// <summary>
	/// All EFT booking rules of a client.
	/// </summary>
	public class EFTBookingStructure
	{
		private List<EFTBookingRule> bookingRules = new List<EFTBookingRule>();

		public List<EFTBookingRule> BookingRules
		{
			get { return bookingRules; }
			set { bookingRules = value ?? new List<EFTBookingRule>(); }
		}

		/// <summary>Adds the rule, or replaces the stored rule with the same Id.</summary>
		public void AddBookingRule(EFTBookingRule bookingRule)
		{
			RuleList.Upsert(bookingRules, bookingRule);
		}

		public void RemoveBookingRule(EFTBookingRule bookingRule)
		{
			RuleList.Remove(bookingRules, bookingRule);
		}

		public void RemoveBranchFromEveryBookingRule(CPBranch branch)
		{
			foreach (EFTBookingRule bookingRule in bookingRules)
				bookingRule.removeBranch(branch);
		}

		/// <summary>True when no rule has this name (trimmed, case-insensitive).</summary>
		public bool IsRuleNameUnique(string name)
		{
			return RuleList.IsNameUnique(bookingRules, name, null);
		}
	}
}
