using System.Collections.Generic;
using System.Linq;
using FIBUExport.Common;
using FIBUExport.Configuration.OrganizationFolder;
using FIBUExport.Configuration.ProductFolder;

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

		/// <summary>
		/// The rule side of the integrity test: with TestBranches every active branch (EXISTING, NEW,
		/// Extended) must be in an EFT rule, and every required product must be booked by one.
		/// One error message per branch or product missing.
		/// </summary>
		public List<MessageObject> checkIntegrity(IntegritySettings settings, OrganizationStructure organization)
		{
			List<MessageObject> errors = new List<MessageObject>();
			if (settings == null)
				return errors;
			if (settings.TestBranches && organization != null)
			{
				foreach (CPState state in new[] { CPState.EXISTING, CPState.NEW, CPState.Extended })
					foreach (CPBranch branch in organization.getBranchesByState(state))
						if (!bookingRules.Any(r => r.containsBranch(branch.LocationId)))
							errors.Add(new MessageObject(Classification.Error, "TestBranches", branch.Description));
			}
			foreach (Product product in settings.RequiredProducts.OfType<Product>())
				if (!bookingRules.Any(r => r.Products.Any(p => p.ProductId == product.ProductId)))
					errors.Add(new MessageObject(Classification.Error, "RequiredProducts", product.ToString()));
			return errors;
		}
	}
}
