// Stands in for the Janus.Windows.GridEX library: the drop-downs of a grid, by key.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Janus.Windows.GridEX
{
	public class GridEXDropDownCollection : IEnumerable<GridEXDropDown>
	{
		private readonly Dictionary<string, GridEXDropDown> dropDowns =
			new Dictionary<string, GridEXDropDown>(StringComparer.OrdinalIgnoreCase);

		private readonly GridEX owner;

		internal GridEXDropDownCollection(GridEX owner)
		{
			this.owner = owner;
		}

		/// <summary>The drop-down with this key; one the layout would define is made on first use.</summary>
		public GridEXDropDown this[string key]
		{
			get
			{
				GridEXDropDown dropDown;
				if (!dropDowns.TryGetValue(key, out dropDown))
				{
					dropDown = new GridEXDropDown { Key = key, Owner = owner };
					dropDowns.Add(key, dropDown);
				}
				return dropDown;
			}
		}

		public int Count
		{
			get { return dropDowns.Count; }
		}

		public IEnumerator<GridEXDropDown> GetEnumerator()
		{
			return dropDowns.Values.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}
}
