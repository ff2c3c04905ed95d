namespace FIBUExport.Transformation.Export
{
	/// <summary>
	/// Groups of export formats; Standard formats are offered to every client.
	/// </summary>
	public enum ExportGroup
	{
		Standard,
		Hidden
	}
}
