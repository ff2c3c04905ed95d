// Stands in for the Janus.Windows.Ribbon library: the groups of a ribbon tab.
using System;
using System.Collections.ObjectModel;

namespace Janus.Windows.Ribbon
{
	public class RibbonGroupCollection : Collection<RibbonGroup>
	{
		internal event EventHandler Changed;

		public void AddRange(RibbonGroup[] groups)
		{
			foreach (RibbonGroup group in groups)
			{
				Items.Add(group);
			}
			Changed?.Invoke(this, EventArgs.Empty);
		}

		protected override void InsertItem(int index, RibbonGroup item)
		{
			base.InsertItem(index, item);
			Changed?.Invoke(this, EventArgs.Empty);
		}
	}
}
