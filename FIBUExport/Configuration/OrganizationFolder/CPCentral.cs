using System.Collections.Generic;
using Abrantix.EFTConnect;

namespace FIBUExport.Configuration.OrganizationFolder
{
	/// <summary>A central (merchant) of the card-payment organisation with its branches.</summary>
	public class CPCentral
	{
		private List<CPBranch> cpBranches = new List<CPBranch>();

		public CPCentral()
		{
			CentralId = "";
		}

		public string CentralId { get; set; }

		/// <summary>The card-payment server (PMS) the central's structure came from.</summary>
		public EndpointPMS EndpointPMS { get; set; }

		/// <summary>The branches; each knows this central as its CPCentral.</summary>
		public List<CPBranch> CPBranches
		{
			get
			{
				foreach (CPBranch branch in cpBranches)
					branch.CPCentral = this;
				return cpBranches;
			}
			set { cpBranches = value ?? new List<CPBranch>(); }
		}

		public List<CPBranch> getCPBranches()
		{
			return CPBranches;
		}

		public override string ToString()
		{
			return CentralId;
		}
	}
}
