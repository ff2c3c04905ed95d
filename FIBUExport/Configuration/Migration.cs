using System;
using System.IO;
using System.Linq;

namespace FIBUExport.Configuration
{
	/// <summary>
	/// Runs the migration tasks on the current configuration: GetTask names the next task not yet
	/// done, DoTask does it and records it as done (also when it changed nothing), so no task is
	/// offered twice and the list ends with None.
	/// </summary>
	public static class Migration
	{
		public const string FILE_NAME = "migration.xml";
		public const string STYLE_SHEET = "style.css";

		public static MigrationTask GetTask()
		{
			MigrationState state = FibuSyncConfiguration.Instance.MigrationState;
			foreach (MigrationTask task in Enum.GetValues(typeof(MigrationTask)))
			{
				if (task != MigrationTask.None && !state.DoneTasks.Contains(task))
				{
					return task;
				}
			}
			return MigrationTask.None;
		}

		/// <summary>Does the task; true when it changed the configuration.</summary>
		public static bool DoTask(MigrationTask task)
		{
			FibuSyncConfiguration config = FibuSyncConfiguration.Instance;
			if (task == MigrationTask.None || config.MigrationState.DoneTasks.Contains(task))
			{
				return false;
			}
			config.MigrationState.DoneTasks.Add(task);
			FibuPath paths = MasterConfiguration.Instance.FibuPath;
			switch (task)
			{
				case MigrationTask.InitialConfiguration:
					if (Directory.Exists(paths.CONFIG_PATH) && Directory.GetFiles(paths.CONFIG_PATH, "*.xml").Any(f => Path.GetFileName(f) != FILE_NAME))
					{
						return false;
					}
					// a new client imports from and exports to its own folder and keeps its receipts in Receipts/
					config.Settings.ImportPath = config.Settings.ExportPath = paths.ACTUAL_FULL_PATH;
					config.Settings.ReceiptPath = paths.RECEIPT_PATH;
					config.serialize();
					return true;
				case MigrationTask.ClientFolders:
					paths.createClientDirectories();
					string styleSheet = Path.Combine(paths.PREVIEW_PATH, STYLE_SHEET);
					string shipped = Path.Combine(paths.XSLT_PATH, STYLE_SHEET);
					if (!File.Exists(styleSheet) && File.Exists(shipped))
					{
						File.Copy(shipped, styleSheet);
					}
					return false;
			}
			return false;
		}
	}
}
