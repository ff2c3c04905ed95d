namespace FIBUExport.Connectivity
{
	/// <summary>Outcome of a connector operation; UserCanceled also stands for "nothing to do".</summary>
	public enum Result
	{
		Success,
		Error,
		UserCanceled
	}
}
