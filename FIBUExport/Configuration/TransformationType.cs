namespace FIBUExport.Configuration
{
	/// <summary>
	/// The kind of transformation a setting, path or rule control belongs to.
	/// </summary>
	public enum TransformationType
	{
		EFT,
		ESR,
		Swift,
		CSV,
		SwiftToCSV,
		DTAEXPORT,
		BackupFile,
		EXPORT_SWIFT
	}
}
