// Stands in for the Janus.Windows.Ribbon library: the tabs of a ribbon.
using System;
using System.Collections.ObjectModel;

namespace Janus.Windows.Ribbon
{
	public class RibbonTabCollection : Collection<RibbonTab>
	{
		internal event EventHandler Changed;

		public void AddRange(RibbonTab[] tabs)
		{
			foreach (RibbonTab tab in tabs)
			{
				Items.Add(tab);
			}
			Changed?.Invoke(this, EventArgs.Empty);
		}

		protected override void InsertItem(int index, RibbonTab item)
		{
			base.InsertItem(index, item);
			Changed?.Invoke(this, EventArgs.Empty);
		}
	}
}
