using FIBUExport.Configuration;

namespace FIBUExport.Common
{
	/// <summary>
	/// A message about a file that was written or received; its details open the file.
	/// </summary>
	public class ProcessMessage : MessageObject
	{
		public ProcessMessage(Classification classification, string title, string message, string processFileName)
			: base(classification, title, message)
		{
			ProcessFileName = processFileName;
			FileType = FileType.Unknown;
		}

		public string ProcessFileName { get; set; }

		public FileType FileType { get; set; }
	}
}
