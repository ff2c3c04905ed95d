/*
 * Describes how lines of one CSV layout are booked: which lines a rule takes (filters, priority),
 * which fields give amount, key-currency amount and date, and whether account, VAT code and
 * voucher number are fixed or read per line. The copy constructor lets the base class copy the
 * shared parts, then takes over the CSV settings and rebuilds the filters. AppendOverviewRows adds
 * this rule's rows to the HTML overview through AppendRow.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace FIBUExport.Configuration.Export.CSV
{
	/// <summary>
	/// A rule for the lines of one CSV layout (CsvConfigGuid): which lines (filters, priority), which
	/// fields give amount and date, and the accounts, fixed or per line from a field (…FieldId, "" = fixed).
	/// </summary>
	public class CSVBookingRule : BookingRule
	{
		/// <summary>
		/// The setter swaps null for an empty list, so the copy constructor and AppendOverviewRows
		/// can loop over the filters without a null check.
		/// </summary>
		private List<CSVBookingFilter> bookingFilter = new List<CSVBookingFilter>();

		public CSVBookingRule()
		{
			// An empty field id means the value is fixed on the rule, not read from a CSV field.
			Element1FieldId = string.Empty;
			VATCodeFieldId = string.Empty;
			VoucherNumberFieldId = string.Empty;
			ConsolidationLevel = ConsolidationLevel.NO_COMPOUNDING;
			Priority = 999;
		}

		/// <summary>Copy with a new Id; filters and detail rules copied.</summary>
		public CSVBookingRule(CSVBookingRule source) : base(source)
		{
			CsvConfigGuid = source.CsvConfigGuid;
			Priority = source.Priority;
			Invisible = source.Invisible;
			MultiBookingAllowd = source.MultiBookingAllowd;
			ConsolidateBooking = source.ConsolidateBooking;
			ConsolidationLevel = source.ConsolidationLevel;
			CurrencyFromSourceAccount = source.CurrencyFromSourceAccount;
			AmountField = source.AmountField;
			AmountKeyCurrenyField = source.AmountKeyCurrenyField;
			BookingDateField = source.BookingDateField;
			Element1FieldId = source.Element1FieldId;
			VATCodeFieldId = source.VATCodeFieldId;
			VoucherNumberFieldId = source.VoucherNumberFieldId;
			// Each filter is rebuilt as a new object, so editing the copy's filters leaves the
			// source rule's filters unchanged; a null Value becomes "" through that constructor.
			foreach (CSVBookingFilter filter in source.BookingFilter)
				bookingFilter.Add(new CSVBookingFilter(filter.FieldGuid, filter.OperatorGuid, filter.Value));
		}

		public Guid CsvConfigGuid { get; set; }

		public int Priority { get; set; }

		public bool Invisible { get; set; }

		public bool MultiBookingAllowd { get; set; }

		public bool ConsolidateBooking { get; set; }

		public ConsolidationLevel ConsolidationLevel { get; set; }

		public bool CurrencyFromSourceAccount { get; set; }

		public Guid AmountField { get; set; }

		/// <summary>Field with the amount in the key currency; Guid.Empty = none.</summary>
		public Guid AmountKeyCurrenyField { get; set; }

		public Guid BookingDateField { get; set; }

		public string Element1FieldId { get; set; }

		public string VATCodeFieldId { get; set; }

		public string VoucherNumberFieldId { get; set; }

		public List<CSVBookingFilter> BookingFilter
		{
			get { return bookingFilter; }
			set { bookingFilter = value ?? new List<CSVBookingFilter>(); }
		}

		protected override void AppendOverviewRows(StringBuilder html)
		{
			AppendRow(html, "Priority", Priority.ToString());
			AppendRow(html, "Invisible", Invisible.ToString());
			AppendRow(html, "MultiBookingAllowd", MultiBookingAllowd.ToString());
			AppendRow(html, "ConsolidationLevel", ConsolidationLevel.ToString());
			AppendRow(html, "CurrencyFromSourceAccount", CurrencyFromSourceAccount.ToString());
			// Writes one row per filter: field Guid, operator Guid and value, joined by single
			// spaces.
			foreach (CSVBookingFilter filter in bookingFilter)
				AppendRow(html, "BookingFilter", filter.FieldGuid + " " + filter.OperatorGuid + " " + filter.Value);
		}
	}
}
