// Stands in for Abrantix.EP2.RafCollector.Module.DataAccess.Xml.XmlDataAccess: RAF files kept as XML in a working folder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Abrantix.EP2.RafCollector.Module.Contracts;

namespace Abrantix.EP2.RafCollector.Module.DataAccess.Xml
{
	/// <summary>
	/// Works in the current directory at construction: pending RAF files are the *.xml files of its
	/// "Inbox" folder; collected ones are moved to "Collected", unreadable ones to "Error".
	/// </summary>
	public class XmlDataAccess : IRafCollectorDataAccess
	{
		private readonly string folder = Environment.CurrentDirectory;

		public IList<string> GetPendingFiles()
		{
			string inbox = Path.Combine(folder, "Inbox");
			if (!Directory.Exists(inbox))
				throw new DirectoryNotFoundException("No RAF inbox '" + inbox + "'.");
			return Directory.GetFiles(inbox, "*.xml").OrderBy(f => f, StringComparer.OrdinalIgnoreCase).ToList();
		}

		public void StoreCollected(string pendingFile, XDocument raf)
		{
			raf.Save(target("Collected", pendingFile));
			File.Delete(pendingFile);
		}

		public void SetAside(string pendingFile)
		{
			File.Move(pendingFile, target("Error", pendingFile));
		}

		private string target(string subFolder, string pendingFile)
		{
			string path = Path.Combine(folder, subFolder);
			Directory.CreateDirectory(path);
			path = Path.Combine(path, Path.GetFileName(pendingFile));
			if (File.Exists(path))
				File.Delete(path);
			return path;
		}
	}
}
