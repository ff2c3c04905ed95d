/*
 * Two accounting sides a Swift booking rule can take; new rules default to Creditor.
 */
namespace FIBUExport.Configuration.Export.Swift
{
	public enum AccountingType
	{
		Creditor,
		Debitor
	}
}
