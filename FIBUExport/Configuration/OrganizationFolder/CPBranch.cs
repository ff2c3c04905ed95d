using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace FIBUExport.Configuration.OrganizationFolder
{
	/// <summary>
	/// A branch (location) of a central, identified by LocationId from the organisation structure file.
	/// Name, address, BranchId and FilialNummer (branch number used in ESR references) can be edited.
	/// </summary>
	public class CPBranch : IComparable
	{
		public CPBranch()
		{
			LocationId = "";
			BranchId = "";
			CommonName = "";
			Street = "";
			PostalCode = "";
			City = "";
			CPState = CPState.NEW;
			Terminals = new List<CPTerminal>();
		}

		public string LocationId { get; set; }

		public string BranchId { get; set; }

		public string CommonName { get; set; }

		public string Street { get; set; }

		public string PostalCode { get; set; }

		public string City { get; set; }

		public long FilialNummer { get; set; }

		/// <summary>Last running number handed out for ESR references of this branch.</summary>
		public long Laufnummer { get; set; }

		public CPState CPState { get; set; }

		public List<CPTerminal> Terminals { get; set; }

		/// <summary>The central the branch belongs to (set by the central).</summary>
		[XmlIgnore]
		public CPCentral CPCentral { get; set; }

		/// <summary>The name, or the BranchId when there is no name.</summary>
		[XmlIgnore]
		public string Caption
		{
			get { return string.IsNullOrEmpty(CommonName) ? BranchId : CommonName; }
		}

		/// <summary>Text shown in trees and lists: "BranchId Caption" (or only the caption).</summary>
		[XmlIgnore]
		public string Description
		{
			get { return string.IsNullOrEmpty(BranchId) || BranchId == Caption ? Caption : BranchId + " " + Caption; }
		}

		/// <summary>Advances and returns the running number for the next ESR reference.</summary>
		public long getNextLaufnummer()
		{
			return ++Laufnummer;
		}

		public CPTerminal GetTerminal(string terminalId)
		{
			return Terminals.Find(t => t.TerminalId == terminalId);
		}

		public int CompareTo(object obj)
		{
			CPBranch other = obj as CPBranch;
			return other == null ? 1 : string.Compare(Description, other.Description, StringComparison.CurrentCultureIgnoreCase);
		}

		public override bool Equals(object obj)
		{
			CPBranch other = obj as CPBranch;
			return other != null && LocationId == other.LocationId;
		}

		public override int GetHashCode()
		{
			return LocationId == null ? 0 : LocationId.GetHashCode();
		}

		public override string ToString()
		{
			return Description;
		}
	}
}
