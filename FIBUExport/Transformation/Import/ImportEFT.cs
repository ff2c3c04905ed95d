using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using FIBUExport.Common;
using FIBUExport.Configuration;
using FIBUExport.Configuration.Export;
using FIBUExport.Configuration.Export.EFT;
using FIBUExport.Configuration.OrganizationFolder;
using FIBUExport.Configuration.ProductFolder;

namespace FIBUExport.Transformation.Import
{
	/// <summary>
	/// Applies the EFT booking rules to the records of a financial file. A rule takes a record
	/// when the record's kind fits the rule's EFTSource (Transaction: PAYMENT, DEPOSIT,
	/// ACQUIRER_TRANSACTION; Settlement: REVENUE, OUT_DEPOSIT, ACQUIRER_SETTLEMENT) and the rule
	/// holds the record's branch (LocationId) and product. Each rule makes one booking per record,
	/// or, when it groups branches and/or products (Posting other than SINGLE), one booking per
	/// booking date and branch/product group with the amounts summed. Records dated outside
	/// Settings.ActivationDate..DeactivationDate are skipped and counted; records no rule takes
	/// are reported as UnprocessedBookings.
	/// </summary>
	public class ImportEFT : ImportStrategy
	{
		/// <summary>
		/// An import without data (the export is prepared before a file is chosen).
		/// </summary>
		public ImportEFT()
		{
			Bookings = new List<EFTBooking>();
			UnprocessedBookings = new EFTBooking[0];
		}

		public ImportEFT(ImportEFTData data, EFTBookingStructure structure, ref List<MessageObject> messages) : this()
		{
			Data = data;
			if (messages == null)
			{
				messages = new List<MessageObject>();
			}
			Settings settings = FibuSyncConfiguration.Instance.Settings;
			DateTime from = settings.ActivationDate.Date;
			DateTime to = settings.DeactivationDate == DateTime.MinValue ? DateTime.MaxValue : settings.DeactivationDate.Date;

			List<EFTBooking> unprocessed = new List<EFTBooking>();
			List<Tuple<EFTBookingRule, EFTRecord>> hits = new List<Tuple<EFTBookingRule, EFTRecord>>();
			foreach (EFTRecord record in data.Records)
			{
				if (record.Date.Date < from || record.Date.Date > to)
				{
					IgnoredByActivationDate++;
					continue;
				}
				List<EFTBookingRule> rules = structure.BookingRules.Where(r => Takes(r, record)).ToList();
				if (rules.Count == 0)
				{
					unprocessed.Add(Describe(record));
				}
				hits.AddRange(rules.Where(r => !r.Ignore).Select(r => Tuple.Create(r, record)));
			}
			UnprocessedBookings = unprocessed.ToArray();

			// rule order first, then file order; grouped rules sum per key
			foreach (EFTBookingRule rule in structure.BookingRules)
			{
				Dictionary<string, EFTBooking> groups = new Dictionary<string, EFTBooking>();
				foreach (EFTRecord record in hits.Where(h => h.Item1 == rule).Select(h => h.Item2))
				{
					decimal amount = GetAmount(rule, record) * (rule.InverseAmount ? -1 : 1);
					if (amount == 0)
					{
						continue;
					}
					CPBranch branch = FibuSyncConfiguration.Instance.OrganizationStructure.getCPBranch(record.LocationId);
					Product product = rule.Products.First(p => p.ProductId == record.ProductId);
					DateTime date = GetBookingDate(rule, record);
					EFTBooking booking;
					string key = IsGrouped(rule)
						? date.ToString("yyyyMMdd") + "|" + (rule.GroupBranches ? record.LocationId : "") + "|" + (rule.GroupProducts ? record.ProductId.ToString() : "")
						: Guid.NewGuid().ToString();
					if (!groups.TryGetValue(key, out booking))
					{
						booking = new EFTBooking { Rule = rule, CPBranch = branch, Product = product, BookingDate = date };
						groups[key] = booking;
						Bookings.Add(booking);
					}
					booking.Records.Add(record);
					booking.DecimalAmount += amount;
				}
			}
			foreach (EFTBooking booking in Bookings)
			{
				Fill(booking, messages);
			}
		}

		public ImportEFTData Data { get; private set; }

		public List<EFTBooking> Bookings { get; private set; }

		/// <summary>
		/// One entry per record no rule takes: text = kind, location and product, date and amount
		/// of the record.
		/// </summary>
		public EFTBooking[] UnprocessedBookings { get; private set; }

		/// <summary>
		/// Records dated outside Settings.ActivationDate..DeactivationDate.
		/// </summary>
		public int IgnoredByActivationDate { get; private set; }

		public override IEnumerable<Booking> GetExportBookings()
		{
			return Bookings.Cast<Booking>();
		}

