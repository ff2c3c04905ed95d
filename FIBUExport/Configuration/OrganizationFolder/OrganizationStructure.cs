using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Abrantix.EFTConnect;
using FIBUExport.Common;
using FIBUExport.Configuration.Export.EFT;
using FIBUExport.Resources;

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
	
		/// <summary>
		/// Reads the structure file of the EFT server (README, "Organisation structure file") and brings the
		/// organisation up to date: unknown branches and terminals come in as NEW, known ones listed again
		/// become EXISTING (their names and addresses are kept), known ones no longer listed become INEXISTING.
		/// Branches added by hand, deactivated or deleted keep their state. Returns one message per new or
		/// vanished branch.
		/// </summary>
		public List<MessageObject> Update(string structureFile)
		{
			List<MessageObject> feedback = new List<MessageObject>();
			XElement root = XDocument.Load(structureFile).Root;
			EndpointPMS pms = Utils.GetEndpointPMS(structureFile);
			HashSet<string> listedBranches = new HashSet<string>();
			HashSet<string> listedTerminals = new HashSet<string>();

			foreach (XElement centralElement in root.Elements("Central"))
			{
				string centralId = (string)centralElement.Attribute("Id") ?? "";
				CPCentral central = CPCentrals.Find(c => c.CentralId == centralId);
				if (central == null)
				{
					central = new CPCentral { CentralId = centralId };
					CPCentrals.Add(central);
				}
				central.EndpointPMS = pms;

				foreach (XElement branchElement in centralElement.Elements("Branch"))
				{
					string locationId = (string)branchElement.Attribute("LocationId") ?? "";
					listedBranches.Add(locationId);
					CPBranch branch = getCPBranch(locationId);
					if (branch == null)
					{
						branch = new CPBranch
						{
							LocationId = locationId,
							BranchId = (string)branchElement.Attribute("BranchId") ?? "",
							CommonName = (string)branchElement.Attribute("Name") ?? "",
							Street = (string)branchElement.Attribute("Street") ?? "",
							PostalCode = (string)branchElement.Attribute("PostalCode") ?? "",
							City = (string)branchElement.Attribute("City") ?? "",
							CPState = CPState.NEW
						};
						central.CPBranches.Add(branch);
						feedback.Add(new InfoMessage(Classification.Information, Resource.GetEnumString(CPState.NEW), branch.Description));
					}
					else if (branch.CPState == CPState.NEW || branch.CPState == CPState.EXISTING || branch.CPState == CPState.INEXISTING)
					{
						branch.CPState = CPState.EXISTING;
					}

					foreach (XElement terminalElement in branchElement.Elements("Terminal"))
					{
						string terminalId = (string)terminalElement.Attribute("Id") ?? "";
						listedTerminals.Add(terminalId);
						CPTerminal terminal = branch.GetTerminal(terminalId);
						if (terminal == null)
							branch.Terminals.Add(new CPTerminal { TerminalId = terminalId, CPState = CPState.NEW });
						else if (terminal.CPState != CPState.Deleted && terminal.CPState != CPState.DEACTIVATE)
							terminal.CPState = CPState.EXISTING;
					}
				}
			}

			foreach (CPBranch branch in AllBranches)
			{
				bool automatic = branch.CPState == CPState.NEW || branch.CPState == CPState.EXISTING;
				if (automatic && !listedBranches.Contains(branch.LocationId))
				{
					branch.CPState = CPState.INEXISTING;
					feedback.Add(new InfoMessage(Classification.Warning, Resource.GetEnumString(CPState.INEXISTING), branch.Description));
				}
				foreach (CPTerminal terminal in branch.Terminals)
				{
					bool known = terminal.CPState == CPState.NEW || terminal.CPState == CPState.EXISTING;
					if (known && !listedTerminals.Contains(terminal.TerminalId))
						terminal.CPState = CPState.INEXISTING;
				}
			}
			return feedback;
		}

		/// <summary>
		/// Adds a message for every branch number used by two active branches and, when the integrity
		/// settings ask for it (TestBranches), for every active branch no EFT booking rule books.
		/// </summary>
		public void checkIntegrity(ref List<MessageObject> messages)
		{
			List<CPBranch> active = AllBranches.Where(b => b.CPState == CPState.NEW || b.CPState == CPState.EXISTING
				|| b.CPState == CPState.Extended).ToList();

			foreach (IGrouping<long, CPBranch> group in active.Where(b => b.FilialNummer != 0).GroupBy(b => b.FilialNummer))
			{
				if (group.Count() > 1)
					messages.Add(new InfoMessage(Classification.Warning, Resource.GetString("S052"),
						group.Key + ": " + string.Join(", ", group.Select(b => b.Description))));
			}

			FibuSyncConfiguration cfg = FibuSyncConfiguration.Instance;
			if (cfg.Settings.IntegritySettings.TestBranches)
			{
				foreach (CPBranch branch in active)
				{
					if (!cfg.EFTBookingStructure.BookingRules.Any(r => r.containsBranch(branch.LocationId)))
						messages.Add(new InfoMessage(Classification.Warning, Resource.GetEnumString(branch.CPState), branch.Description));
				}
			}
		}
	}
}
