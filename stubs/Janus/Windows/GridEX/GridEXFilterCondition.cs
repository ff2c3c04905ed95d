// Stands in for the Janus.Windows.GridEX library: a filter condition on a column, or a composite of conditions.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Janus.Windows.GridEX
{
	public class GridEXFilterCondition
	{
		private readonly List<KeyValuePair<LogicalOperator, GridEXFilterCondition>> parts =
			new List<KeyValuePair<LogicalOperator, GridEXFilterCondition>>();

		public GridEXFilterCondition()
		{
		}

		public GridEXFilterCondition(GridEXColumn column, ConditionOperator conditionOperator, object value1)
		{
			Column = column;
			ConditionOperator = conditionOperator;
			Value1 = value1;
		}

		public GridEXColumn Column { get; set; }

		public ConditionOperator ConditionOperator { get; set; }

		public object Value1 { get; set; }

		public void AddCondition(GridEXFilterCondition condition)
		{
			AddCondition(LogicalOperator.And, condition);
		}

		public void AddCondition(LogicalOperator logicalOperator, GridEXFilterCondition condition)
		{
			parts.Add(new KeyValuePair<LogicalOperator, GridEXFilterCondition>(logicalOperator, condition));
		}

		public GridEXFilterCondition Clone()
		{
			var copy = new GridEXFilterCondition(Column, ConditionOperator, Value1);
			foreach (var part in parts)
			{
				copy.parts.Add(new KeyValuePair<LogicalOperator, GridEXFilterCondition>(part.Key, part.Value.Clone()));
			}
			return copy;
		}

		/// <summary>Values are compared by their invariant text, so "0" matches the number 0.</summary>
		internal bool Evaluate(GridEXRow row)
		{
			bool? result = null;
			if (Column != null)
			{
				bool equal = string.Equals(Text(row.Cells[Column.Key].Value), Text(Value1), StringComparison.Ordinal);
				// Every operator other than Equal is treated as not-equal in this stub, while
				// Janus evaluates each of its other operators, such as GreaterThan or Contains, by
				// its own meaning.
				result = ConditionOperator == ConditionOperator.Equal ? equal : !equal;
			}
			foreach (var part in parts)
			{
				bool value = part.Value.Evaluate(row);
				result = result == null ? value
					: part.Key == LogicalOperator.And ? result.Value && value : result.Value || value;
			}
			return result ?? true;
		}

		private static string Text(object value)
		{
			return value == null || value is DBNull ? string.Empty : Convert.ToString(value, CultureInfo.InvariantCulture);
		}
	}
}
