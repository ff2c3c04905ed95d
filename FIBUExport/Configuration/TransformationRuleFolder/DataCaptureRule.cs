using System;

namespace FIBUExport.Configuration.TransformationRuleFolder
{
	/// <summary>
	/// Points a Swift child rule at the template data field (by its Id) that captures a value.
	/// </summary>
	public class DataCaptureRule
	{
		public DataCaptureRule() { }

		public DataCaptureRule(Guid id)
		{
			Id = id;
		}

		public Guid Id { get; set; }
	}
}
