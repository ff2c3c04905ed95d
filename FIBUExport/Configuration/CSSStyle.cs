namespace FIBUExport.Configuration
{
	/// <summary>Style sheet variant an HTML view is shown with.</summary>
	public enum CSSStyle
	{
		Default,
		OVERVIEW,
		BackColorForSelectedEntry,
		MarkLastRow,
		BookingRules,
		SwiftPreview,
		Presentation,
		MIGRATION,
		RaldatecForm
	}
}
