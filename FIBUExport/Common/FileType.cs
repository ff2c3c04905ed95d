namespace FIBUExport.Common
{
	/// <summary>
	/// Kind of the file a ProcessMessage points at; SWIFT files open in the program's own preview.
	/// </summary>
	public enum FileType
	{
		Unknown,
		SWIFT,
		Dta
	}
}
