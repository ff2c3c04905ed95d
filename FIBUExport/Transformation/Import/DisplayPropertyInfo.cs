namespace FIBUExport.Transformation.Import
{
	/// <summary>
	/// A property of a statement line (SwiftUmsatz) offered by name in a list.
	/// </summary>
	public class DisplayPropertyInfo
	{
		public DisplayPropertyInfo(string propertyName, string displayName)
		{
			PropertyName = propertyName;
			DisplayName = displayName;
		}

		public string PropertyName { get; private set; }

		public string DisplayName { get; private set; }

		public override string ToString()
		{
			return DisplayName;
		}
	}
}
