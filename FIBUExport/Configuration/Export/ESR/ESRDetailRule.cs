using FIBUExport.Configuration.OrganizationFolder;

namespace FIBUExport.Configuration.Export.ESR
{
	/// <summary>
	/// Destination side of an ESR rule for one branch; a null branch means all branches.
	/// </summary>
	public class ESRDetailRule : DetailRule
	{
		public ESRDetailRule() { }

		public ESRDetailRule(string defaultText) : base(defaultText) { }

		protected ESRDetailRule(ESRDetailRule source) : base(source)
		{
			CPBranch = source.CPBranch;
		}

		public CPBranch CPBranch { get; set; }

		public override DetailRule Clone()
		{
			return new ESRDetailRule(this);
		}
	}
}
