// Stands in for the Janus.Windows.GridEX library: the format conditions of a table.
using System;
using System.Collections.ObjectModel;

namespace Janus.Windows.GridEX
{
	public class GridEXFormatConditionCollection : Collection<GridEXFormatCondition>
	{
		internal event EventHandler CollectionChanged;

		protected override void InsertItem(int index, GridEXFormatCondition item)
		{
			base.InsertItem(index, item);
			CollectionChanged?.Invoke(this, EventArgs.Empty);
		}

		protected override void RemoveItem(int index)
		{
			base.RemoveItem(index);
			CollectionChanged?.Invoke(this, EventArgs.Empty);
		}
	}
}
