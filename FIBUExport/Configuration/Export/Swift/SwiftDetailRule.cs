namespace FIBUExport.Configuration.Export.Swift
{
	/// <summary>
	/// Destination side of a Swift rule or child rule.
	/// </summary>
	public class SwiftDetailRule : DetailRule
	{
		public SwiftDetailRule() { }

		public SwiftDetailRule(string defaultText) : base(defaultText) { }

		protected SwiftDetailRule(SwiftDetailRule source) : base(source) { }

		public override DetailRule Clone()
		{
			return new SwiftDetailRule(this);
		}
	}
}
