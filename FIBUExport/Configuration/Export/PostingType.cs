/*
 * Posting modes of a rule; a new EFTBookingRule starts with SINGLE.
 */
namespace FIBUExport.Configuration.Export
{
	public enum PostingType
	{
		SINGLE,
		aggregated_WITH_product,
		aggregated_WITHOUT_branch,
		Grouped,
		SOLL_POSTING,
		HABEN_POSTING
	}
}
