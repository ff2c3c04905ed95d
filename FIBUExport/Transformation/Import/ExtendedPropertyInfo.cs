using System;

namespace FIBUExport.Transformation.Import
{
	/// <summary>
	/// A property of a statement line (SwiftUmsatz) with its type.
	/// </summary>
	public class ExtendedPropertyInfo : DisplayPropertyInfo
	{
		public ExtendedPropertyInfo(string propertyName, string displayName, Type propertyType) : base(propertyName, displayName)
		{
			PropertyType = propertyType;
		}

		public Type PropertyType { get; private set; }
	}
}
