// Stands in for the Janus.Windows.GridEX library: one cell of a grid row (value, shown text, style).
namespace Janus.Windows.GridEX
{
	public class GridEXCell
	{
		private readonly string key;

		internal GridEXCell(GridEXRow row, string key)
		{
			Row = row;
			this.key = key;
		}

		public GridEXRow Row { get; }

		public GridEXColumn Column
		{
			get { return Row.GridEX.RootTable.Columns.Find(key); }
		}

		/// <summary>The underlying value (the bound field's value).</summary>
		public object Value
		{
			get { return Row.GetValue(key); }
			set { Row.SetValue(key, value); }
		}

		/// <summary>The text shown; setting it changes only what the grid shows.</summary>
		public string Text
		{
			get { return Row.GetText(key); }
			set { Row.SetText(key, value); }
		}

		public GridEXFormatStyle FormatStyle
		{
			get { return Row.GetCellStyle(key); }
			set { Row.SetCellStyle(key, value); }
		}

		/// <summary>Marks a value set between Row.BeginEdit and Row.EndEdit to be written to the data.</summary>
		public bool DataChanged
		{
			get { return Row.IsDataChanged(key); }
			set { Row.SetDataChanged(key, value); }
		}
	}
}
