/*
 * Sorts connector functions into a receiving group and an upload group.
 */
namespace FIBUExport.Connectivity
{
	public enum FunctionGroup
	{
		ReceiveFunctions,
		UploadFunctions
	}
}
