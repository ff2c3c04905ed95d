using System.Collections.Generic;
using System.Xml.Serialization;

namespace FIBUExport.Configuration.Bankware
{
	/// <summary>
	/// The banks connectors can be set up for (banks.xml), each with the key page of its banking
	/// software. A pool without stored banks offers one bank of each key-page kind.
	/// </summary>
	public class BankPool
	{
		private List<Bank> banks = new List<Bank>();

		[XmlIgnore]
		public List<Bank> Banks
		{
			get
			{
				if (banks.Count == 0)
				{
					banks.AddRange(Defaults());
				}
				return banks;
			}
			set { banks = value ?? new List<Bank>(); }
		}

		/// <summary>The stored banks (read by the XML serializer as a whole).</summary>
		[XmlArray("Banks")]
		public Bank[] BankList
		{
			get { return Banks.ToArray(); }
			set { Banks = new List<Bank>(value ?? new Bank[0]); }
		}

		/// <summary>The bank with this Id, or null.</summary>
		public Bank GetBank(string id)
		{
			return Banks.Find(b => b.Id == id);
		}

		private static IEnumerable<Bank> Defaults()
		{
			yield return Make("UBS", "UBS KeyDirect", "UBSKeyDirectControl", false);
			yield return Make("ZKB", "ZKB eLink", "ZKBeLinkControl", false);
			yield return Make("InterSystem", "InterSystem", "InterSystemControl", false);
			yield return Make("InBOX", "InBOX", "InBOXControl", true);
		}

		private static Bank Make(string id, string name, string keyPage, bool passwordBased)
		{
			return new Bank
			{
				Id = id,
				Name = name,
				Bankware = new ConnectivityFolder.Bankware { IKeyPage = keyPage, MT940 = true, eDocs = true, PasswordBased = passwordBased }
			};
		}
	}
}
