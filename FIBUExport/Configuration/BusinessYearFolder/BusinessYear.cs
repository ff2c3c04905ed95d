/*
 * Holds one fiscal year's identifier and date range; a new instance spans January 1 to December 31
 * of today's year, both at midnight.
 */
using System;

namespace FIBUExport.Configuration.BusinessYearFolder
{
	/// <summary>A business (fiscal) year: a named date range. Ordered by start date.</summary>
	public class BusinessYear : IComparable
	{
		public BusinessYear()
		{
			Identifier = "";
			StartDateTime = new DateTime(DateTime.Today.Year, 1, 1);
			EndDateTime = new DateTime(DateTime.Today.Year, 12, 31);
		}

		public string Identifier { get; set; }

		public DateTime StartDateTime { get; set; }

		public DateTime EndDateTime { get; set; }

		public int CompareTo(object obj)
		{
			BusinessYear other = obj as BusinessYear;
			// Null or a non-BusinessYear returns 1, so it sorts first; years with equal start
			// dates compare as 0.
			return other == null ? 1 : StartDateTime.CompareTo(other.StartDateTime);
		}

		public override string ToString()
		{
			return Identifier;
		}
	}
}
