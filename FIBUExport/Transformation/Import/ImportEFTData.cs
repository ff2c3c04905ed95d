using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace FIBUExport.Transformation.Import
{
	/// <summary>
	/// The records of an EFT financial file (root Financial; layout in the README). Merged files
	/// (several downloads appended) read the same way.
	/// </summary>
	public class ImportEFTData
	{
		public ImportEFTData(string file)
		{
			FileName = file;
			XDocument document = XDocument.Load(file);
			XElement root = document.Root;
			FileTransferDate = File.GetLastWriteTime(file);
			XAttribute created = root.Attribute("Created");
			FileCreationDate = created != null
				? DateTime.Parse(created.Value, CultureInfo.InvariantCulture, DateTimeStyles.None)
				: FileTransferDate;
			Records = root.Elements()
				.Where(x => x.Name.LocalName == EFTRecord.TRANSACTION || x.Name.LocalName == EFTRecord.SETTLEMENT)
				.Select(EFTRecord.Parse)
				.ToList();
		}

		public string FileName { get; private set; }

		public DateTime FileCreationDate { get; private set; }

		/// <summary>When the file reached this machine (its last write time).</summary>
		public DateTime FileTransferDate { get; private set; }

		public List<EFTRecord> Records { get; private set; }
	}
}
