using System;
using System.IO;
using System.Xml.Serialization;

namespace FIBUExport.Configuration
{
	/// <summary>
	/// The installation's settings (not a client's): where the client folders are and the chosen
	/// language, kept in master.xml in FibuRootPath. FibuRootPath lies in the user's application-data
	/// folder.
	/// </summary>
	public class MasterConfiguration
	{
		public const string FILE_NAME = "master.xml";

		private static MasterConfiguration instance = new MasterConfiguration();

		private string fibuRootPath;

		public MasterConfiguration()
		{
			FibuPath = new FibuPath();
		}

		public static MasterConfiguration Instance
		{
			get { return instance; }
		}

		[XmlIgnore]
		public string FibuRootPath
		{
			get
			{
				if (fibuRootPath == null)
				{
					fibuRootPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "FIBUGUI");
				}
				return fibuRootPath;
			}
			set { fibuRootPath = value; }
		}

		public FibuPath FibuPath { get; set; }

		/// <summary>Culture name of the user interface; empty for the system's.</summary>
		public string Language { get; set; }

		/// <summary>The client folders below APP_PATH, by name.</summary>
		[XmlIgnore]
		public DirectoryInfo[] ClientDirectories
		{
			get
			{
				DirectoryInfo folder = Directory.CreateDirectory(FibuPath.APP_PATH);
				DirectoryInfo[] clients = folder.GetDirectories();
				Array.Sort(clients, (a, b) => string.Compare(a.Name, b.Name, StringComparison.OrdinalIgnoreCase));
				return clients;
			}
		}

		/// <summary>
		/// Reads master.xml from FibuRootPath (defaults when there is none) and creates the root and
		/// client folders.
		/// </summary>
		public void deserialize()
		{
			string file = Path.Combine(FibuRootPath, FILE_NAME);
			MasterConfiguration read = null;
			if (File.Exists(file))
			{
				using (FileStream stream = File.OpenRead(file))
				{
					read = (MasterConfiguration)new XmlSerializer(typeof(MasterConfiguration)).Deserialize(stream);
				}
			}
			FibuPath = read != null && read.FibuPath != null ? read.FibuPath : new FibuPath();
			Language = read != null ? read.Language : null;
			Directory.CreateDirectory(FibuRootPath);
			Directory.CreateDirectory(FibuPath.APP_PATH);
		}

		public void serialize()
		{
			Directory.CreateDirectory(FibuRootPath);
			using (FileStream stream = File.Create(Path.Combine(FibuRootPath, FILE_NAME)))
			{
				new XmlSerializer(typeof(MasterConfiguration)).Serialize(stream, this);
			}
		}

		/// <summary>Deletes the current client's autosave copy.</summary>
		public void clearAutosave()
		{
			string path = FibuPath.CONFIG_AUTOSAVE_PATH;
			if (!string.IsNullOrEmpty(Common.Util.CurrentClient) && Directory.Exists(path))
			{
				Directory.Delete(path, true);
			}
		}
	}
}
