// Stands in for the Janus.Windows.GridEX library: the selected rows of the grid, in row order.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Janus.Windows.GridEX
{
	public class GridEXSelectedItemCollection : IEnumerable<GridEXSelectedItem>
	{
		private readonly GridEX grid;

		internal GridEXSelectedItemCollection(GridEX grid)
		{
			this.grid = grid;
		}

		private List<GridEXSelectedItem> Items
		{
			get
			{
				return grid.View.SelectedRows.Cast<DataGridViewRow>()
					.Where(r => !r.IsNewRow)
					.OrderBy(r => r.Index)
					.Select(r => new GridEXSelectedItem(grid.RowAt(r.Index)))
					.ToList();
			}
		}

		public int Count
		{
			get { return Items.Count; }
		}

		public GridEXSelectedItem this[int index]
		{
			get { return Items[index]; }
		}

		public void Clear()
		{
			grid.View.ClearSelection();
		}

		public IEnumerator<GridEXSelectedItem> GetEnumerator()
		{
			return Items.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}
}
