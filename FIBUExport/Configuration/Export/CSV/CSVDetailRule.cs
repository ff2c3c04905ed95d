namespace FIBUExport.Configuration.Export.CSV
{
	/// <summary>
	/// Destination side of a CSV rule. Account and VAT code are fixed, or taken per line from the CSV
	/// field whose Guid string Element1FieldId / VATCodeFieldId hold ("" = fixed).
	/// </summary>
	public class CSVDetailRule : DetailRule
	{
		public CSVDetailRule() : this(string.Empty) { }

		public CSVDetailRule(string defaultText) : base(defaultText)
		{
			Element1FieldId = string.Empty;
			VATCodeFieldId = string.Empty;
		}

		protected CSVDetailRule(CSVDetailRule source) : base(source)
		{
			Element1FieldId = source.Element1FieldId;
			VATCodeFieldId = source.VATCodeFieldId;
		}

		public string Element1FieldId { get; set; }

		public string VATCodeFieldId { get; set; }

		public override DetailRule Clone()
		{
			return new CSVDetailRule(this);
		}
	}
}
