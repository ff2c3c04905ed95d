namespace FIBUExport.Configuration
{
	/// <summary>What happens to imported files after a transformation; values are the combo box indexes.</summary>
	public enum ArchivingMethod
	{
		Disabled,
		Copy,
		Move
	}
}