		private static bool Takes(EFTBookingRule rule, EFTRecord record)
		{
			return KindOf(rule.EFTSource) == record.Kind
				&& rule.containsBranch(record.LocationId)
				&& rule.Products.Any(p => p.ProductId == record.ProductId);
		}

		private static string KindOf(EFTSourceType source)
		{
			switch (source)
			{
				case EFTSourceType.REVENUE:
				case EFTSourceType.OUT_DEPOSIT:
				case EFTSourceType.ACQUIRER_SETTLEMENT:
					return EFTRecord.SETTLEMENT;
				default:
					return EFTRecord.TRANSACTION;
			}
		}

		private static bool IsGrouped(EFTBookingRule rule)
		{
			return rule.Posting != PostingType.SINGLE && (rule.GroupBranches || rule.GroupProducts);
		}

		/// <summary>
		/// The record's amount the rule's AmountSource names.
		/// </summary>
		public static decimal GetAmount(EFTBookingRule rule, EFTRecord record)
		{
			switch (rule.AmountSource)
			{
				case AmountSourceType.NET:
				case AmountSourceType.REDUCED_AMOUNT:
				case AmountSourceType.PAYMENT:
					return record.Payment;
				case AmountSourceType.ARITHMETICAL:
					return record.Arithmetical;
				case AmountSourceType.ROUNDING:
					return record.Payment - record.Arithmetical;
				case AmountSourceType.COMMISSION:
				case AmountSourceType.COMMISSION_AMOUNT:
					return record.Commission;
				case AmountSourceType.RETURNED_COMMISSION_AMOUNT:
					return record.ReturnedCommission;
				case AmountSourceType.FEE:
					return record.Fee;
				case AmountSourceType.AGENCY:
					return record.Agency;
				case AmountSourceType.RESERVE:
					return record.Reserve;
				case AmountSourceType.DEBIT:
					return record.Debit;
				default: // GROSS, ORIGINALAMOUNT, CREDIT, AMOUNT
					return record.Amount;
			}
		}

		private DateTime GetBookingDate(EFTBookingRule rule, EFTRecord record)
		{
			switch (rule.PostingDateLevel)
			{
				case EFTPostingLevel.DepositPostingDate:
					return record.PostingDate.Date;
				case EFTPostingLevel.PaymentTransactionDate:
					return record.PaymentDate.Date;
				case EFTPostingLevel.FileTransferDate:
					return Data.FileTransferDate.Date;
				case EFTPostingLevel.FileCreationDate:
					return Data.FileCreationDate.Date;
				default:
					return record.Date.Date;
			}
		}

		/// <summary>
		/// Sets accounts, elements, VAT, currency, voucher number and booking text from the rule's
		/// source side and detail rule for the booking's branch/product group. The source side is
		/// the debit side when the rule's DCFlag is DEBIT.
		/// </summary>
		private void Fill(EFTBooking booking, List<MessageObject> messages)
		{
			EFTBookingRule rule = booking.Rule;
			CPBranch branch = rule.GroupBranches ? booking.CPBranch : null;
			Product product = rule.GroupProducts ? booking.Product : null;
			BookingRuleBasics source = rule.getElementInfo(branch, product, true);
			DetailRule detail = (DetailRule)rule.getElementInfo(branch, product, false);
			EFTRecord first = booking.Records[0];

			booking.Rulename = rule.Description;
			booking.Currency = FirstText(first.Currency, rule.Currency, detail.Currency,
				source.Element1 != null ? source.Element1.Currency : null);
			booking.SetSides(source, detail, rule.DCFlag);
			DetailBooking side = booking.DetailBooking;
			side.BookingText = BookingTextFormatter.Resolve(detail.BookingText, Escape, GetPlaceholders(booking));
			if (rule.VoucherNumber != null)
			{
				side.VoucherNumberString = rule.VoucherNumber.getNextVoucherNumber();
			}
			if (booking.Element1 == null || side.Element1 == null)
			{
				messages.Add(new InfoMessage(Classification.Warning, rule.Description,
					first.LocationId + " / " + first.ProductId));
			}
		}

		private static string FirstText(params string[] texts)
		{
			return texts.FirstOrDefault(t => !string.IsNullOrEmpty(t)) ?? string.Empty;
		}

