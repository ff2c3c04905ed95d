using System;
using System.Collections.Generic;

namespace FIBUExport.Configuration.Export.CSV
{
	/// <summary>
	/// All CSV layouts of a client.
	/// </summary>
	public class CSVConfigPool
	{
		private List<CSVConfig> csvConfigs = new List<CSVConfig>();

		public List<CSVConfig> CSVConfigs
		{
			get { return csvConfigs; }
			set { csvConfigs = value ?? new List<CSVConfig>(); }
		}

		/// <summary>Adds the layout, or replaces the stored layout with the same Guid.</summary>
		public void AddCSVConfig(CSVConfig csvConfig)
		{
			if (csvConfig == null)
				return;
			int index = csvConfigs.FindIndex(c => c.Guid == csvConfig.Guid);
			if (index < 0)
				csvConfigs.Add(csvConfig);
			else
				csvConfigs[index] = csvConfig;
		}

		public void RemoveCSVConfig(CSVConfig csvConfig)
		{
			if (csvConfig != null)
				csvConfigs.RemoveAll(c => c.Guid == csvConfig.Guid);
		}

		public CSVConfig GetCSVConfig(Guid guid)
		{
			return csvConfigs.Find(c => c.Guid == guid);
		}
	}
}
