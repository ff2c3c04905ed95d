using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using FIBUExport.Configuration;

namespace FIBUExport.Connectivity.PaymentInfo
{
	/// <summary>
	/// The payment files the client handed to its banks, kept in paymentfiles.xml (CONFIG_PATH; read
	/// again when the client changes). Add takes a new file or the bank's new status of a known one.
	/// </summary>
	public class PaymentFileInfoPool
	{
		public const string FILE_NAME = "paymentfiles.xml";

		private static PaymentFileInfoPool instance;
		private static string loadedFrom;

		public PaymentFileInfoPool()
		{
			PaymentFileInfos = new List<PaymentFileInfo>();
		}

		public List<PaymentFileInfo> PaymentFileInfos { get; set; }

		/// <summary>Called after each change.</summary>
		[XmlIgnore]
		public Action ListHasChanged { get; set; }

		public static PaymentFileInfoPool Instance
		{
			get
			{
				string folder = MasterConfiguration.Instance.FibuPath.CONFIG_PATH;
				if (instance == null || loadedFrom != folder)
				{
					Action listeners = instance != null ? instance.ListHasChanged : null;
					instance = (PaymentFileInfoPool)FibuSyncConfiguration.readPool(folder, FILE_NAME, typeof(PaymentFileInfoPool));
					instance.ListHasChanged = listeners;
					loadedFrom = folder;
				}
				return instance;
			}
		}

		/// <summary>info: a PaymentFileInfo or a list of them, of the connector with this Guid.</summary>
		public void Add(Guid connectorGuid, object info)
		{
			IEnumerable<PaymentFileInfo> infos = info as PaymentFileInfo != null ? new[] { (PaymentFileInfo)info }
				: ((info as System.Collections.IEnumerable) ?? new object[0]).OfType<PaymentFileInfo>();
			foreach (PaymentFileInfo update in infos)
			{
				PaymentFileInfo known = PaymentFileInfos.Find(p => p.ReferenceId == update.ReferenceId && p.ConnectorGuid == connectorGuid);
				if (known == null)
				{
					update.ConnectorGuid = connectorGuid;
					PaymentFileInfos.Add(update);
					continue;
				}
				known.FileStatus = update.FileStatus;
				known.ExecutedCount = update.ExecutedCount;
				known.PendingCount = update.PendingCount;
				known.FailedCount = update.FailedCount;
				known.LastUpdateDate = update.LastUpdateDate;
			}
			FibuSyncConfiguration.Instance.serializePool(FILE_NAME, this);
			if (ListHasChanged != null)
			{
				ListHasChanged();
			}
		}
	}
}
