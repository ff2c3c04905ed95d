using System;
using System.Collections.Generic;
using System.Linq;
using Abrantix.EFTConnect;
using FIBUExport.Configuration;

namespace FIBUExport.Common
{
	/// <summary>
	/// The card-payment servers (PMS endpoints) of the client and, per server and client, the
	/// sequence number of the last financial data received. Bit n of Settings.ActivePMSFlags marks
	/// endpoint n active; with no bit set the DEFAULT endpoint is the active one.
	/// </summary>
	public static class EftPMS
	{
		private static Settings Settings
		{
			get { return FibuSyncConfiguration.Instance.Settings; }
		}

		/// <summary>
		/// Every endpoint with its active flag.
		/// </summary>
		public static IDictionary<EndpointPMS, bool> GetEndpoints()
		{
			int flags = Settings.ActivePMSFlags;
			Dictionary<EndpointPMS, bool> endpoints = new Dictionary<EndpointPMS, bool>();
			foreach (EndpointPMS pms in Enum.GetValues(typeof(EndpointPMS)))
			{
				endpoints[pms] = (flags & (1 << (int)pms)) != 0 || (flags == 0 && pms == EndpointPMS.DEFAULT);
			}
			return endpoints;
		}

		public static IEnumerable<EndpointPMS> GetActiveEndpoints()
		{
			return GetEndpoints().Where(x => x.Value).Select(x => x.Key).ToList();
		}

		/// <summary>
		/// The clients that data was received for from this endpoint.
		/// </summary>
		public static List<string> GetAllClients(EndpointPMS pms)
		{
			return GetAllClientsWithSeqNo(pms).Select(x => x.Key).ToList();
		}

		public static IEnumerable<KeyValuePair<string, long>> GetAllClientsWithSeqNo(EndpointPMS pms)
		{
			return Numbers.Where(x => x.Endpoint == pms)
				.Select(x => new KeyValuePair<string, long>(x.Client, x.SequenceNo)).ToList();
		}

		/// <summary>
		/// The last sequence number received for the client (0 when none yet).
		/// </summary>
		public static long GetSequenceNo(EndpointPMS pms, string client)
		{
			EftSequenceNumber number = Find(pms, client);
			return number != null ? number.SequenceNo : 0;
		}

		public static void SetSequenceNo(EndpointPMS pms, string client, long sequenceNo)
		{
			EftSequenceNumber number = Find(pms, client);
			if (number == null)
			{
				number = new EftSequenceNumber { Endpoint = pms, Client = client };
				Numbers.Add(number);
			}
			number.SequenceNo = sequenceNo;
		}

		private static List<EftSequenceNumber> Numbers
		{
			get
			{
				if (Settings.EftSequenceNumbers == null)
				{
					Settings.EftSequenceNumbers = new List<EftSequenceNumber>();
				}
				return Settings.EftSequenceNumbers;
			}
		}

		private static EftSequenceNumber Find(EndpointPMS pms, string client)
		{
			return Numbers.FirstOrDefault(x => x.Endpoint == pms && x.Client == client);
		}
	}
}
