using System.Collections.Generic;

namespace FIBUExport.Configuration.BusinessYearFolder
{
	/// <summary>The client's business years (businessyears.xml): unique identifiers, no overlapping ranges.</summary>
	public class BusinessYearPool
	{
		public BusinessYearPool()
		{
			BusinessYears = new List<BusinessYear>();
		}

		public List<BusinessYear> BusinessYears { get; set; }

		public void AddBusinessYear(BusinessYear businessYear)
		{
			if (businessYear != null && !BusinessYears.Contains(businessYear))
				BusinessYears.Add(businessYear);
		}

		public void RemoveBusinessYear(BusinessYear businessYear)
		{
			BusinessYears.Remove(businessYear);
		}

		/// <summary>True when a stored year has this identifier (trimmed, case-insensitive).</summary>
		public bool IsBusinessYearNameInUse(string identifier)
		{
			string name = (identifier ?? "").Trim().ToUpper();
			return BusinessYears.Exists(b => (b.Identifier ?? "").Trim().ToUpper() == name);
		}

		/// <summary>True when the year's date range meets the range of another stored year (itself excluded).</summary>
		public bool IsOverlappingExistingBusinessYears(BusinessYear businessYear)
		{
			return BusinessYears.Exists(b => !ReferenceEquals(b, businessYear)
				&& b.StartDateTime.Date <= businessYear.EndDateTime.Date
				&& businessYear.StartDateTime.Date <= b.EndDateTime.Date);
		}
	}
}
