// Stands in for the Janus.Windows.GridEX library: a column's value list, mapping stored values to shown text.
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace Janus.Windows.GridEX
{
	public class GridEXValueListItemCollection : Collection<GridEXValueListItem>
	{
		internal event EventHandler Changed;

		public void Add(object value, string text)
		{
			Add(new GridEXValueListItem(value, text));
		}

		/// <summary>Fills the list from objects: valueMember gives the stored value, displayMember the text.</summary>
		public void PopulateValueList(IEnumerable dataSource, string valueMember, string displayMember)
		{
			Items.Clear();
			foreach (object item in dataSource)
			{
				object value = TypeDescriptor.GetProperties(item)[valueMember]?.GetValue(item);
				object text = TypeDescriptor.GetProperties(item)[displayMember]?.GetValue(item);
				Items.Add(new GridEXValueListItem(value, Convert.ToString(text)));
			}
			Changed?.Invoke(this, EventArgs.Empty);
		}

		protected override void InsertItem(int index, GridEXValueListItem item)
		{
			base.InsertItem(index, item);
			Changed?.Invoke(this, EventArgs.Empty);
		}

		protected override void ClearItems()
		{
			base.ClearItems();
			Changed?.Invoke(this, EventArgs.Empty);
		}
	}
}
