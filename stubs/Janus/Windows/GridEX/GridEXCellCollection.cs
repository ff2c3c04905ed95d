// Stands in for the Janus.Windows.GridEX library: the cells of a row, by column key or column index.
namespace Janus.Windows.GridEX
{
	public class GridEXCellCollection
	{
		private readonly GridEXRow row;

		internal GridEXCellCollection(GridEXRow row)
		{
			this.row = row;
		}

		public GridEXCell this[string key]
		{
			get { return new GridEXCell(row, key); }
		}

		public GridEXCell this[int columnIndex]
		{
			get { return new GridEXCell(row, row.GridEX.RootTable.Columns[columnIndex].Key); }
		}

		public GridEXCell this[GridEXColumn column]
		{
			get { return new GridEXCell(row, column.Key); }
		}
	}
}
