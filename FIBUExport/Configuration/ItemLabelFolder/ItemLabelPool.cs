using System;
using System.Collections.Generic;
using System.Linq;
using FIBUExport.Configuration.Export;

namespace FIBUExport.Configuration.ItemLabelFolder
{
	/// <summary>The client's item labels (itemlabels.xml); names are unique (case-insensitive).</summary>
	public class ItemLabelPool
	{
		public ItemLabelPool()
		{
			ItemLabels = new List<ItemLabel>();
		}

		public List<ItemLabel> ItemLabels { get; set; }

		public void Add(ItemLabel itemLabel)
		{
			if (itemLabel != null && !ItemLabels.Contains(itemLabel))
				ItemLabels.Add(itemLabel);
		}

		/// <summary>True when newName is the label's own old name or no stored label carries it.</summary>
		public bool IsItemLabelUnique(string newName, string oldName)
		{
			if (string.Equals(newName, oldName, StringComparison.CurrentCultureIgnoreCase))
				return true;
			return !ItemLabels.Exists(l => string.Equals(l.Name, newName, StringComparison.CurrentCultureIgnoreCase));
		}

		/// <summary>True when a booking rule carries the label.</summary>
		public bool IsItemLabelInUse(ItemLabel itemLabel)
		{
			return RuleUsage.AllRules().Any(rule => itemLabel.Equals(rule.ItemLabel));
		}

		/// <summary>Removes the label, also from every rule that carries it.</summary>
		public void Remove(ItemLabel itemLabel)
		{
			ItemLabels.Remove(itemLabel);
			foreach (BookingRule rule in RuleUsage.AllRules().Where(r => itemLabel.Equals(r.ItemLabel)))
				rule.ItemLabel = null;
		}
	}
}
