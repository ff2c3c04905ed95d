/*
 * Keeps the fixed set of filter operators in one shared instance; callers list them or look one up
 * by Guid, and each Operator's test then receives the property value already turned into text.
 * "=", "<>", "<" and ">" all go through Compare, while the substring, empty and pattern operators
 * work on the untrimmed text.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;

namespace FIBUExport.Configuration.OperatorFolder
{
	/// <summary>
	/// The filter operators. Texts compare case-insensitively; "<" and ">" compare numbers when both sides
	/// are numbers, otherwise texts.
	/// </summary>
	public class OperatorHelper
	{
		/// <summary>Guid of the regular-expression operator (callers compare it literally).</summary>
		public const string REGEX_OPERATOR = "7C1E5E77-AE48-4ecc-B08D-556C0FBA2855";

		private static readonly OperatorHelper instance = new OperatorHelper();

		private readonly List<Operator> operators;

		private OperatorHelper()
		{
			// The regex test checks IsValid first, so a bad pattern yields false instead of an
			// exception; "\"\"" ignores the filter value.
			operators = new List<Operator>
			{
				new Operator("2B7F0C41-5E1A-4A52-9D1E-6A0C3F1B7E01", "=", true, (v, f) => Compare(v, f) == 0),
				new Operator("2B7F0C41-5E1A-4A52-9D1E-6A0C3F1B7E02", "<>", true, (v, f) => Compare(v, f) != 0),
				new Operator("2B7F0C41-5E1A-4A52-9D1E-6A0C3F1B7E03", "<", true, (v, f) => Compare(v, f) < 0),
				new Operator("2B7F0C41-5E1A-4A52-9D1E-6A0C3F1B7E04", ">", true, (v, f) => Compare(v, f) > 0),
				new Operator("2B7F0C41-5E1A-4A52-9D1E-6A0C3F1B7E05", "*x*", true, (v, f) => v.IndexOf(f, StringComparison.OrdinalIgnoreCase) >= 0),
				new Operator("2B7F0C41-5E1A-4A52-9D1E-6A0C3F1B7E06", "x*", true, (v, f) => v.StartsWith(f, StringComparison.OrdinalIgnoreCase)),
				new Operator("2B7F0C41-5E1A-4A52-9D1E-6A0C3F1B7E07", "*x", true, (v, f) => v.EndsWith(f, StringComparison.OrdinalIgnoreCase)),
				new Operator("2B7F0C41-5E1A-4A52-9D1E-6A0C3F1B7E08", "\"\"", false, (v, f) => v.Trim().Length == 0),
				new Operator(REGEX_OPERATOR, "RegEx", true, (v, f) => RegExHelper.IsValid(f) && Regex.IsMatch(v, f))
			};
		}

		public static OperatorHelper Instance
		{
			get { return instance; }
		}

		public List<Operator> getSupportedOperatorImplementations()
		{
			// Hands out the shared list itself, so a caller's changes reach every later lookup.
			return operators;
		}

		/// <summary>The operator with this Guid (case-insensitive), or null.</summary>
		public Operator getOperatorInstance(string guid)
		{
			// Null or an unknown Guid gives null.
			return operators.Find(o => string.Equals(o.Guid, guid, StringComparison.OrdinalIgnoreCase));
		}

		private static int Compare(string value, string filterValue)
		{
			decimal a, b;
			// Both sides must parse: "10" against "9.5" compares as numbers, so ">" is true,
			// though as text "10" sorts first.
			if (decimal.TryParse(value, NumberStyles.Number, CultureInfo.InvariantCulture, out a)
				&& decimal.TryParse(filterValue, NumberStyles.Number, CultureInfo.InvariantCulture, out b))
				return a.CompareTo(b);
			// Otherwise " ABC" and "abc" compare equal.
			return string.Compare(value.Trim(), filterValue.Trim(), StringComparison.OrdinalIgnoreCase);
		}
	}
}
