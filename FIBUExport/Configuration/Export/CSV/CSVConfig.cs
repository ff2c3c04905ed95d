using System;
using System.Linq;
using System.Globalization;
using System.Text;

namespace FIBUExport.Configuration.Export.CSV
{
	/// <summary>
	/// The layout of a CSV import: separator, quote character, first data row, culture and encoding,
	/// and (DataFieldPool) the fields of its columns.
	/// </summary>
	public class CSVConfig : IComparable
	{
		private static readonly string[] CurrencyAliases = { "CURRENCY", "WÄHRUNG" };
		private DataFieldPool dataFieldPool = new DataFieldPool();

		public CSVConfig()
		{
			Guid = Guid.NewGuid();
			ImportName = string.Empty;
			FieldSeperator = ';';
			StringChar = '"';
			StartRow = 1;
			CultureInfo = System.Globalization.CultureInfo.InvariantCulture.LCID;
			EncodingCodePage = Encoding.UTF8.CodePage;
		}

		public Guid Guid { get; set; }

		public string ImportName { get; set; }

		public char FieldSeperator { get; set; }

		public char StringChar { get; set; }

		public int StartRow { get; set; }

		/// <summary>LCID of the culture numbers and dates are read with.</summary>
		public int CultureInfo { get; set; }

		public int EncodingCodePage { get; set; }

		public DataFieldPool DataFieldPool
		{
			get { return dataFieldPool; }
			set { dataFieldPool = value ?? new DataFieldPool(); }
		}

		public DataField GetDataField(Guid guid)
		{
			return dataFieldPool.GetDataField(guid);
		}

		/// <summary>
		/// 0-based index of the column that holds the currency (alias "Currency" or "Währung", any case),
		/// -1 when the layout has none.
		/// </summary>
		public int GetCurrencyRowIndex()
		{
			DataField currency = dataFieldPool.DataFields.Find(f => CurrencyAliases.Contains((f.Alias ?? string.Empty).Trim().ToUpperInvariant()));
			return currency != null ? currency.Id - 1 : -1;
		}

		/// <summary>Column number (1-based) as spreadsheet letters: 1 = A, 27 = AA.</summary>
		public static string ConvertNumberToAlpha(int number)
		{
			string alpha = string.Empty;
			while (number > 0)
			{
				int rest = (number - 1) % 26;
				alpha = (char)('A' + rest) + alpha;
				number = (number - 1) / 26;
			}
			return alpha;
		}

		public override string ToString()
		{
			return ImportName;
		}

		public int CompareTo(object obj)
		{
			CSVConfig other = obj as CSVConfig;
			return other == null ? 1 : string.Compare(ImportName, other.ImportName, StringComparison.CurrentCultureIgnoreCase);
		}
	}
}
