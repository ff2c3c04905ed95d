using System;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

namespace FIBUExport.Configuration.DataType
{
	/// <summary>A date; the pattern is a .NET date format with numeric day, month and year ("dd.MM.yyyy").</summary>
	public class DataTypeDate : DataTypeStrategy
	{
		public override string Name
		{
			get { return "Date"; }
		}

		public override Guid Guid
		{
			get { return new Guid("3F1E7C6A-1B2D-4E7F-9A01-5D6C7B8A9E02"); }
		}

		public override bool Enable
		{
			get { return true; }
		}

		public override bool HelpRequired
		{
			get { return true; }
		}

		public override string GetDefaultPattern(CultureInfo culture)
		{
			return culture.DateTimeFormat.ShortDatePattern;
		}

		/// <summary>A table of the format specifiers with today's date written in each.</summary>
		public override string GetHelpHTML()
		{
			StringBuilder help = new StringBuilder("<table>");
			foreach (string specifier in new[] { "d", "dd", "M", "MM", "yy", "yyyy", "dd.MM.yyyy", "yyyyMMdd" })
				help.Append("<tr><th>" + specifier + "</th><td>" + DateTime.Today.ToString(specifier.Length == 1 ? "%" + specifier : specifier) + "</td></tr>");
			return help.Append("</table>").ToString();
		}

		/// <summary>d, M: one or two digits; dd, MM, yy: two; yyyy: four; everything else literally.</summary>
		public override string GetRegExPattern(string pattern, CultureInfo culture)
		{
			StringBuilder regex = new StringBuilder();
			foreach (Match part in Regex.Matches(pattern ?? "", "y+|M+|d+|."))
			{
				string token = part.Value;
				if (token[0] == 'y')
					regex.Append(token.Length >= 4 ? @"\d{4}" : @"\d{2}");
				else if (token[0] == 'M' || token[0] == 'd')
					regex.Append(token.Length == 1 ? @"\d{1,2}" : @"\d{2}");
				else
					regex.Append(Regex.Escape(token));
			}
			return @"(?<!\d)" + regex + @"(?!\d)";
		}

		public override object Convert(string value, string pattern, CultureInfo culture)
		{
			DateTime date;
			if (DateTime.TryParseExact((value ?? "").Trim(), pattern, culture, DateTimeStyles.None, out date))
				return date;
			return null;
		}
	}
}
