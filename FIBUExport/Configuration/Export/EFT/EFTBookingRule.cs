using System.Collections.Generic;
using System.Linq;
using System.Text;
using FIBUExport.Configuration.OrganizationFolder;
using FIBUExport.Configuration.ProductFolder;

namespace FIBUExport.Configuration.Export.EFT
{
	/// <summary>
	/// A rule for card-payment (EFT) data: which branches and products it covers, which amount it books
	/// and how the bookings are compounded. A compound rule keeps one source side per branch/product row
	/// in MultiSingleRules, each with the detail rule of that row.
	/// </summary>
	public class EFTBookingRule : BookingRule
	{
		private List<CPBranch> cpBranches = new List<CPBranch>();
		private List<Product> products = new List<Product>();

		public EFTBookingRule()
		{
			Posting = PostingType.SINGLE;
			EFTSource = EFTSourceType.PAYMENT;
			AmountSource = AmountSourceType.ARITHMETICAL;
			ConsolidationLevel = ConsolidationLevel.NO_COMPOUNDING;
			PostingDateLevel = EFTPostingLevel.none;
			Currency = string.Empty;
		}

		/// <summary>
		/// Copy with a new Id; branches and products are shared, detail rules copied.
		/// </summary>
		public EFTBookingRule(EFTBookingRule source) : base(source)
		{
			EFTSource = source.EFTSource;
			AmountSource = source.AmountSource;
			ConsolidationLevel = source.ConsolidationLevel;
			PostingDateLevel = source.PostingDateLevel;
			Currency = source.Currency;
			GroupBranches = source.GroupBranches;
			GroupProducts = source.GroupProducts;
			cpBranches.AddRange(source.CPBranches);
			products.AddRange(source.Products);
		}

		public EFTSourceType EFTSource { get; set; }

		public AmountSourceType AmountSource { get; set; }

		public ConsolidationLevel ConsolidationLevel { get; set; }

		public EFTPostingLevel PostingDateLevel { get; set; }

		public string Currency { get; set; }

		public bool GroupBranches { get; set; }

		public bool GroupProducts { get; set; }

		public List<CPBranch> CPBranches
		{
			get { return cpBranches; }
			set { cpBranches = value ?? new List<CPBranch>(); }
		}

		public List<Product> Products
		{
			get { return products; }
			set { products = value ?? new List<Product>(); }
		}

		public void addBranch(CPBranch branch)
		{
			if (branch != null && !containsBranch(branch.LocationId))
				cpBranches.Add(branch);
		}

		/// <summary>
		/// Drops the branch and every detail rule (and compound row) bound to it.
		/// </summary>
		public void removeBranch(CPBranch branch)
		{
			if (branch == null)
				return;
			cpBranches.RemoveAll(b => b.LocationId == branch.LocationId);
			DetailRules.RemoveAll(d => IsBranchRule(d, branch));
			MultiSingleRules.RemoveAll(m => m.DetailRules.Count > 0 && m.DetailRules.All(d => IsBranchRule(d, branch)));
		}

		public void clearBranches()
		{
			cpBranches.Clear();
		}

		public bool containsBranch(string locationId)
		{
			return cpBranches.Any(b => b.LocationId == locationId);
		}

		public void addProduct(Product product)
		{
			if (product != null && !products.Any(p => p.ProductId == product.ProductId))
				products.Add(product);
		}

		public void clearProducts()
		{
			products.Clear();
		}

		public bool containsDetailRule(CPBranch branch, Product product)
		{
			return getDetailRule(branch, product) != null;
		}

		/// <summary>
		/// The detail rule for the branch/product pair: from the compound rows when there are any,
		/// else from the rule's own detail rules.
		/// </summary>
		public EFTDetailRule getDetailRule(CPBranch branch, Product product)
		{
			BookingRuleBasics side = FindSide(branch, product);
			return side == null ? null : FindDetail(side, branch, product);
		}

		/// <summary>
		/// The source side (sourceSide true) or the destination detail rule for a branch/product pair.
		/// Without a matching compound row the rule itself is the source side.
		/// </summary>
		public BookingRuleBasics getElementInfo(CPBranch branch, Product product, bool sourceSide)
		{
			BookingRuleBasics side = FindSide(branch, product) ?? this;
			if (sourceSide)
				return side;
			return (BookingRuleBasics)FindDetail(side, branch, product)
				?? side.DetailRules.FirstOrDefault() ?? new EFTDetailRule();
		}

		/// <summary>
		/// Takes the booking side and detail rules of compound row idx as the rule's own.
		/// </summary>
		public void setRuleElements(int idx)
		{
			if (idx < 0 || idx >= MultiSingleRules.Count)
				return;
			BookingRuleBasics row = MultiSingleRules[idx];
			CopyElementsFrom(row);
			DetailRules = new DetailRuleList(row.DetailRules);
		}

		protected override void AppendOverviewRows(StringBuilder html)
		{
			AppendRow(html, "EFTSource", EFTSource.ToString());
			AppendRow(html, "AmountSource", AmountSource.ToString());
			AppendRow(html, "ConsolidationLevel", ConsolidationLevel.ToString());
			AppendRow(html, "PostingDateLevel", PostingDateLevel.ToString());
			AppendRow(html, "GroupBranches", GroupBranches.ToString());
			AppendRow(html, "GroupProducts", GroupProducts.ToString());
			AppendRow(html, "CPBranches", string.Join(", ", cpBranches.Select(b => b.Description)));
			AppendRow(html, "Products", string.Join(", ", products.Select(p => p.Brand)));
		}

		protected override string DetailRuleScope(DetailRule detailRule)
		{
			EFTDetailRule eftDetailRule = detailRule as EFTDetailRule;
			if (eftDetailRule == null)
				return string.Empty;
			string branch = eftDetailRule.CPBranch != null ? eftDetailRule.CPBranch.Description : string.Empty;
			string product = eftDetailRule.Product != null ? eftDetailRule.Product.Brand : string.Empty;
			return (branch + " " + product).Trim();
		}

		private BookingRuleBasics FindSide(CPBranch branch, Product product)
		{
			if (MultiSingleRules.Count == 0)
				return FindDetail(this, branch, product) != null ? this : null;
			return MultiSingleRules.FirstOrDefault(m => FindDetail(m, branch, product) != null);
		}

		private static EFTDetailRule FindDetail(BookingRuleBasics side, CPBranch branch, Product product)
		{
			return side.DetailRules.OfType<EFTDetailRule>().FirstOrDefault(d => d.Matches(branch, product));
		}

		private static bool IsBranchRule(DetailRule detailRule, CPBranch branch)
		{
			EFTDetailRule eftDetailRule = detailRule as EFTDetailRule;
			return eftDetailRule != null && eftDetailRule.CPBranch != null && eftDetailRule.CPBranch.LocationId == branch.LocationId;
		}
	}
}
