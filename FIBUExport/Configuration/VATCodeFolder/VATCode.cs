using System;

namespace FIBUExport.Configuration.VATCodeFolder
{
	/// <summary>
	/// A VAT code of the accounting program. Rules refer to it by Guid; AccountNo names the VAT account by
	/// its number. Ordered by code.
	/// </summary>
	public class VATCode : IComparable
	{
		public VATCode()
		{
			Guid = Guid.NewGuid();
			Code = "";
			Description = "";
			AccountNo = "";
			Coefficient = 1m;
		}

		public Guid Guid { get; set; }

		public string Code { get; set; }

		public string Description { get; set; }

		/// <summary>Rate in percent.</summary>
		public decimal Rate { get; set; }

		/// <summary>Share of the rate that applies (greater than 0).</summary>
		public decimal Coefficient { get; set; }

		public VATType VATType { get; set; }

		public string AccountNo { get; set; }

		public int CompareTo(object obj)
		{
			VATCode other = obj as VATCode;
			return other == null ? 1 : string.Compare(Code, other.Code, StringComparison.OrdinalIgnoreCase);
		}

		public override bool Equals(object obj)
		{
			VATCode other = obj as VATCode;
			return other != null && Guid == other.Guid;
		}

		public override int GetHashCode()
		{
			return Guid.GetHashCode();
		}

		public override string ToString()
		{
			return Code;
		}
	}
}
