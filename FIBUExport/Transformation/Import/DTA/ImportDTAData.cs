using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace FIBUExport.Transformation.Import.DTA
{
	/// <summary>
	/// Reads a payment list for a DTA file: one payment per line, fields separated by ';'
	/// (or ',' when a line holds no ';'):
	/// name; address line 1; address line 2; IBAN; amount; currency (default CHF); BIC (optional).
	/// The amount takes '.' or ',' as decimal mark. Empty lines are skipped, and so is a first line
	/// whose amount is no number (a caption row); any other line that is not a payment throws.
	/// </summary>
	public class ImportDTAData
	{
		public ImportDTAData()
		{
			ParsedLines = new List<DTAPayment>();
		}

		public List<DTAPayment> ParsedLines { get; private set; }

		public void ReadFile(string file)
		{
			ParsedLines.Clear();
			string[] lines = File.ReadAllLines(file, Encoding.Default);
			for (int i = 0; i < lines.Length; i++)
			{
				if (lines[i].Trim().Length == 0)
				{
					continue;
				}
				string[] fields = lines[i].Split(lines[i].Contains(";") ? ';' : ',');
				decimal amount = 0;
				bool isPayment = fields.Length >= 5 && decimal.TryParse(fields[4].Trim().Replace(',', '.'),
					NumberStyles.Number, CultureInfo.InvariantCulture, out amount);
				if (!isPayment && i == 0)
				{
					continue;
				}
				if (!isPayment || fields[3].Trim().Length == 0 || amount <= 0)
				{
					throw new FormatException(string.Format("{0}({1}): {2}", Path.GetFileName(file), i + 1, lines[i]));
				}
				ParsedLines.Add(new DTAPayment
				{
					Name = fields[0].Trim(),
					Address1 = fields[1].Trim(),
					Address2 = fields[2].Trim(),
					IBAN = fields[3].Replace(" ", string.Empty).ToUpperInvariant(),
					Amount = amount,
					Currency = fields.Length > 5 && fields[5].Trim().Length > 0 ? fields[5].Trim().ToUpperInvariant() : "CHF",
					BIC = fields.Length > 6 ? fields[6].Trim().ToUpperInvariant() : string.Empty
				});
			}
		}
	}
}
