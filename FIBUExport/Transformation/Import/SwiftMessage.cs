using System;
using System.Collections.Generic;

namespace FIBUExport.Transformation.Import
{
	/// <summary>
	/// One MT940 statement (sheet): reference (:20:), account (:25:), statement and sheet number
	/// (:28C:), opening (:60F:/:60M:) and closing balance (:62F:/:62M:) and its lines (:61: with :86:).
	/// Balances are signed: credit positive, debit negative.
	/// </summary>
	public class SwiftMessage
	{
		public SwiftMessage()
		{
			Reference = string.Empty;
			AccountId = string.Empty;
			AuszugsNr = string.Empty;
			BlattNr = string.Empty;
			Currency = string.Empty;
			FileName = string.Empty;
			SwiftUmsaetze = new List<SwiftUmsatz>();
		}

		public string FileName { get; set; }

		public string Reference { get; set; }

		public string AccountId { get; set; }

		/// <summary>Statement number.</summary>
		public string AuszugsNr { get; set; }

		/// <summary>Sheet (sequence) number, empty when the statement has none.</summary>
		public string BlattNr { get; set; }

		public string Currency { get; set; }

		public decimal OpeningBalance { get; set; }

		public DateTime OpeningBalanceDate { get; set; }

		public decimal ClosingBalance { get; set; }

		public DateTime ClosingBalanceDate { get; set; }

		/// <summary>True when the statement carries a closing balance.</summary>
		public bool HasClosingBalance { get; set; }

		public List<SwiftUmsatz> SwiftUmsaetze { get; private set; }

		public int SwiftUmsaetzCount
		{
			get { return SwiftUmsaetze.Count; }
		}
	}
}
