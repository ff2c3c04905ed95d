namespace FIBUExport.Configuration
{
	/// <summary>
	/// State of a branch or terminal against the last organisation structure file:
	/// NEW = first seen in the last file, EXISTING = known and still listed, INEXISTING = known but no longer
	/// listed, Extended = added by hand, DEACTIVATE = switched off, Deleted = removed (kept for history).
	/// </summary>
	public enum CPState
	{
		EXISTING,
		NEW,
		INEXISTING,
		Extended,
		DEACTIVATE,
		Deleted
	}
}
