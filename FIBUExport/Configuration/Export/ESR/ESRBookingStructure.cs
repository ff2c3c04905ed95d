using System.Collections.Generic;
using FIBUExport.Configuration.OrganizationFolder;

namespace FIBUExport.Configuration.Export.ESR
{
	/// <summary>
	/// All ESR booking rules of a client.
	/// </summary>
	public class ESRBookingStructure
	{
		private List<ESRBookingRule> bookingRules = new List<ESRBookingRule>();

		public List<ESRBookingRule> BookingRules
		{
			get { return bookingRules; }
			set { bookingRules = value ?? new List<ESRBookingRule>(); }
		}

		/// <summary>Adds the rule, or replaces the stored rule with the same Id.</summary>
		public void AddBookingRule(ESRBookingRule bookingRule)
		{
			RuleList.Upsert(bookingRules, bookingRule);
		}

		public void RemoveBookingRule(ESRBookingRule bookingRule)
		{
			RuleList.Remove(bookingRules, bookingRule);
		}

		public void RemoveBranchFromEveryBookingRule(CPBranch branch)
		{
			foreach (ESRBookingRule bookingRule in bookingRules)
				bookingRule.removeBranch(branch);
		}

		/// <summary>True when no rule has this name (trimmed, case-insensitive).</summary>
		public bool IsBookingRuleNameUnique(string name)
		{
			return RuleList.IsNameUnique(bookingRules, name, null);
		}
	}
}
