using FIBUExport.Configuration.OrganizationFolder;
using FIBUExport.Configuration.ProductFolder;

namespace FIBUExport.Configuration.Export.EFT
{
	/// <summary>
	/// Destination side of an EFT rule for one branch and product; null branch or product means all.
	/// </summary>
	public class EFTDetailRule : DetailRule
	{
		public EFTDetailRule() { }

		public EFTDetailRule(string defaultText) : base(defaultText) { }

		protected EFTDetailRule(EFTDetailRule source) : base(source)
		{
			CPBranch = source.CPBranch;
			Product = source.Product;
		}

		public CPBranch CPBranch { get; set; }

		public Product Product { get; set; }

		/// <summary>
		/// True when this detail rule is the one for the given branch and product (null = none given).
		/// </summary>
		public bool Matches(CPBranch branch, Product product)
		{
			bool branchMatches = branch == null ? CPBranch == null
				: CPBranch != null && CPBranch.LocationId == branch.LocationId;
			bool productMatches = product == null ? Product == null
				: Product != null && Product.ProductId == product.ProductId;
			return branchMatches && productMatches;
		}

		public override DetailRule Clone()
		{
			return new EFTDetailRule(this);
		}
	}
}
