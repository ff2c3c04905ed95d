// Stands in for the Janus.Windows.GridEX library: a format condition; rows matching it take its FormatStyle.
namespace Janus.Windows.GridEX
{
	public class GridEXFormatCondition
	{
		public GridEXFormatCondition()
		{
		}

		public GridEXFormatCondition(GridEXColumn column, ConditionOperator conditionOperator, object value1)
		{
			FilterCondition = new GridEXFilterCondition(column, conditionOperator, value1);
		}

		public GridEXFilterCondition FilterCondition { get; set; }

		public GridEXFormatStyle FormatStyle { get; } = new GridEXFormatStyle();

		internal bool Matches(GridEXRow row)
		{
			return FilterCondition != null && FilterCondition.Evaluate(row);
		}
	}
}
