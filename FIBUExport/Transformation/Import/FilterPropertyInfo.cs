namespace FIBUExport.Transformation.Import
{
	/// <summary>
	/// A property of a statement line (SwiftUmsatz) a Swift rule filter can test.
	/// </summary>
	public class FilterPropertyInfo : DisplayPropertyInfo
	{
		public FilterPropertyInfo(string propertyName, string displayName) : base(propertyName, displayName)
		{
		}
	}
}
