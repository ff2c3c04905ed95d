/*
 * A whole-number data type. A pattern of only '#' signs, or none at all, becomes the regular
 * expression \d+, and any other pattern is used as a regex unchanged.
 */
using System;
using System.Globalization;
using System.Text.RegularExpressions;

namespace FIBUExport.Configuration.DataType
{
	/// <summary>A whole number; the pattern is "#…" (any digits) or a regular expression.</summary>
	public class DataTypeNumeric : DataTypeStrategy
	{
		public override string Name
		{
			get { return "Numeric"; }
		}

		public override Guid Guid
		{
			get { return new Guid("3F1E7C6A-1B2D-4E7F-9A01-5D6C7B8A9E04"); }
		}

		public override bool Enable
		{
			get { return false; }
		}

		public override string GetDefaultPattern(CultureInfo culture)
		{
			return @"\d+";
		}

		public override string GetRegExPattern(string pattern, CultureInfo culture)
		{
			// For example, "###" and "" both give \d+, so the number of '#' signs does not limit
			// the digit count.
			if (string.IsNullOrEmpty(pattern) || Regex.IsMatch(pattern, "^#+$"))
				return @"\d+";
			return pattern;
		}

		public override object Convert(string value, string pattern, CultureInfo culture)
		{
			decimal number;
			// Pattern and culture are ignored here. The text is read invariantly with leading or
			// trailing spaces and a sign allowed, so " -42 " gives -42m as a decimal, while "4.2"
			// or "1,000" give null.
			if (decimal.TryParse((value ?? "").Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out number))
				return number;
			return null;
		}
	}
}
