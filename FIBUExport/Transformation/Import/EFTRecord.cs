using System;
using System.Globalization;
using System.Xml.Linq;

namespace FIBUExport.Transformation.Import
{
	/// <summary>
	/// One record of an EFT financial file: a card transaction (element Transaction) or a
	/// settlement of the acquirer (element Settlement). The layout is described in the README
	/// ("EFT data files").
	/// </summary>
	public class EFTRecord
	{
		public const string TRANSACTION = "Transaction";
		public const string SETTLEMENT = "Settlement";

		/// <summary>Transaction or Settlement.</summary>
		public string Kind { get; set; }
		public long Seq { get; set; }
		public string Client { get; set; }
		public string LocationId { get; set; }
		public string TerminalId { get; set; }
		public int ProductId { get; set; }
		public string Currency { get; set; }
		/// <summary>Transaction date (for a settlement: the day it settles).</summary>
		public DateTime Date { get; set; }
		/// <summary>Date the deposit is posted to the merchant (defaults to Date).</summary>
		public DateTime PostingDate { get; set; }
		/// <summary>Date of the payment to the merchant (defaults to PostingDate).</summary>
		public DateTime PaymentDate { get; set; }
		public decimal Amount { get; set; }
		public decimal Debit { get; set; }
		public decimal Commission { get; set; }
		public decimal ReturnedCommission { get; set; }
		public decimal Fee { get; set; }
		public decimal Agency { get; set; }
		public decimal Reserve { get; set; }
		/// <summary>Amount paid out as reported (defaults to Arithmetical).</summary>
		public decimal Payment { get; set; }
		public string ReimbursementNo { get; set; }
		public string Card { get; set; }
		public string AID { get; set; }

		/// <summary>
		/// Amount less debits, commission, fee, agency share and reserve.
		/// </summary>
		public decimal Arithmetical
		{
			get { return Amount - Debit - Commission - Fee - Agency - Reserve; }
		}

		public static EFTRecord Parse(XElement element)
		{
			EFTRecord record = new EFTRecord();
			record.Kind = element.Name.LocalName;
			record.Seq = (long)ParseDecimal(element, "Seq");
			record.Client = Text(element, "Client");
			record.LocationId = Text(element, "LocationId");
			record.TerminalId = Text(element, "TerminalId");
			record.ProductId = (int)ParseDecimal(element, "ProductId");
			record.Currency = Text(element, "Currency");
			record.Date = ParseDate(element, "Date", DateTime.MinValue);
			record.PostingDate = ParseDate(element, "PostingDate", record.Date);
			record.PaymentDate = ParseDate(element, "PaymentDate", record.PostingDate);
			record.Amount = ParseDecimal(element, "Amount");
			record.Debit = ParseDecimal(element, "Debit");
			record.Commission = ParseDecimal(element, "Commission");
			record.ReturnedCommission = ParseDecimal(element, "ReturnedCommission");
			record.Fee = ParseDecimal(element, "Fee");
			record.Agency = ParseDecimal(element, "Agency");
			record.Reserve = ParseDecimal(element, "Reserve");
			record.Payment = element.Attribute("Payment") != null ? ParseDecimal(element, "Payment") : record.Arithmetical;
			record.ReimbursementNo = Text(element, "ReimbursementNo");
			record.Card = Text(element, "Card");
			record.AID = Text(element, "AID");
			return record;
		}

		private static string Text(XElement element, string name)
		{
			XAttribute attribute = element.Attribute(name);
			return attribute != null ? attribute.Value.Trim() : string.Empty;
		}

		private static decimal ParseDecimal(XElement element, string name)
		{
			string text = Text(element, name);
			return text.Length == 0 ? 0m : decimal.Parse(text, NumberStyles.Number, CultureInfo.InvariantCulture);
		}

		private static DateTime ParseDate(XElement element, string name, DateTime fallback)
		{
			string text = Text(element, name);
			return text.Length == 0 ? fallback : DateTime.Parse(text, CultureInfo.InvariantCulture, DateTimeStyles.None);
		}
	}
}
