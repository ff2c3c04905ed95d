using System.Collections.Generic;
using System.IO;

namespace FIBUExport.Connectivity
{
	/// <summary>Electronic documents received into a folder: their file names (AllFiles) in Folder.</summary>
	public class EDocuments
	{
		public EDocuments(EDocType type, string folder)
		{
			Type = type;
			Folder = folder;
			AllFiles = new List<string>();
		}

		public EDocType Type { get; private set; }

		public string Folder { get; private set; }

		public List<string> AllFiles { get; private set; }

		/// <summary>Adds a file of Folder by name (a path is cut to its name).</summary>
		public void AddReceivedFile(string file)
		{
			AllFiles.Add(Path.GetFileName(file));
		}
	}
}
