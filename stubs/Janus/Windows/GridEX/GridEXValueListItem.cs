// Stands in for the Janus.Windows.GridEX library: one entry of a column's value list (stored value and shown text).
namespace Janus.Windows.GridEX
{
	public class GridEXValueListItem
	{
		public GridEXValueListItem(object value, string text)
		{
			Value = value;
			Text = text;
		}

		public object Value { get; }

		public string Text { get; }

		public override string ToString()
		{
			return Text;
		}
	}
}
