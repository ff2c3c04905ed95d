using System.IO;
using System.Linq;
using KeyMedium;

namespace FIBUExport.Connectivity
{
	/// <summary>
	/// Reads an InterSystem key medium: the key (*.iss, e.g. INTERSYS.ISS, or *.key; not empty) and its settings
	/// files PARAMETERS.INI and SESSIONS.INI (*.ini, *.com or *.ses with at least one [section]).
	/// </summary>
	public class ReadInterSystemKey : IReadKeyMedium
	{
		private readonly KeyMediumDrive drive;

		/// <summary>Starts waiting for the medium; found reports its key file.</summary>
		public ReadInterSystemKey(KeyFileEvent found)
		{
			drive = new KeyMediumDrive(IsKey, path => found(path));
		}

		public void CancelWaitForKeyMedium()
		{
			drive.Stop();
		}

		public bool ChooseFileManually(string path)
		{
			if (!CheckKeyFile(path))
			{
				return false;
			}
			if (IsKey(path))
			{
				drive.Stop();
			}
			return true;
		}

		public bool CheckKeyFile(string path)
		{
			if (IsKey(path))
			{
				return true;
			}
			string extension = Path.GetExtension(path ?? string.Empty).ToLowerInvariant();
			return (extension == ".ini" || extension == ".com" || extension == ".ses") && File.Exists(path)
				&& File.ReadLines(path).Any(line => line.Trim().StartsWith("[") && line.Trim().EndsWith("]"));
		}

		private static bool IsKey(string path)
		{
			string extension = Path.GetExtension(path ?? string.Empty).ToLowerInvariant();
			return (extension == ".iss" || extension == ".key")
				&& File.Exists(path) && new FileInfo(path).Length > 0;
		}
	}
}
