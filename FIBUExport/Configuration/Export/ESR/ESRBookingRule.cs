using System.Collections.Generic;
using System.Linq;
using System.Text;
using FIBUExport.Configuration.OrganizationFolder;

namespace FIBUExport.Configuration.Export.ESR
{
	/// <summary>
	/// A rule for ESR payment slips: the branches it covers and one detail rule per branch (or one for all).
	/// </summary>
	public class ESRBookingRule : BookingRule
	{
		private List<CPBranch> cpBranches = new List<CPBranch>();

		public ESRBookingRule() { }

		/// <summary>Copy with a new Id; branches are shared, detail rules copied.</summary>
		public ESRBookingRule(ESRBookingRule source) : base(source)
		{
			cpBranches.AddRange(source.CPBranches);
		}

		public List<CPBranch> CPBranches
		{
			get { return cpBranches; }
			set { cpBranches = value ?? new List<CPBranch>(); }
		}

		public void addBranch(CPBranch branch)
		{
			if (branch != null && !containsBranch(branch.LocationId))
				cpBranches.Add(branch);
		}

		/// <summary>Drops the branch and the detail rules bound to it.</summary>
		public void removeBranch(CPBranch branch)
		{
			if (branch == null)
				return;
			cpBranches.RemoveAll(b => b.LocationId == branch.LocationId);
			DetailRules.RemoveAll(d => d is ESRDetailRule && ((ESRDetailRule)d).CPBranch != null
				&& ((ESRDetailRule)d).CPBranch.LocationId == branch.LocationId);
		}

		public void clearBranches()
		{
			cpBranches.Clear();
		}

		public bool containsBranch(string locationId)
		{
			return cpBranches.Any(b => b.LocationId == locationId);
		}

		public bool containsDetailRule(CPBranch branch)
		{
			return getDetailRule(branch) != null;
		}

		/// <summary>The detail rule of the branch (null branch: the one for all branches).</summary>
		public ESRDetailRule getDetailRule(CPBranch branch)
		{
			return DetailRules.OfType<ESRDetailRule>().FirstOrDefault(d => branch == null ? d.CPBranch == null
				: d.CPBranch != null && d.CPBranch.LocationId == branch.LocationId);
		}

		protected override void AppendOverviewRows(StringBuilder html)
		{
			AppendRow(html, "CPBranches", string.Join(", ", cpBranches.Select(b => b.Description)));
		}

		protected override string DetailRuleScope(DetailRule detailRule)
		{
			ESRDetailRule esrDetailRule = detailRule as ESRDetailRule;
			return esrDetailRule != null && esrDetailRule.CPBranch != null ? esrDetailRule.CPBranch.Description : string.Empty;
		}
	}
}
