// Stands in for Subsembly.EBICS.EbicsContactFolder, the EBICS bank client's folder of bank contacts.
using System;
using System.IO;

namespace Subsembly.EBICS
{
	/// <summary>
	/// A folder holding one file per bank contact. Default is the folder named by the environment
	/// variable FIBU_EBICS_CONTACTS, by default "EBICS Contacts" under the local application-data folder.
	/// </summary>
	public class EbicsContactFolder
	{
		public const string FolderVariable = "FIBU_EBICS_CONTACTS";

		public EbicsContactFolder(string path)
		{
			Path = path;
		}

		public static EbicsContactFolder Default
		{
			get
			{
				string folder = Environment.GetEnvironmentVariable(FolderVariable);
				if (string.IsNullOrEmpty(folder))
					folder = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "EBICS Contacts");
				return new EbicsContactFolder(folder);
			}
		}

		public string Path { get; private set; }

		/// <summary>The contact files, none when the folder does not exist.</summary>
		public FileInfo[] GetContacts()
		{
			return Directory.Exists(Path) ? new DirectoryInfo(Path).GetFiles() : new FileInfo[0];
		}
	}
}
