using System.Collections.Generic;

namespace FIBUExport.Configuration.Bankware
{
	/// <summary>The banks connectors can be set up for (bankwares.xml).</summary>
	public class BankPool
	{
		public BankPool()
		{
			Banks = new List<Bank>();
		}

		public List<Bank> Banks { get; set; }

		/// <summary>The bank with this Id, or null.</summary>
		public Bank GetBank(string id)
		{
			return Banks.Find(b => b.Id == id);
		}
	}
}
