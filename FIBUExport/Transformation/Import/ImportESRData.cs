using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace FIBUExport.Transformation.Import
{
	/// <summary>
	/// Reads an ESR v11 file: every credit record (type 3, see ESRRecord) and the total record
	/// (code 999, or 995 for a negative total: columns 40-51 total in cents, 52-63 number of
	/// records, 64-69 file creation date). Other lines (a 000 header line, ENDOFFILE) are skipped.
	/// </summary>
	public class ImportESRData
	{
		public ImportESRData(string file)
		{
			FileName = file;
			Records = new List<ESRRecord>();
			int lineNo = 0;
			foreach (string line in File.ReadAllLines(file, Encoding.Default))
			{
				lineNo++;
				if (line.Length < 100 || !line.Substring(0, 3).All(char.IsDigit) || line.StartsWith("000"))
				{
					continue;
				}
				try
				{
					if (line.StartsWith("999") || line.StartsWith("995"))
					{
						TotalAmount = long.Parse(line.Substring(39, 12)) / 100m * (line.StartsWith("995") ? -1 : 1);
						TotalCount = int.Parse(line.Substring(51, 12));
						FileCreationDate = ESRRecord.ParseDate(line.Substring(63, 6));
					}
					else
					{
						Records.Add(ESRRecord.Parse(line));
					}
				}
				catch (FormatException)
				{
					throw new FormatException(string.Format("{0}({1}): {2}", Path.GetFileName(file), lineNo, line));
				}
			}
		}

		public string FileName { get; private set; }

		public List<ESRRecord> Records { get; private set; }

		/// <summary>Total of the total record (0 when the file has none).</summary>
		public decimal TotalAmount { get; private set; }

		public int TotalCount { get; private set; }

		public DateTime FileCreationDate { get; private set; }
	}
}
