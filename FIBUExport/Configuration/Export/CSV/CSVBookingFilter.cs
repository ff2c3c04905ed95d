using System;

namespace FIBUExport.Configuration.Export.CSV
{
	/// <summary>
	/// A condition on a CSV line: field (Guid), operator (Guid) and value.
	/// </summary>
	public class CSVBookingFilter
	{
		public CSVBookingFilter()
		{
			Value = string.Empty;
		}

		public CSVBookingFilter(Guid fieldGuid, Guid operatorGuid, string value)
		{
			FieldGuid = fieldGuid;
			OperatorGuid = operatorGuid;
			Value = value ?? string.Empty;
		}

		public Guid FieldGuid { get; set; }

		public Guid OperatorGuid { get; set; }

		public string Value { get; set; }
	}
}
