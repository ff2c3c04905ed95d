// Stands in for SevenZipSharp's SevenZip.SevenZipCompressor: writes a real zip with System.IO.Compression.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;

namespace SevenZip
{
	public class SevenZipCompressor
	{
		public OutArchiveFormat ArchiveFormat { get; set; } = OutArchiveFormat.Zip;

		/// <summary>
		/// Writes archiveName with one entry per key (the entry name, kept as given) holding the file
		/// named by its value. An existing archive is replaced. Zip has no password here: a password is refused.
		/// </summary>
		public void CompressFileDictionary(Dictionary<string, string> fileDictionary, string archiveName, string password)
		{
			if (!string.IsNullOrEmpty(password))
				throw new NotSupportedException("Password-protected archives are not supported.");
			string folder = Path.GetDirectoryName(Path.GetFullPath(archiveName));
			Directory.CreateDirectory(folder);
			using (FileStream stream = new FileStream(archiveName, FileMode.Create, FileAccess.Write))
			using (ZipArchive archive = new ZipArchive(stream, ZipArchiveMode.Create))
			{
				foreach (KeyValuePair<string, string> file in fileDictionary)
				{
					ZipArchiveEntry entry = archive.CreateEntry(file.Key, CompressionLevel.Optimal);
					entry.LastWriteTime = File.GetLastWriteTime(file.Value);
					// Shared read, so a log file still open for writing can be packed.
					using (Stream source = new FileStream(file.Value, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
					using (Stream target = entry.Open())
					{
						source.CopyTo(target);
					}
				}
			}
		}
	}
}
