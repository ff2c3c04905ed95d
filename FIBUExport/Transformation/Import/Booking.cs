using System;
using System.Collections.Generic;
using FIBUExport.Configuration;
using FIBUExport.Configuration.AccountFolder;
using FIBUExport.Configuration.Export;
using FIBUExport.Configuration.VATCodeFolder;

namespace FIBUExport.Transformation.Import
{
	/// <summary>
	/// One booking made by an import. The booking itself carries the debit side (Element1 = debit
	/// account, Element2..5, VAT); DetailBookings[0] carries the credit side and the booking text.
	/// Imports whose rules name the source account as credit (DCFlag) swap the sides when they
	/// build the booking, so exports always read debit here and credit in DetailBooking.
	/// </summary>
	public class Booking
	{
		public Booking()
		{
			DetailBookings = new List<DetailBooking> { new DetailBooking() };
		}

		public bool Ignore { get; set; }

		public DateTime BookingDate { get; set; }

		/// <summary>
		/// The amount in the booking's currency.
		/// </summary>
		public decimal DecimalAmount { get; set; }

		/// <summary>
		/// The amount in cents (hundredths of the currency unit), the same value as DecimalAmount.
		/// </summary>
		public long Amount
		{
			get { return (long)Math.Round(DecimalAmount * 100m, MidpointRounding.AwayFromZero); }
			set { DecimalAmount = value / 100m; }
		}

		public string Currency { get; set; }

		public Account Element1 { get; set; }

		public string Element2 { get; set; }

		public string Element3 { get; set; }

		public string Element4 { get; set; }

		public string Element5 { get; set; }

		public VATCode VATCode { get; set; }

		public bool VATExclusive { get; set; }

		public bool VATRequired { get; set; }

		/// <summary>
		/// Name (Description) of the rule that made this booking.
		/// </summary>
		public string Rulename { get; set; }

		public List<DetailBooking> DetailBookings { get; set; }

		/// <summary>
		/// The credit side, DetailBookings[0].
		/// </summary>
		public DetailBooking DetailBooking
		{
			get { return DetailBookings[0]; }
			set { DetailBookings[0] = value; }
		}

		public string BookingText
		{
			get { return DetailBooking.BookingText; }
			set { DetailBooking.BookingText = value; }
		}

		public string VoucherNumberString
		{
			get { return DetailBooking.VoucherNumberString; }
			set { DetailBooking.VoucherNumberString = value; }
		}

		/// <summary>
		/// Element 1..5 of the debit side as text (element 1 = account number).
		/// </summary>
		public string GetElement(int index)
		{
			switch (index)
			{
				case 1: return Element1 != null ? Element1.AccountNo : null;
				case 2: return Element2;
				case 3: return Element3;
				case 4: return Element4;
				case 5: return Element5;
			}
			return null;
		}

		/// <summary>
		/// Takes the rule's own side as the debit side when flag is DEBIT, else as the credit side, and
		/// the detail rule as the other side; the credit side gets the booking's currency.
		/// </summary>
		public void SetSides(BookingRuleBasics ruleSide, BookingRuleBasics detail, DCFlagType flag)
		{
			BookingRuleBasics debit = flag == DCFlagType.DEBIT ? ruleSide : detail;
			BookingRuleBasics credit = flag == DCFlagType.DEBIT ? detail : ruleSide;
			Element1 = debit.Element1;
			Element2 = debit.Element2;
			Element3 = debit.Element3;
			Element4 = debit.Element4;
			Element5 = debit.Element5;
			VATCode = debit.VATCode;
			VATExclusive = debit.VATExclusive;
			VATRequired = debit.VATCode != null;
			DetailBooking side = DetailBooking;
			side.Element1 = credit.Element1;
			side.Element2 = credit.Element2;
			side.Element3 = credit.Element3;
			side.Element4 = credit.Element4;
			side.Element5 = credit.Element5;
			side.VATCode = credit.VATCode;
			side.VATExclusive = credit.VATExclusive;
			side.VATRequired = credit.VATCode != null;
			side.Currency = Currency;
		}
	}
}
