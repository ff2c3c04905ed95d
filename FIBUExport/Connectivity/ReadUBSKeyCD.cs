using System;
using System.IO;
using KeyMedium;

namespace FIBUExport.Connectivity
{
	/// <summary>Reads a UBS key CD: its key file (*.key or *.ubs, not empty).</summary>
	public class ReadUBSKeyCD : IReadKeyMedium
	{
		private readonly KeyMediumDrive drive;

		/// <summary>Starts waiting for the medium; found reports its key file.</summary>
		public ReadUBSKeyCD(KeyFileEvent found)
		{
			drive = new KeyMediumDrive(CheckKeyFile, path => found(path));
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
			drive.Stop();
			return true;
		}

		public bool CheckKeyFile(string path)
		{
			string extension = Path.GetExtension(path ?? string.Empty);
			return (extension.Equals(".key", StringComparison.OrdinalIgnoreCase) || extension.Equals(".ubs", StringComparison.OrdinalIgnoreCase))
				&& File.Exists(path) && new FileInfo(path).Length > 0;
		}
	}
}
