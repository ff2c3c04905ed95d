using System;
using System.IO;
using System.Xml.Serialization;
using FIBUExport.Common;

namespace FIBUExport.Configuration
{
	/// <summary>
	/// The folders of the installation. APP_PATH holds one folder per client; the other paths lie
	/// below the current client's folder (ACTUAL_FULL_PATH), except XSLT_PATH, which ships with the program.
	/// </summary>
	public class FibuPath
	{
		private string appPath;

		/// <summary>Folder of the client folders; persisted in the master configuration.</summary>
		public string APP_PATH
		{
			get { return string.IsNullOrEmpty(appPath) ? Path.Combine(MasterConfiguration.Instance.FibuRootPath, "Clients") : appPath; }
			set { appPath = string.IsNullOrEmpty(value) ? value : Path.GetFullPath(value).TrimEnd(Path.DirectorySeparatorChar); }
		}

		[XmlIgnore]
		public string ACTUAL_FULL_PATH
		{
			get { return Path.Combine(APP_PATH, Util.CurrentClient ?? string.Empty).TrimEnd(Path.DirectorySeparatorChar); }
		}

		[XmlIgnore]
		public string CONFIG_PATH
		{
			get { return Path.Combine(ACTUAL_FULL_PATH, "Config"); }
		}

		[XmlIgnore]
		public string CONFIG_AUTOSAVE_PATH
		{
			get { return Path.Combine(ACTUAL_FULL_PATH, "Autosave"); }
		}

		/// <summary>Backups of the saved configuration, one folder per save.</summary>
		[XmlIgnore]
		public string CONFIG_BACKUP_PATH
		{
			get { return Path.Combine(ACTUAL_FULL_PATH, "Backup"); }
		}

		[XmlIgnore]
		public string LOG_PATH
		{
			get { return Path.Combine(ACTUAL_FULL_PATH, "Log"); }
		}

		[XmlIgnore]
		public string PREVIEW_PATH
		{
			get { return Path.Combine(ACTUAL_FULL_PATH, "Preview"); }
		}

		[XmlIgnore]
		public string RAF_PATH
		{
			get { return Path.Combine(ACTUAL_FULL_PATH, "RAF"); }
		}

		[XmlIgnore]
		public string RECEIPT_PATH
		{
			get { return Path.Combine(ACTUAL_FULL_PATH, "Receipts"); }
		}

		[XmlIgnore]
		public string XSLT_PATH
		{
			get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "XSLT"); }
		}

		/// <summary>Creates the current client's folders that are missing.</summary>
		public void createClientDirectories()
		{
			foreach (string path in new string[] { CONFIG_PATH, LOG_PATH, PREVIEW_PATH, RAF_PATH, RECEIPT_PATH })
			{
				Directory.CreateDirectory(path);
			}
		}
	}
}
