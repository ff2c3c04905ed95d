using System;
using System.Xml.Serialization;
using FIBUExport.Configuration;
using FIBUExport.Configuration.ConnectivityFolder;

namespace FIBUExport.Connectivity.PaymentInfo
{
	/// <summary>A payment file handed to a bank (ReferenceId) and the bank's last known status of it.</summary>
	public class PaymentFileInfo
	{
		public PaymentFileInfo()
		{
			ReferenceId = string.Empty;
			FileName = string.Empty;
			FileStatus = string.Empty;
		}

		[XmlIgnore]
		public bool Selected { get; set; }

		public string ReferenceId { get; set; }

		public string FileName { get; set; }

		public string FileStatus { get; set; }

		public decimal Amount { get; set; }

		public int ExecutedCount { get; set; }

		public int PendingCount { get; set; }

		public int FailedCount { get; set; }

		public DateTime EntryDate { get; set; }

		public DateTime LastUpdateDate { get; set; }

		public Guid ConnectorGuid { get; set; }

		/// <summary>The connector of the current client's pool the file went through, or null.</summary>
		[XmlIgnore]
		public Connector Connector
		{
			get { return FibuSyncConfiguration.Instance.ConnectorPool.Connectors.Find(c => c.Guid == ConnectorGuid); }
		}
	}
}
