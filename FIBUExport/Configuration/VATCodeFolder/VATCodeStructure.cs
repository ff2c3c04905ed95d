using System.Collections.Generic;
using System.Linq;

namespace FIBUExport.Configuration.VATCodeFolder
{
	/// <summary>The client's VAT codes (vatcodes.xml); one per code, adding a stored code again changes nothing.</summary>
	public class VATCodeStructure
	{
		public VATCodeStructure()
		{
			VATCodes = new List<VATCode>();
		}

		public List<VATCode> VATCodes { get; set; }

		public void AddVATCode(VATCode vatCode)
		{
			if (vatCode == null || VATCodes.Contains(vatCode))
				return;
			VATCodes.Add(vatCode);
		}

		public void RemoveVATCode(VATCode vatCode)
		{
			VATCodes.Remove(vatCode);
		}

		/// <summary>The VAT code with this code (case-insensitive), or null.</summary>
		public VATCode GetByVATCode(string code)
		{
			if (code == null)
				return null;
			return VATCodes.Find(v => string.Equals(v.Code, code.Trim(), System.StringComparison.OrdinalIgnoreCase));
		}

		/// <summary>True when a booking rule (or one of its detail or single rules) uses the VAT code.</summary>
		public bool IsVATCodeInRule(VATCode vatCode)
		{
			return RuleUsage.AllSides().Any(side => side.VATRequired && side.VATCodeGuid == vatCode.Guid);
		}
	}
}
