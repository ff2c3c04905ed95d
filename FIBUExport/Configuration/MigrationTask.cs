namespace FIBUExport.Configuration
{
	/// <summary>
	/// The one-off tasks that bring a client's configuration up to date, in the order they run.
	/// None ends the list.
	/// </summary>
	public enum MigrationTask
	{
		None,
		/// <summary>A client without configuration files gets the default configuration written.</summary>
		InitialConfiguration,
		/// <summary>The client's working folders and the preview style sheet are created.</summary>
		ClientFolders
	}
}
