using System.Collections;
using System.Linq;
using System.Xml.Serialization;

namespace FIBUExport.Configuration.VoucherNumberFolder
{
	/// <summary>The client's voucher number sequences (vouchernumbers.xml).</summary>
	public class VoucherNumberPool
	{
		public VoucherNumberPool()
		{
			VoucherNumbers = new ArrayList();
		}

		[XmlArrayItem(typeof(VoucherNumber))]
		public ArrayList VoucherNumbers { get; set; }

		public void AddVoucherNumber(VoucherNumber voucherNumber)
		{
			if (voucherNumber != null && !VoucherNumbers.Contains(voucherNumber))
				VoucherNumbers.Add(voucherNumber);
		}

		public void RemoveVoucherNumber(VoucherNumber voucherNumber)
		{
			VoucherNumbers.Remove(voucherNumber);
		}

		/// <summary>The sequence with this name (trimmed, case-insensitive), or null.</summary>
		public VoucherNumber GetByName(string name)
		{
			string wanted = (name ?? "").Trim();
			foreach (VoucherNumber voucherNumber in VoucherNumbers)
			{
				if (string.Equals(voucherNumber.Name, wanted, System.StringComparison.CurrentCultureIgnoreCase))
					return voucherNumber;
			}
			return null;
		}

		/// <summary>True when a booking rule takes its voucher numbers from this sequence.</summary>
		public bool IsVoucherNumberInRule(VoucherNumber voucherNumber)
		{
			return RuleUsage.AllRules().Any(rule => voucherNumber.Equals(rule.VoucherNumber));
		}
	}
}
