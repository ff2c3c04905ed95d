using System.Collections.Generic;

namespace FIBUExport.Configuration
{
	/// <summary>The migration tasks already done on a client's configuration (migration.xml).</summary>
	public class MigrationState
	{
		public MigrationState()
		{
			DoneTasks = new List<MigrationTask>();
		}

		public List<MigrationTask> DoneTasks { get; set; }
	}
}
