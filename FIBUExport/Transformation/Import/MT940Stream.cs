using System.IO;

namespace FIBUExport.Transformation.Import
{
	/// <summary>
	/// The text of one or more statement files, read into one stream (UTF-8).
	/// </summary>
	public class MT940Stream
	{
		public MT940Stream(Stream stream)
		{
			SWIFTStream = stream;
		}

		public Stream SWIFTStream { get; private set; }
	}
}
