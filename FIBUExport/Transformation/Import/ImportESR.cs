using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using FIBUExport.Configuration;
using FIBUExport.Configuration.Export.ESR;
using FIBUExport.Configuration.OrganizationFolder;

namespace FIBUExport.Transformation.Import
{
	/// <summary>
	/// Applies the ESR booking rules to the credit records of a v11 file. The record's branch is
	/// the one whose branch number (FilialNummer) the reference number carries (see
	/// ESRRecord.BranchNumber); every rule that holds that branch and is not ignored makes one
	/// booking of the record, dated on its credit date. The rule's own side (Element1..5, VAT) is
	/// the debit side when its DCFlag is DEBIT, else the credit side; the other side and the
	/// booking text come from the rule's detail rule for the branch (or the one for all branches).
	/// A reversal is negative, InverseAmount turns the sign, a zero amount makes no booking.
	/// Records no rule takes are listed in UnprocessedBookings.
	/// </summary>
	public class ImportESR : ImportStrategy
	{
		public ImportESR(ImportESRData data, ESRBookingStructure structure)
		{
			Data = data;
			Bookings = new List<ESRBooking>();
			List<ESRBooking> unprocessed = new List<ESRBooking>();
			foreach (ESRRecord record in data.Records)
			{
				CPBranch branch = FibuSyncConfiguration.Instance.OrganizationStructure.getCPBranchByFilialNummer(record.BranchNumber);
				List<ESRBookingRule> rules = branch == null ? new List<ESRBookingRule>()
					: structure.BookingRules.Where(r => r.containsBranch(branch.LocationId)).ToList();
				if (rules.Count == 0)
				{
					unprocessed.Add(new ESRBooking { Record = record, CPBranch = branch, BookingDate = record.CreditDate,
						DecimalAmount = record.Amount, Currency = "CHF", BookingText = record.ReferenceNumber });
				}
				foreach (ESRBookingRule rule in rules.Where(r => !r.Ignore))
				{
					decimal amount = record.Amount * (rule.InverseAmount ? -1 : 1);
					if (amount != 0)
					{
						Bookings.Add(Make(rule, branch, record, amount));
					}
				}
			}
			UnprocessedBookings = unprocessed.ToArray();
		}

		public ImportESRData Data { get; private set; }

		public List<ESRBooking> Bookings { get; private set; }

		public ESRBooking[] UnprocessedBookings { get; private set; }

		public override IEnumerable<Booking> GetExportBookings()
		{
			return Bookings.Cast<Booking>();
		}

		private static ESRBooking Make(ESRBookingRule rule, CPBranch branch, ESRRecord record, decimal amount)
		{
			ESRDetailRule detail = rule.getDetailRule(branch) ?? rule.getDetailRule(null) ?? new ESRDetailRule();
			ESRBooking booking = new ESRBooking { Rule = rule, CPBranch = branch, Record = record, BookingDate = record.CreditDate, DecimalAmount = amount };
			booking.Rulename = rule.Description;
			booking.Currency = rule.Element1 != null && !string.IsNullOrEmpty(rule.Element1.Currency) ? rule.Element1.Currency : "CHF";
			booking.SetSides(rule, detail, rule.DCFlag);
			DetailBooking side = booking.DetailBooking;
			side.BookingText = BookingTextFormatter.Resolve(detail.BookingText, Escape, new Dictionary<char, string>
			{
				{ 'a', amount.ToString("0.00", CultureInfo.InvariantCulture) },
				{ 'b', branch.Description },
				{ 'i', branch.LocationId },
				{ 'p', record.ParticipantNumber },
				{ 'r', record.ReferenceNumber },
				{ 't', record.DepositDate.ToString("dd.MM.yyyy") },
				{ 'v', booking.Currency }
			});
			if (rule.VoucherNumber != null)
			{
				side.VoucherNumberString = rule.VoucherNumber.getNextVoucherNumber();
			}
			return booking;
		}
	}
}
