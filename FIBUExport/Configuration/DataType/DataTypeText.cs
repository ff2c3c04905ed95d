/*
 * A free-text data type whose pattern is a regular expression; it has no conversion step.
 */
using System;
using System.Globalization;

namespace FIBUExport.Configuration.DataType
{
	/// <summary>Plain text; the pattern is a regular expression.</summary>
	public class DataTypeText : DataTypeStrategy
	{
		public override string Name
		{
			get { return "Text"; }
		}

		public override Guid Guid
		{
			get { return new Guid("3F1E7C6A-1B2D-4E7F-9A01-5D6C7B8A9E01"); }
		}

		public override bool Enable
		{
			get { return false; }
		}

		public override string GetDefaultPattern(CultureInfo culture)
		{
			return ".+";
		}

		public override string GetRegExPattern(string pattern, CultureInfo culture)
		{
			// An empty or null pattern falls back to ".+", which matches any non-empty text on a
			// line.
			return string.IsNullOrEmpty(pattern) ? ".+" : pattern;
		}

		public override object Convert(string value, string pattern, CultureInfo culture)
		{
			// Returns the matched text as it is, ignoring pattern and culture; null stays null.
			return value;
		}
	}
}
