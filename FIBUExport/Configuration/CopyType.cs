namespace FIBUExport.Configuration
{
	/// <summary>
	/// How a Swift booking rule is copied together with its child rules.
	/// COMPLETE copies the children too, REFERENCE shares them with the copy, PARENT copies the rule alone.
	/// </summary>
	public enum CopyType
	{
		COMPLETE,
		REFERENCE,
		PARENT
	}
}
