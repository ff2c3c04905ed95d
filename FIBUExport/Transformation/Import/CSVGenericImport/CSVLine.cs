using System.Collections.Generic;
using FIBUExport.Configuration.Export.CSV;

namespace FIBUExport.Transformation.Import.CSVGenericImport
{
	/// <summary>
	/// One data line of a CSV file: its line number (1-based), its values by column and the text of
	/// each field of the layout, in the layout's field order.
	/// </summary>
	public class CSVLine
	{
		public CSVLine()
		{
			Fields = new List<KeyValuePair<DataField, string>>();
		}

		public int LineNumber { get; set; }

		/// <summary>The line's values by column (index 0 = column 1).</summary>
		public string[] Values { get; set; }

		public List<KeyValuePair<DataField, string>> Fields { get; set; }

		/// <summary>The text of the field, or null when the layout has no such field.</summary>
		public string GetText(DataField field)
		{
			foreach (KeyValuePair<DataField, string> pair in Fields)
				if (pair.Key == field)
					return pair.Value;
			return null;
		}
	}
}
