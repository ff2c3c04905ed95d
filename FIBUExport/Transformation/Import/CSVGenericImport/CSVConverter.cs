using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using FIBUExport.Configuration;

namespace FIBUExport.Transformation.Import.CSVGenericImport
{
	/// <summary>
	/// Converts MRX, EVG and EPA files into CSV files a CSV layout reads: ';' separated, '"' quoted,
	/// a header row, dates dd.MM.yyyy, amounts with a point and two decimals, UTF-8. The input
	/// formats are described in the README ("CSV files"). A line that does not fit its format throws
	/// a FormatException naming the line; nothing is written then.
	/// </summary>
	public static class CSVConverter
	{
		/// <summary>MRX: XML; every Entry element (Date yyyy-MM-dd, Amount, Currency, Account, Text attributes) is one row.</summary>
		public static int ConvertMRX(string input, string output)
		{
			List<string[]> rows = new List<string[]>();
			foreach (XElement entry in XDocument.Load(input, LoadOptions.SetLineInfo).Descendants("Entry"))
			{
				int line = ((System.Xml.IXmlLineInfo)entry).LineNumber;
				rows.Add(new[] { Date((string)entry.Attribute("Date"), "yyyy-MM-dd", line),
					Amount((string)entry.Attribute("Amount"), 1, line), (string)entry.Attribute("Currency"),
					(string)entry.Attribute("Account"), (string)entry.Attribute("Text") });
			}
			return Write(output, new[] { "Date", "Amount", "Currency", "Account", "Text" }, rows);
		}

		/// <summary>
		/// EVG: one record a line, "type;yyyyMMdd;amount in cents;account;text"; only the record types
		/// switched on in the settings (Evr03 … Evr99) are written, the type as first column.
		/// </summary>
		public static int ConvertEVG(string input, string output, Settings settings)
		{
			Dictionary<string, bool> types = new Dictionary<string, bool>
			{
				{ "03", settings.Evr03 }, { "04", settings.Evr04 }, { "06", settings.Evr06 }, { "07", settings.Evr07 },
				{ "08", settings.Evr08 }, { "30", settings.Evr30 }, { "31", settings.Evr31 }, { "99", settings.Evr99 }
			};
			List<string[]> rows = new List<string[]>();
			int line = 0;
			foreach (string text in File.ReadAllLines(input))
			{
				line++;
				if (text.Trim().Length == 0)
					continue;
				string[] fields = text.Split(new[] { ';' }, 5);
				bool enabled;
				if (fields.Length != 5 || !types.TryGetValue(fields[0].Trim(), out enabled))
					throw new FormatException(input + ": " + line);
				if (enabled)
					rows.Add(new[] { fields[0].Trim(), Date(fields[1], "yyyyMMdd", line), Amount(fields[2], 100, line), fields[3].Trim(), fields[4].Trim() });
			}
			return Write(output, new[] { "Type", "Date", "Amount", "Account", "Text" }, rows);
		}

		/// <summary>
		/// EPA: fixed columns a line: 1-8 date yyyyMMdd, 9-20 amount in cents (sign, right-aligned),
		/// 21-23 currency, 24-33 account, 34 to the end text.
		/// </summary>
		public static int ConvertEPA(string input, string output)
		{
			List<string[]> rows = new List<string[]>();
			int line = 0;
			foreach (string text in File.ReadAllLines(input))
			{
				line++;
				if (text.Trim().Length == 0)
					continue;
				if (text.Length < 33)
					throw new FormatException(input + ": " + line);
				rows.Add(new[] { Date(text.Substring(0, 8), "yyyyMMdd", line), Amount(text.Substring(8, 12), 100, line),
					text.Substring(20, 3).Trim(), text.Substring(23, 10).Trim(), text.Substring(33).Trim() });
			}
			return Write(output, new[] { "Date", "Amount", "Currency", "Account", "Text" }, rows);
		}

		private static string Date(string text, string format, int line)
		{
			DateTime date;
			if (!DateTime.TryParseExact((text ?? "").Trim(), format, CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
				throw new FormatException(line + ": " + text);
			return date.ToString("dd.MM.yyyy", CultureInfo.InvariantCulture);
		}

		private static string Amount(string text, decimal divisor, int line)
		{
			decimal amount;
			if (!decimal.TryParse((text ?? "").Trim(), NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out amount))
				throw new FormatException(line + ": " + text);
			return (amount / divisor).ToString("0.00", CultureInfo.InvariantCulture);
		}

		private static int Write(string output, string[] header, List<string[]> rows)
		{
			IEnumerable<string> lines = new[] { header }.Concat(rows).Select(r => string.Join(";", r.Select(Quote)));
			File.WriteAllLines(output, lines, Encoding.UTF8);
			return rows.Count;
		}

		private static string Quote(string field)
		{
			field = field ?? string.Empty;
			return field.IndexOfAny(new[] { ';', '"', '\r', '\n' }) >= 0 ? "\"" + field.Replace("\"", "\"\"") + "\"" : field;
		}
	}
}
