using System;
using System.Globalization;

namespace FIBUExport.Configuration.OperatorFolder
{
	/// <summary>
	/// A comparison a booking filter applies to a property of an imported record. Filters store the
	/// operator's Guid (text, compared exactly).
	/// </summary>
	public class Operator
	{
		private readonly Func<string, string, bool> test;

		public Operator(string guid, string displayName, bool valueRequired, Func<string, string, bool> test)
		{
			Guid = guid;
			DisplayName = displayName;
			ValueRequired = valueRequired;
			this.test = test;
		}

		public string Guid { get; private set; }

		public string DisplayName { get; private set; }

		/// <summary>False for operators that ignore the filter value (e.g. "is empty").</summary>
		public bool ValueRequired { get; private set; }

		/// <summary>Applies the operator to a property value (dates and numbers written invariantly).</summary>
		public bool Evaluate(object value, string filterValue)
		{
			string text;
			if (value is DateTime)
				text = ((DateTime)value).ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
			else
				text = Convert.ToString(value, CultureInfo.InvariantCulture) ?? "";
			return test(text, filterValue ?? "");
		}

		public override string ToString()
		{
			return DisplayName;
		}
	}
}
