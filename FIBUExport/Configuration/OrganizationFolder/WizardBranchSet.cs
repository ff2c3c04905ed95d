namespace FIBUExport.Configuration.OrganizationFolder
{
	/// <summary>An answer of the EFT configuration wizard: account, text and cost centre chosen for one branch.</summary>
	public class WizardBranchSet
	{
		public WizardBranchSet()
		{
		}

		public WizardBranchSet(CPBranch branch, string accountNo, string description, string costCenter)
		{
			CPBranch = branch;
			AccountNo = accountNo;
			Description = description;
			CostCenter = costCenter;
		}

		public CPBranch CPBranch { get; set; }

		public string AccountNo { get; set; }

		public string Description { get; set; }

		public string CostCenter { get; set; }
	}
}
