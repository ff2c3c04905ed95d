using System;
using System.Collections.Generic;

namespace FIBUExport.Configuration.Export
{
	/// <summary>
	/// The list operations all booking structures share: rules are identified by Id, names compared
	/// trimmed and case-insensitive.
	/// </summary>
	public static class RuleList
	{
		public static void Upsert<T>(List<T> rules, T rule) where T : BookingRule
		{
			if (rule == null)
				return;
			int index = rules.FindIndex(r => r.Id == rule.Id);
			if (index < 0)
				rules.Add(rule);
			else
				rules[index] = rule;
		}

		/// <summary>Removes the rule with the same Id; false when there is none.</summary>
		public static bool Remove<T>(List<T> rules, T rule) where T : BookingRule
		{
			return rule != null && rules.RemoveAll(r => r.Id == rule.Id) > 0;
		}

		public static T Find<T>(List<T> rules, string id) where T : BookingRule
		{
			return rules.Find(r => r.Id == id);
		}

		/// <summary>True when no rule other than the one with excludeId has this name.</summary>
		public static bool IsNameUnique<T>(List<T> rules, string name, string excludeId) where T : BookingRule
		{
			string key = (name ?? string.Empty).Trim();
			return !rules.Exists(r => r.Id != excludeId
				&& string.Equals((r.Description ?? string.Empty).Trim(), key, StringComparison.CurrentCultureIgnoreCase));
		}
	}
}