		/// <summary>
		/// Values of the EFT booking-text placeholders (see README): taken from the booking and
		/// its first record.
		/// </summary>
		private static Dictionary<char, string> GetPlaceholders(EFTBooking booking)
		{
			EFTRecord record = booking.Records[0];
			CPBranch branch = booking.CPBranch;
			return new Dictionary<char, string>
			{
				{ 'a', booking.DecimalAmount.ToString("0.00", CultureInfo.InvariantCulture) },
				{ 'b', branch != null ? branch.Description : string.Empty },
				{ 'c', branch != null && branch.CPCentral != null ? branch.CPCentral.CentralId : string.Empty },
				{ 'd', booking.BookingDate.ToString("dd.MM.yyyy") },
				{ 'e', record.TerminalId },
				{ 'i', record.LocationId },
				{ 'm', record.Client },
				{ 'n', branch != null ? branch.FilialNummer.ToString() : string.Empty },
				{ 'p', booking.Product != null ? booking.Product.Brand : record.ProductId.ToString() },
				{ 'r', record.ReimbursementNo },
				{ 's', record.Seq.ToString() },
				{ 't', record.Date.ToString("dd.MM.yyyy") },
				{ 'u', record.PostingDate.ToString("dd.MM.yyyy") },
				{ 'v', booking.Currency },
				{ 'z', booking.Records.Count.ToString() }
			};
		}

		private static EFTBooking Describe(EFTRecord record)
		{
			EFTBooking booking = new EFTBooking { BookingDate = record.Date, DecimalAmount = record.Amount, Currency = record.Currency };
			booking.Records.Add(record);
			booking.BookingText = record.Kind + " " + record.LocationId + " " + record.ProductId;
			return booking;
		}

		/// <summary>
		/// Writes the data and the bookings as CSV (';'), one line per record of the types the
		/// Settings.EFT2CSVRecordFlags enables: 100 start (file, creation date, record
		/// count), 200 one per record, 300 one per booking (date, amount, currency in the columns of
		/// the 200 line), 400 card data of a record, 700 one per
		/// record with a debit (chargeback), 999 end (number of lines written before it).
		/// </summary>
		public void SaveToCSV(string file)
		{
			List<string> lines = new List<string>();
			IEnumerable<EFTRecord> records = Data != null ? Data.Records : new List<EFTRecord>();
			if (IsEnabled(EFT2CSVRecordType.Start))
			{
				lines.Add(Line("100", Data != null ? Path.GetFileName(Data.FileName) : "", Data != null ? Data.FileCreationDate.ToString("yyyy-MM-dd HH:mm:ss") : "", records.Count().ToString()));
			}
			foreach (EFTRecord r in records)
			{
				if (IsEnabled(EFT2CSVRecordType.Details))
				{
					lines.Add(Line("200", r.Seq.ToString(), r.Kind, r.Client, r.LocationId, r.TerminalId, r.ProductId.ToString(),
						r.Date.ToString("yyyy-MM-dd"), r.PostingDate.ToString("yyyy-MM-dd"), r.PaymentDate.ToString("yyyy-MM-dd"),
						Amount(r.Amount), r.Currency, Amount(r.Commission), Amount(r.Fee), Amount(r.Payment), r.ReimbursementNo));
				}
				if (IsEnabled(EFT2CSVRecordType.DetailsEMV) && r.Card.Length > 0)
				{
					lines.Add(Line("400", r.Seq.ToString(), r.TerminalId, r.Card, r.AID));
				}
				if (IsEnabled(EFT2CSVRecordType.Chargebacks) && r.Debit != 0)
				{
					lines.Add(Line("700", r.Seq.ToString(), r.LocationId, r.ProductId.ToString(), r.Date.ToString("yyyy-MM-dd"), Amount(r.Debit), r.Currency));
				}
			}
			if (IsEnabled(EFT2CSVRecordType.BookingReferences))
			{
				foreach (EFTBooking b in Bookings)
				{
					lines.Add(Line("300", string.Join(",", b.Records.Select(x => x.Seq.ToString())), b.Rulename,
						b.GetElement(1), b.DetailBooking.GetElement(1), b.VoucherNumberString, b.BookingText,
						b.BookingDate.ToString("yyyy-MM-dd"), "", "", Amount(b.DecimalAmount), b.Currency));
				}
			}
			if (IsEnabled(EFT2CSVRecordType.End))
			{
				lines.Add(Line("999", lines.Count.ToString()));
			}
			File.WriteAllLines(file, lines, Encoding.UTF8);
		}

		private static bool IsEnabled(EFT2CSVRecordType type)
		{
			return (FibuSyncConfiguration.Instance.Settings.EFT2CSVRecordFlags & (int)type) != 0;
		}

		private static string Amount(decimal value)
		{
			return value.ToString("0.00", CultureInfo.InvariantCulture);
		}

		/// <summary>Every line has the 16 fields of a 200 line, so one CSV layout reads the whole file.</summary>
		private static string Line(params string[] fields)
		{
			return string.Join(";", fields.Concat(Enumerable.Repeat("", 16 - fields.Length)).Select(f => (f ?? string.Empty).Replace(';', ',')));
		}
	}
}
