/*
 * Kinds of electronic documents; EDocuments records one as its Type.
 */
namespace FIBUExport.Connectivity
{
	public enum EDocType
	{
		Receipt,
		BankDocument
	}
}
