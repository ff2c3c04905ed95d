/*
 * Contract of a bank connector: it states its receiving options and supported functions. Its
 * receive calls return a Result and hand back the received file or documents through ref
 * parameters.
 */
namespace FIBUExport.Connectivity
{
	/// <summary>A connector's link to its bank.</summary>
	public interface IConnector
	{
		Options ReceivingOptions { get; }

		SupportedFunction SupportedFunctions { get; }

		/// <summary>Text of the last operation's outcome.</summary>
		string LastMessage { get; }

		Result ReceiveMT940File(string password, ReceivingOptions options, ref string file);

		Result ReceiveESR(string password, ref string file);

		Result ReceiveEDocuments(string password, ref EDocuments documents);

		object UploadDtaFile(string password, string file);

		object GetUploadFileInfo(string password, string referenceId);

		void AbortProcess();

		void CloseConnection();
	}
}
