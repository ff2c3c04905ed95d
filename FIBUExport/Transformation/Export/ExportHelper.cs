using System;
using System.Collections.Generic;
using System.Linq;
using FIBUExport.Configuration;

namespace FIBUExport.Transformation.Export
{
	/// <summary>
	/// Knows every export format of the program and hands out the one the client's settings
	/// select (Settings.ExportFormat holds its Guid).
	/// </summary>
	public class ExportHelper
	{
		private static ExportHelper instance;
		private static readonly object instanceLock = new object();

		private readonly List<Export> implementations;

		private ExportHelper()
		{
			implementations = new List<Export>
			{
				new GenericXMLExport.GenericXMLExport(),
				new DelimitedExport()
			};
		}

		public static ExportHelper Instance
		{
			get
			{
				lock (instanceLock)
				{
					if (instance == null)
					{
						instance = new ExportHelper();
					}
					return instance;
				}
			}
		}

		/// <summary>
		/// Set to true (e.g. when another client is loaded) to build the helper anew on next use.
		/// </summary>
		public static bool ReleaseInstance
		{
			set
			{
				if (value)
				{
					lock (instanceLock)
					{
						instance = null;
					}
				}
			}
		}

		/// <summary>
		/// A new instance of the format Settings.ExportFormat names, or null when none is chosen.
		/// </summary>
		public Export getExportInstance()
		{
			Export export = getExportByGuid(Convert.ToString(FibuSyncConfiguration.Instance.Settings.ExportFormat));
			return export != null ? (Export)Activator.CreateInstance(export.GetType()) : null;
		}

		public Export getExportByGuid(string guid)
		{
			if (string.IsNullOrEmpty(guid))
			{
				return null;
			}
			return implementations.FirstOrDefault(x => string.Equals(x.Guid, guid, StringComparison.OrdinalIgnoreCase));
		}

		public Export[] getVisibleExportImplementations()
		{
			return implementations.Where(x => x.Visible).ToArray();
		}

		public List<Export> getExportList(ExportGroup group)
		{
			return implementations.Where(x => x.ExportGroup == group).ToList();
		}

		/// <summary>
		/// The elements of the chosen format (empty when no format is chosen).
		/// </summary>
		public Dictionary<int, ElementInfo> getExportElements()
		{
			Export export = getExportInstance();
			return export != null ? export.GetElements() : new Dictionary<int, ElementInfo>();
		}

		public bool IsVatAccountRequired
		{
			get
			{
				Export export = getExportInstance();
				return export != null && export.IsVatAccountRequired;
			}
		}

		public bool IsKeyCurrenyAmountRequired
		{
			get
			{
				Export export = getExportInstance();
				return export != null && export.IsKeyCurrenyAmountRequired;
			}
		}
	}
}
