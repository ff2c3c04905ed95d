namespace FIBUExport.Configuration
{
	/// <summary>
	/// Kind of a message. The values are the indexes of the message grid's images
	/// (check, information, stop, error, warning, gears).
	/// </summary>
	public enum Classification
	{
		Success = 0,
		Information = 1,
		Abort = 2,
		Error = 3,
		Warning = 4,
		Processing = 5
	}
}
