/*
 * Turns an amount pattern into a regular expression that finds amounts in text, and turns a
 * matched text into a decimal. Both paths share Parse, so they always agree on the separators. A
 * pattern without the shape "#", optional separator, "###", optional separator and trailing "#"s
 * falls back to no group separator, decimal separator "." and any number of decimals.
 */
using System;
using System.Globalization;
using System.Text.RegularExpressions;

namespace FIBUExport.Configuration.DataType
{
	/// <summary>
	/// An amount. The pattern shows the separators: "#'###.##" = group separator "'", decimal separator "."
	/// and two decimals; "# ###," = any number of decimals after ",".
	/// </summary>
	public class DataTypeAmount : DataTypeStrategy
	{
		public override string Name
		{
			get { return "Amount"; }
		}

		public override Guid Guid
		{
			get { return new Guid("3F1E7C6A-1B2D-4E7F-9A01-5D6C7B8A9E03"); }
		}

		public override bool Enable
		{
			get { return true; }
		}

		public override string GetDefaultPattern(CultureInfo culture)
		{
			NumberFormatInfo format = culture.NumberFormat;
			return "#" + format.NumberGroupSeparator + "###" + format.NumberDecimalSeparator + "##";
		}

		/// <summary>Splits "#'###.##" into group separator, decimal separator and number of decimals (0 = any).</summary>
		private static void Parse(string pattern, out string group, out string decimalSeparator, out int decimals)
		{
			// Example: "#'###.##" gives group "'", decimal separator "." and 2 decimals; "# ###,"
			// gives " ", "," and 0.
			Match match = Regex.Match(pattern ?? "", @"^#([^#]?)###([^#]?)(#*)$");
			group = match.Success ? match.Groups[1].Value : "";
			decimalSeparator = match.Success ? match.Groups[2].Value : ".";
			decimals = match.Success ? match.Groups[3].Length : 0;
		}

		public override string GetRegExPattern(string pattern, CultureInfo culture)
		{
			string group, decimalSeparator;
			int decimals;
			Parse(pattern, out group, out decimalSeparator, out decimals);
			// The group separator is optional between groups, so with "'" both "1'234" and "1234"
			// match.
			string integer = group.Length > 0 ? @"\d{1,3}(?:" + Regex.Escape(group) + @"?\d{3})*" : @"\d+";
			// A pattern with decimals needs them; the amount stands apart from neighbouring digits and separators.
			string fraction = decimalSeparator.Length == 0 ? ""
				: decimals > 0 ? Regex.Escape(decimalSeparator) + @"\d{" + decimals + "}" : "(?:" + Regex.Escape(decimalSeparator) + @"\d*)?";
			// The lookarounds stop a match from touching a digit or separator on either side. "]"
			// is escaped by hand because Regex.Escape leaves it, and inside the character class it
			// would end the class.
			string apart = Regex.Escape(group + decimalSeparator).Replace("]", @"\]");
			return @"(?<![\d" + apart + "])-?" + integer + fraction + @"(?![" + apart + @"]?\d)";
		}

		public override object Convert(string value, string pattern, CultureInfo culture)
		{
			string group, decimalSeparator;
			int decimals;
			Parse(pattern, out group, out decimalSeparator, out decimals);
			string text = (value ?? "").Trim();
			// Example: with "#'###.##", "1'234.50" becomes "1234.50" and parses invariantly to
			// 1234.50m; any text that does not parse gives null.
			if (group.Length > 0)
				text = text.Replace(group, "");
			if (decimalSeparator.Length > 0)
				text = text.Replace(decimalSeparator, ".");
			decimal amount;
			if (decimal.TryParse(text, NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out amount))
				return amount;
			return null;
		}
	}
}
