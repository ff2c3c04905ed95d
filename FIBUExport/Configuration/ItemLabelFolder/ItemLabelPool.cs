using System;
using System.Collections.Generic;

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
	}
}
