// Stands in for the Janus.Windows.GridEX library: a grid table (its columns and format conditions).
namespace Janus.Windows.GridEX
{
	public class GridEXTable
	{
		internal GridEXTable(GridEX grid)
		{
			Grid = grid;
			Columns = new GridEXColumnCollection(this);
			FormatConditions.CollectionChanged += (s, e) => grid?.Invalidate(true);
		}

		internal GridEX Grid { get; }

		public string Key { get; set; }

		public GridEXColumnCollection Columns { get; }

		public GridEXFormatConditionCollection FormatConditions { get; } = new GridEXFormatConditionCollection();
	}
}
