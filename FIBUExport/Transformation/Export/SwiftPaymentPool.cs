using System.Collections.Generic;
using System.Linq;
using FIBUExport.Configuration;
using FIBUExport.Transformation.Import;

namespace FIBUExport.Transformation.Export
{
	/// <summary>
	/// The statement lines of the debitor payments a review left unresolved (SwiftPayment.SaveAndRemove),
	/// kept per client in swiftpayments.xml (CONFIG_PATH) and taken again by the next Swift transformation.
	/// </summary>
	public class SwiftPaymentPool
	{
		public const string FILE_NAME = "swiftpayments.xml";

		private static SwiftPaymentPool instance;

		public SwiftPaymentPool()
		{
			Umsaetze = new List<SwiftUmsatz>();
		}

		public List<SwiftUmsatz> Umsaetze { get; set; }

		public static SwiftPaymentPool Instance
		{
			get
			{
				if (instance == null)
				{
					Reload();
				}
				return instance;
			}
		}

		/// <summary>Reads the pool of the current client (empty when it has none).</summary>
		public static void Reload()
		{
			instance = (SwiftPaymentPool)FibuSyncConfiguration.readPool(MasterConfiguration.Instance.FibuPath.CONFIG_PATH, FILE_NAME, typeof(SwiftPaymentPool));
		}

		public void Save()
		{
			FibuSyncConfiguration.Instance.serializePool(FILE_NAME, this);
		}

		/// <summary>True when both are the same statement line (account, statement, dates, amount, references, text).</summary>
		public static bool SameLine(SwiftUmsatz a, SwiftUmsatz b)
		{
			return a.GetUmsatzProperties().SequenceEqual(b.GetUmsatzProperties());
		}
	}
}
