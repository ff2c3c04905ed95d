using System;
using System.Collections.Generic;
using FIBUExport.Configuration;
using FIBUExport.Configuration.Export;

namespace FIBUExport.Transformation.Import
{
	/// <summary>
	/// One booking made by an import. The booking itself carries the debit side (Element1 = debit
	/// account, Element2..5, VAT); DetailBookings[0] carries the credit side and the booking text.
	/// Imports whose rules name the source account as credit (DCFlag) swap the sides when they
	/// build the booking, so exports always read debit here and credit in DetailBooking.
	/// </summary>
	public class Booking : BookingSide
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
		/// Takes the rule's own side as the debit side when flag is DEBIT, else as the credit side, and
		/// the detail rule as the other side; the credit side gets the booking's currency.
		/// </summary>
		public void SetSides(BookingRuleBasics ruleSide, BookingRuleBasics detail, DCFlagType flag)
		{
			BookingRuleBasics debit = flag == DCFlagType.DEBIT ? ruleSide : detail;
			BookingRuleBasics credit = flag == DCFlagType.DEBIT ? detail : ruleSide;
			SetFrom(debit, debit.Element1, debit.VATCode);
			DetailBooking.SetFrom(credit, credit.Element1, credit.VATCode);
			DetailBooking.Currency = Currency;
		}
	}
}
