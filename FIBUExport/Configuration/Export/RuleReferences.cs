/*
 * Relink goes through every rule in every list it is given. For each rule it visits the rule's own
 * side, each compound row and each of their detail rules, and swaps every reference for the pool's
 * object through Find or Branch.
 */
using System.Collections.Generic;
using System.Linq;
using FIBUExport.Configuration.AccountFolder;
using FIBUExport.Configuration.Export.EFT;
using FIBUExport.Configuration.Export.ESR;
using FIBUExport.Configuration.ItemLabelFolder;
using FIBUExport.Configuration.OrganizationFolder;
using FIBUExport.Configuration.ProductFolder;
using FIBUExport.Configuration.VATCodeFolder;
using FIBUExport.Configuration.VoucherNumberFolder;

namespace FIBUExport.Configuration.Export
{
	/// <summary>
	/// Rules are stored with copies of the accounts, VAT codes, labels, voucher numbers, branches and
	/// products they use. After loading, Relink points them at the pools' own objects again (matched by
	/// the entities' Equals), so a change in a pool shows in every rule. Unknown references stay as loaded.
	/// </summary>
	public static class RuleReferences
	{
		public static void Relink(AccountStructure accounts, VATCodeStructure vatCodes, ItemLabelPool itemLabels,
			VoucherNumberPool voucherNumbers, OrganizationStructure organization, ProductPool products,
			params IEnumerable<BookingRule>[] ruleLists)
		{
			// Null lists are skipped, so a caller may pass a list that is absent.
			foreach (BookingRule rule in ruleLists.Where(l => l != null).SelectMany(l => l))
			{
				rule.ItemLabel = Find(itemLabels.ItemLabels, rule.ItemLabel);
				rule.VoucherNumber = Find(voucherNumbers.VoucherNumbers.OfType<VoucherNumber>(), rule.VoucherNumber);
				// The rule itself is treated as one side next to its compound rows, so accounts,
				// VAT codes and detail rules are relinked on the top level and on every row.
				foreach (BookingRuleBasics side in new[] { rule }.Concat(rule.MultiSingleRules))
				{
					RelinkSide(side, accounts, vatCodes);
					foreach (DetailRule detailRule in side.DetailRules)
					{
						RelinkSide(detailRule, accounts, vatCodes);
						if (detailRule is EFTDetailRule)
						{
							EFTDetailRule eftDetailRule = (EFTDetailRule)detailRule;
							eftDetailRule.CPBranch = Branch(organization, eftDetailRule.CPBranch);
							eftDetailRule.Product = Find(products.Products, eftDetailRule.Product);
						}
						else if (detailRule is ESRDetailRule)
						{
							((ESRDetailRule)detailRule).CPBranch = Branch(organization, ((ESRDetailRule)detailRule).CPBranch);
						}
					}
				}
				if (rule is EFTBookingRule)
				{
					EFTBookingRule eftRule = (EFTBookingRule)rule;
					// The lists are rebuilt rather than edited in place and keep their order and
					// length; an unknown branch or product stays as loaded.
					eftRule.CPBranches = eftRule.CPBranches.Select(b => Branch(organization, b)).ToList();
					eftRule.Products = eftRule.Products.Select(p => Find(products.Products, p)).ToList();
				}
				else if (rule is ESRBookingRule)
				{
					ESRBookingRule esrRule = (ESRBookingRule)rule;
					esrRule.CPBranches = esrRule.CPBranches.Select(b => Branch(organization, b)).ToList();
				}
			}
		}

		private static void RelinkSide(BookingRuleBasics side, AccountStructure accounts, VATCodeStructure vatCodes)
		{
			// Only Element1 and VATCode refer to pool objects; Element2 to Element5 are strings
			// and need no relinking.
			side.Element1 = Find(accounts.Accounts, side.Element1);
			side.VATCode = Find(vatCodes.VATCodes, side.VATCode);
		}

		private static CPBranch Branch(OrganizationStructure organization, CPBranch branch)
		{
			// Branches are matched by LocationId through the organization, not by Equals. A null
			// branch stays null, and a branch that getCPBranch does not return keeps the loaded
			// object.
			return branch == null ? null : organization.getCPBranch(branch.LocationId) ?? branch;
		}

		private static T Find<T>(IEnumerable<T> pool, T item) where T : class
		{
			// Returns the first pool entry equal to item; with a null item, a null pool or no
			// match, the loaded item comes back unchanged.
			return item == null || pool == null ? item : pool.FirstOrDefault(p => p.Equals(item)) ?? item;
		}
	}
}
