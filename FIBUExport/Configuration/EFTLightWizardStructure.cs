using System.Collections.Generic;
using FIBUExport.Configuration.OrganizationFolder;
using FIBUExport.Configuration.ProductFolder;

namespace FIBUExport.Configuration
{
	/// <summary>The answers last given in the EFT configuration wizard, so it can start from them again.</summary>
	public class EFTLightWizardStructure
	{
		public EFTLightWizardStructure()
		{
			WizardBranchSets = new List<WizardBranchSet>();
			WizardDailySets = new List<WizardProductSet>();
			WizardCompoundSets = new List<WizardProductSet>();
			WizardCommissionSets = new List<WizardProductSet>();
		}

		public List<WizardBranchSet> WizardBranchSets { get; set; }

		public List<WizardProductSet> WizardDailySets { get; set; }

		public List<WizardProductSet> WizardCompoundSets { get; set; }

		public List<WizardProductSet> WizardCommissionSets { get; set; }
	}
}
