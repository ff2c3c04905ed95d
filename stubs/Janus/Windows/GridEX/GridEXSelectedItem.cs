// Stands in for the Janus.Windows.GridEX library: a selected row of the grid.
namespace Janus.Windows.GridEX
{
	public class GridEXSelectedItem
	{
		private readonly GridEXRow row;

		internal GridEXSelectedItem(GridEXRow row)
		{
			this.row = row;
		}

		public RowType RowType
		{
			get { return row.RowType; }
		}

		public int Position
		{
			get { return row.Position; }
		}

		public GridEXRow GetRow()
		{
			return row;
		}
	}
}
