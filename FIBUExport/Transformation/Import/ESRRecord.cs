using System;

namespace FIBUExport.Transformation.Import
{
	/// <summary>
	/// One credit record (type 3, 100 characters) of an ESR v11 file. Columns (1-based):
	/// 1-3 transaction code, 4-12 participant number, 13-39 reference number, 40-49 amount in
	/// cents, 50-59 deposit reference, 60-65 deposit date, 66-71 processing date, 72-77 credit
	/// date (all YYMMDD), 78-86 microfilm number, 87 reject code, 88-96 reserve, 97-100 charges
	/// in cents. A transaction code ending in 5 is a reversal (negative amount).
	/// </summary>
	public class ESRRecord
	{
		public string TransactionCode { get; set; }

		public string ParticipantNumber { get; set; }

		public string ReferenceNumber { get; set; }

		/// <summary>In francs, negative for a reversal.</summary>
		public decimal Amount { get; set; }

		public string DepositReference { get; set; }

		public DateTime DepositDate { get; set; }

		public DateTime ProcessingDate { get; set; }

		public DateTime CreditDate { get; set; }

		public decimal Charges { get; set; }

		public bool IsReversal
		{
			get { return TransactionCode.EndsWith("5"); }
		}

		/// <summary>
		/// The branch number inside the reference: the nine digits before the running number
		/// (11 digits) and the check digit, as the payment-slip wizard writes them.
		/// </summary>
		public long BranchNumber
		{
			get
			{
				long number;
				return ReferenceNumber.Length >= 21 && long.TryParse(ReferenceNumber.Substring(ReferenceNumber.Length - 21, 9), out number) ? number : -1;
			}
		}

		public static ESRRecord Parse(string line)
		{
			ESRRecord record = new ESRRecord
			{
				TransactionCode = line.Substring(0, 3),
				ParticipantNumber = line.Substring(3, 9),
				ReferenceNumber = line.Substring(12, 27).Trim(),
				Amount = long.Parse(line.Substring(39, 10)) / 100m,
				DepositReference = line.Substring(49, 10).Trim(),
				DepositDate = ParseDate(line.Substring(59, 6)),
				ProcessingDate = ParseDate(line.Substring(65, 6)),
				CreditDate = ParseDate(line.Substring(71, 6)),
				Charges = line.Substring(96, 4).Trim().Length > 0 ? long.Parse(line.Substring(96, 4)) / 100m : 0m
			};
			if (record.IsReversal)
			{
				record.Amount = -record.Amount;
			}
			return record;
		}

		/// <summary>YYMMDD (years 2000-2099).</summary>
		public static DateTime ParseDate(string yymmdd)
		{
			return new DateTime(2000 + int.Parse(yymmdd.Substring(0, 2)), int.Parse(yymmdd.Substring(2, 2)), int.Parse(yymmdd.Substring(4, 2)));
		}
	}
}
