using System;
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
		/// Brings the structure in line with a structure file (layout in the README: centrals,
		/// branches, terminals; the endpoint comes from the file name). A branch or terminal of the
		/// file not yet known is added as NEW; a known one listed again is EXISTING; a known one the
		/// file lacks becomes INEXISTING. Branches added by hand (Extended), deactivated or deleted
		/// keep their state. Returns one message per branch or terminal that became NEW or
		/// INEXISTING (none when nothing changed).
		/// </summary>
		public List<MessageObject> Update(string structureFile)
		{
			List<MessageObject> messages = new List<MessageObject>();
			XElement root = XDocument.Load(structureFile).Root;
			EndpointPMS pms = Utils.GetEndpointPMS(structureFile);
			HashSet<string> seen = new HashSet<string>();
			foreach (XElement centralElement in root.Elements("Central"))
			{
				string centralId = (string)centralElement.Attribute("Id") ?? "";
				CPCentral central = CPCentrals.FirstOrDefault(c => c.CentralId == centralId);
				if (central == null)
				{
					central = new CPCentral { CentralId = centralId };
					CPCentrals.Add(central);
				}
				central.EndpointPMS = pms;
				foreach (XElement branchElement in centralElement.Elements("Branch"))
				{
					string locationId = (string)branchElement.Attribute("LocationId") ?? "";
					seen.Add(locationId);
					CPBranch branch = getCPBranch(locationId);
					if (branch == null)
					{
						long number;
						branch = new CPBranch
						{
							LocationId = locationId,
							BranchId = (string)branchElement.Attribute("BranchId") ?? "",
							CommonName = (string)branchElement.Attribute("Name") ?? "",
							Street = (string)branchElement.Attribute("Street") ?? "",
							PostalCode = (string)branchElement.Attribute("PostalCode") ?? "",
							City = (string)branchElement.Attribute("City") ?? "",
							FilialNummer = long.TryParse((string)branchElement.Attribute("BranchNumber"), out number)
								? number : AllBranches.Select(b => b.FilialNummer).DefaultIfEmpty(0).Max() + 1
						};
						central.CPBranches.Add(branch);
						report(messages, branch.Description, CPState.NEW);
					}
					else if (branch.CPState == CPState.EXISTING || branch.CPState == CPState.NEW || branch.CPState == CPState.INEXISTING)
					{
						branch.CPState = CPState.EXISTING;
					}
					HashSet<string> terminals = new HashSet<string>();
					foreach (XElement terminalElement in branchElement.Elements("Terminal"))
					{
						string terminalId = (string)terminalElement.Attribute("Id") ?? "";
						terminals.Add(terminalId);
						CPTerminal terminal = branch.GetTerminal(terminalId);
						if (terminal == null)
						{
							branch.Terminals.Add(new CPTerminal { TerminalId = terminalId, CPState = CPState.NEW });
							report(messages, branch.Description + " " + terminalId, CPState.NEW);
						}
						else if (terminal.CPState != CPState.Deleted)
						{
							terminal.CPState = CPState.EXISTING;
						}
					}
					foreach (CPTerminal terminal in branch.Terminals.Where(t => !terminals.Contains(t.TerminalId)
						&& (t.CPState == CPState.EXISTING || t.CPState == CPState.NEW)))
					{
						terminal.CPState = CPState.INEXISTING;
						report(messages, branch.Description + " " + terminal.TerminalId, CPState.INEXISTING);
					}
				}
			}
			foreach (CPBranch branch in AllBranches.Where(b => !seen.Contains(b.LocationId)
				&& (b.CPState == CPState.EXISTING || b.CPState == CPState.NEW)).ToList())
			{
				branch.CPState = CPState.INEXISTING;
				report(messages, branch.Description, CPState.INEXISTING);
				foreach (CPTerminal terminal in branch.Terminals.Where(t => t.CPState == CPState.EXISTING || t.CPState == CPState.NEW))
				{
					terminal.CPState = CPState.INEXISTING;
				}
			}
			return messages;
		}

		private static void report(List<MessageObject> messages, string what, CPState state)
		{
			messages.Add(new InfoMessage(Classification.Information, Resource.GetEnumString(state), what));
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
