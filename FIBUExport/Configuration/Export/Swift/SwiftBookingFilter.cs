namespace FIBUExport.Configuration.Export.Swift
{
	/// <summary>
	/// A condition on a statement line: property, operator (the operator's Guid string) and value.
	/// </summary>
	public class SwiftBookingFilter
	{
		public SwiftBookingFilter()
		{
			PropertyName = string.Empty;
			Operator = string.Empty;
			Value = string.Empty;
		}

		public SwiftBookingFilter(SwiftBookingFilter source)
		{
			PropertyName = source.PropertyName;
			Operator = source.Operator;
			Value = source.Value;
		}

		public string PropertyName { get; set; }

		public string Operator { get; set; }

		public string Value { get; set; }
	}
}
