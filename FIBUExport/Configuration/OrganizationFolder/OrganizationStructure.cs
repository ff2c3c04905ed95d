using System.Collections.Generic;
using System.Linq;

namespace FIBUExport.Configuration.OrganizationFolder
{
	/// <summary>
	/// The card-payment organisation of the client (organization.xml): centrals, their branches and
	/// terminals, as last read from the structure file of the EFT server, plus branches added by hand.
	/// </summary>
	public class OrganizationStructure
	{
		public OrganizationStructure()
		{
			CPCentrals = new List<CPCentral>();
		}

		public List<CPCentral> CPCentrals { get; set; }

		public int CPCentralCount
		{
			get { return CPCentrals.Count; }
		}

		public List<CPCentral> getCPCentrals()
		{
			return CPCentrals;
		}

		private IEnumerable<CPBranch> AllBranches
		{
			get { return CPCentrals.SelectMany(c => c.CPBranches); }
		}

		/// <summary>The branch with this LocationId, or null.</summary>
		public CPBranch getCPBranch(string locationId)
		{
			return AllBranches.FirstOrDefault(b => b.LocationId == locationId);
		}

		public CPBranch getCPBranchByFilialNummer(long filialNummer)
		{
			return AllBranches.FirstOrDefault(b => b.FilialNummer == filialNummer);
		}

		public CPBranch[] getBranchesByState(CPState state)
		{
			return AllBranches.Where(b => b.CPState == state).ToArray();
		}

		public void RemoveCPBranch(CPBranch branch)
		{
			foreach (CPCentral central in CPCentrals)
				central.CPBranches.RemoveAll(b => ReferenceEquals(b, branch));
		}
	}
}
