using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using FIBUExport.Transformation.Import.DTA;

namespace FIBUExport.Transformation.Export.DTA
{
	/// <summary>
	/// Writes a Swiss DTA payment file: one TA 836 record (IBAN payment, five segments) per
	/// payment and a closing TA 890 total record. Every segment is 128 characters, lines end with
	/// CR LF, the text is ISO 8859-1. Each record starts with the 51-character header: processing
	/// date (000000), beneficiary's bank clearing (blank), output sequence (00000), creation date,
	/// ordering party's bank clearing, sender identification, entry sequence number, transaction
	/// type, payment type (0) and processing flag (0). The sender identification is the clearing
	/// number, zero-padded to five digits.
	/// </summary>
	public class DTAExport
	{
		private const int AddressLength = 35;

		private readonly string clearingNo;
		private readonly string account;

		public DTAExport(string clearingNo, string account)
		{
			this.clearingNo = (clearingNo ?? string.Empty).Trim();
			this.account = (account ?? string.Empty).Trim();
		}

		/// <summary>
		/// Writes the payments with the ordering party's address (3 lines), the purpose (3 lines, the
		/// same for every payment), the charges rule (0 = all charges to the ordering party, 1 = all
		/// to the beneficiary, 2 = shared) and the execution date (yyMMdd) as value date.
		/// </summary>
		public void writeDTA(string file, List<DTAPayment> payments, string[] address, string[] purpose, int charges, string executionDate)
		{
			string created = DateTime.Today.ToString("yyMMdd");
			string sender = Field(clearingNo.PadLeft(5, '0'), 5);
			StringBuilder dta = new StringBuilder();
			int sequence = 0;
			foreach (DTAPayment payment in payments)
			{
				sequence++;
				bool hasBic = !string.IsNullOrEmpty(payment.BIC);
				Segment(dta, "01", Header(created, clearingNo, sender, sequence, "836"), sender,
					sequence.ToString("D11"), Field(account, 24), Field(executionDate, 6), Field(payment.Currency, 3),
					Field(Amount(payment.Amount), 15), Blank(11));
				Segment(dta, "02", Blank(12), Address(address, 0), Address(address, 1), Address(address, 2), Blank(9));
				Segment(dta, "03", hasBic ? "A" : "D", Field(hasBic ? payment.BIC : string.Empty, AddressLength),
					Blank(AddressLength), Field(payment.IBAN, 34), Blank(21));
				Segment(dta, "04", Field(payment.Name, AddressLength), Field(payment.Address1, AddressLength),
					Field(payment.Address2, AddressLength), Blank(21));
				Segment(dta, "05", "U", Address(purpose, 0), Address(purpose, 1), Address(purpose, 2),
					Math.Max(0, Math.Min(2, charges)).ToString(), Blank(19));
			}
			Segment(dta, "01", Header(created, string.Empty, sender, sequence + 1, "890"),
				Field(Amount(payments.Sum(p => p.Amount)), 16), Blank(59));
			File.WriteAllText(file, dta.ToString(), Encoding.GetEncoding("ISO-8859-1"));
		}

		private static string Header(string created, string clearing, string sender, int sequence, string type)
		{
			return "000000" + Blank(12) + "00000" + created + Field(clearing, 7) + sender + sequence.ToString("D5") + type + "00";
		}

		private static void Segment(StringBuilder dta, params string[] fields)
		{
			dta.Append(string.Concat(fields)).Append("\r\n");
		}

		/// <summary>Amount with a decimal comma, e.g. 1234.5 -> "1234,50".</summary>
		private static string Amount(decimal amount)
		{
			return amount.ToString("0.00", CultureInfo.InvariantCulture).Replace('.', ',');
		}

		private static string Address(string[] lines, int index)
		{
			return Field(lines != null && index < lines.Length ? lines[index] : string.Empty, AddressLength);
		}

		/// <summary>Left-aligned, blank-filled and cut to the length.</summary>
		private static string Field(string value, int length)
		{
			value = (value ?? string.Empty).Replace("\r", " ").Replace("\n", " ");
			return value.Length > length ? value.Substring(0, length) : value.PadRight(length);
		}

		private static string Blank(int length)
		{
			return new string(' ', length);
		}
	}
}
