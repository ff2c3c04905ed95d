using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using FIBUExport.Configuration;

namespace FIBUExport.Connectivity
{
	/// <summary>
	/// Electronic documents received into a folder: their file names (AllFiles, relative to Folder).
	/// An empty folder means the client's receipts folder (FibuPath.RECEIPT_PATH).
	/// </summary>
	public class EDocuments
	{
		public EDocuments(EDocType type, string folder)
		{
			Type = type;
			Folder = string.IsNullOrEmpty(folder) ? MasterConfiguration.Instance.FibuPath.RECEIPT_PATH : folder;
			AllFiles = new List<string>();
		}

		public EDocType Type { get; private set; }

		public string Folder { get; private set; }

		public List<string> AllFiles { get; private set; }

		/// <summary>
		/// Adds a received file: a zip archive is unpacked into Folder (entries keep their relative
		/// paths, existing files are replaced) and each entry is added; any other file is copied
		/// into Folder unless it is already there, and added by name.
		/// </summary>
		public void AddReceivedFile(string file)
		{
			Directory.CreateDirectory(Folder);
			if (!string.Equals(Path.GetExtension(file), ".zip", StringComparison.OrdinalIgnoreCase))
			{
				string target = Path.Combine(Folder, Path.GetFileName(file));
				if (!string.Equals(Path.GetFullPath(file), Path.GetFullPath(target), StringComparison.OrdinalIgnoreCase))
				{
					File.Copy(file, target, true);
				}
				AllFiles.Add(Path.GetFileName(file));
				return;
			}
			string root = Path.GetFullPath(Folder).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
			using (ZipArchive archive = ZipFile.OpenRead(file))
			{
				foreach (ZipArchiveEntry entry in archive.Entries)
				{
					if (entry.Name.Length == 0)
					{
						continue; // a folder entry
					}
					string relative = entry.FullName.Replace('\\', '/').Replace('/', Path.DirectorySeparatorChar);
					string target = Path.Combine(root, relative);
					Directory.CreateDirectory(Path.GetDirectoryName(target));
					entry.ExtractToFile(target, true);
					AllFiles.Add(target.Substring(root.Length));
				}
			}
		}
	}
}
