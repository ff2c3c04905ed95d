namespace FIBUExport.Connectivity
{
	/// <summary>Waits for a bank's key medium and checks key files found on it or chosen by hand.</summary>
	public interface IReadKeyMedium
	{
		/// <summary>Stops waiting for the medium.</summary>
		void CancelWaitForKeyMedium();

		/// <summary>Takes a file the user chose instead (and stops waiting) when it is one of the medium's files.</summary>
		bool ChooseFileManually(string path);

		/// <summary>True when the file is one of the medium's files.</summary>
		bool CheckKeyFile(string path);
	}
}
