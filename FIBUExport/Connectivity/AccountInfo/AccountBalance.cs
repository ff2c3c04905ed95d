using System;
using System.Globalization;
using System.Xml.Serialization;

namespace FIBUExport.Connectivity.AccountInfo
{
	/// <summary>
	/// The latest closing balance (:62F:) of one bank account (:25:); Address is the bank's
	/// identification (the part of :25: before '/'), which the user may change.
	/// </summary>
	public class AccountBalance
	{
		public AccountBalance()
		{
			Address = string.Empty;
			AccountNo = string.Empty;
			Currency = string.Empty;
		}

		public string Address { get; set; }

		public string AccountNo { get; set; }

		public decimal Amount { get; set; }

		public string Currency { get; set; }

		/// <summary>Date of the balance.</summary>
		public DateTime Valuta { get; set; }

		/// <summary>Amount with thousands separator (') and two decimals.</summary>
		[XmlIgnore]
		public string FormattedAmount
		{
			get
			{
				NumberFormatInfo format = new NumberFormatInfo { NumberGroupSeparator = "'", NumberDecimalSeparator = "." };
				return Amount.ToString("#,##0.00", format);
			}
		}
	}
}
