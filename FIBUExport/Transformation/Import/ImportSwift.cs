using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using FIBUExport.Common;
using FIBUExport.Configuration;
using FIBUExport.Configuration.Export;
using FIBUExport.Configuration.Export.Swift;
using FIBUExport.Configuration.OperatorFolder;
using FIBUExport.Configuration.TemplateFolder;
using FIBUExport.Configuration.TransformationRuleFolder;
using FIBUExport.Transformation.Export;

namespace FIBUExport.Transformation.Import
{
	/// <summary>
	/// Applies the Swift rules to the statement lines. A rule takes a line when all its filters hold
	/// (none: every line); of several, the one with the smallest Priority (then the first) wins. An
	/// Invisible rule drops the line; an Ignore rule makes a booking marked Ignore. A Creditor rule
	/// makes a booking, a Debitor rule a payment (SwiftPayment); each child rule of the winning rule
	/// adds a booking with the amount and date its capture fields find in the line. Lines no rule
	/// takes are reported (Unmatched). Payment lines kept from an earlier run (SwiftPaymentPool) are
	/// taken again first.
	/// </summary>
	public class ImportSwift : ImportStrategy
	{
		/// <summary>An import without data.</summary>
		public ImportSwift()
		{
			Bookings = new List<SwiftBooking>();
			Payments = new List<SwiftPayment>();
			Unmatched = new List<SwiftUmsatz>();
			Ignored = new List<SwiftUmsatz>();
			Messages = new List<MessageObject>();
		}

		public ImportSwift(ImportSWIFTData data, SwiftBookingStructure structure) : this()
		{
			List<SwiftUmsatz> kept = SwiftPaymentPool.Instance.Umsaetze;
			List<SwiftUmsatz> lines = data.SwiftUmsaetze.Where(u => !kept.Any(k => SwiftPaymentPool.SameLine(k, u))).ToList();
			IsNewImport = lines.Count > 0;
			List<SwiftBookingRule> rules = structure.BookingRules.OrderBy(r => r.Priority).ToList();
			foreach (SwiftUmsatz umsatz in kept.Concat(lines))
			{
				SwiftBookingRule rule = rules.FirstOrDefault(r => Takes(r, umsatz));
				if (rule == null)
				{
					Unmatched.Add(umsatz);
					Messages.Add(new InfoMessage(Classification.Warning, umsatz.AccountId + " " + umsatz.AuszugsNr,
						SwiftUmsatz.Format(umsatz.ValueDate) + " " + SwiftUmsatz.Format(umsatz.Amount) + " " + umsatz.UnstructuredInfoMessage));
					continue;
				}
				if (rule.Invisible)
				{
					Ignored.Add(umsatz);
					continue;
				}
				SwiftBooking booking = MakeBooking(rule, umsatz, umsatz.Amount, GetBookingDate(umsatz), null);
				if (rule.Accounting == AccountingType.Debitor)
				{
					Payments.Add(new SwiftPayment { SwiftBooking = booking });
				}
				else
				{
					Bookings.Add(booking);
				}
				foreach (SwiftBookingRuleChild child in rule.GetChildren().OfType<SwiftBookingRuleChild>())
				{
					AddChildBooking(child, umsatz, booking);
				}
			}
		}

		public List<SwiftBooking> Bookings { get; private set; }

		public List<SwiftPayment> Payments { get; private set; }

		/// <summary>Lines no rule takes.</summary>
		public List<SwiftUmsatz> Unmatched { get; private set; }

		/// <summary>Lines an Invisible rule dropped.</summary>
		public List<SwiftUmsatz> Ignored { get; private set; }

		/// <summary>One warning per unmatched line and per booking whose accounts or child values are missing.</summary>
		public List<MessageObject> Messages { get; private set; }

		/// <summary>True when the files brought lines not kept from an earlier run.</summary>
		public bool IsNewImport { get; private set; }

		/// <summary>The bookings and the payments not kept for a later run.</summary>
		public override IEnumerable<Booking> GetExportBookings()
		{
			return Bookings.Cast<Booking>().Concat(Payments.Where(p => !p.SaveAndRemove).Select(p => (Booking)p.SwiftBooking));
		}

		/// <summary>Keeps the lines of the payments marked SaveAndRemove (and only those) for a later run.</summary>
		public void UpdatePaymentPool()
		{
			SwiftPaymentPool.Instance.Umsaetze = Payments.Where(p => p.SaveAndRemove).Select(p => p.SwiftBooking.SwiftUmsatz).ToList();
			SwiftPaymentPool.Instance.Save();
		}

		/// <summary>True when every filter of the rule holds for the line.</summary>
		public static bool Takes(SwiftBookingRule rule, SwiftUmsatz umsatz)
		{
			foreach (SwiftBookingFilter filter in rule.SwiftBookingFilters)
			{
				Operator op = OperatorHelper.Instance.getOperatorInstance(filter.Operator);
				if (op == null || !op.Evaluate(umsatz.GetPropertyValue(filter.PropertyName), filter.Value))
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>The line's date Settings.SwiftBookingDatePropertyName names, else its value date.</summary>
		private static DateTime GetBookingDate(SwiftUmsatz umsatz)
		{
			object date = umsatz.GetPropertyValue(FibuSyncConfiguration.Instance.Settings.SwiftBookingDatePropertyName);
			return date is DateTime ? (DateTime)date : umsatz.ValueDate;
		}

		/// <summary>
		/// The booking of a line by a rule: amount signed (credit positive, InverseAmount turns it),
		/// the rule's side as debit when its DCFlag is DEBIT and DetailRules[0] as the other side; a
		/// child rule's booking takes the document id and invoice numbers of its parent's.
		/// </summary>
		private SwiftBooking MakeBooking(BookingRule rule, SwiftUmsatz umsatz, decimal amount, DateTime date, SwiftBooking parent)
		{
			DetailRule detail = rule.DetailRules.Count > 0 ? rule.DetailRules[0] : new DetailRule();
			SwiftBooking booking = new SwiftBooking
			{
				SwiftUmsatz = umsatz,
				RuleId = rule.Id,
				Rulename = rule.Description,
				Ignore = rule.Ignore,
				BookingDate = date,
				DecimalAmount = rule.InverseAmount ? -amount : amount,
				Currency = umsatz.Currency.Length > 0 ? umsatz.Currency : detail.Currency
			};
			booking.SetSides(rule, detail, rule.DCFlag);
			DetailBooking side = booking.DetailBooking;

			SwiftBookingRule swiftRule = rule as SwiftBookingRule;
			if (swiftRule != null)
			{
				booking.DocumentId = Capture(swiftRule.DocIdPatternId, umsatz).Select(Text).FirstOrDefault() ?? string.Empty;
				IEnumerable<string> invoices = Capture(swiftRule.InvoiceNumPatternId, umsatz).Select(Text);
				booking.Reference = string.Join(", ", swiftRule.MultipleInvoicesAllowed ? invoices : invoices.Take(1));
			}
			else if (parent != null)
			{
				booking.DocumentId = parent.DocumentId;
				booking.Reference = parent.Reference;
			}
			string text = string.IsNullOrEmpty(detail.BookingText) ? FibuSyncConfiguration.Instance.Settings.BookingTextDefaultSwift : detail.BookingText;
			side.BookingText = Util.GetSizedBookingText(ResolveText(text, booking));
			if (rule.VoucherNumber != null)
			{
				side.VoucherNumberString = rule.VoucherNumber.getNextVoucherNumber();
			}
			if (booking.Element1 == null || side.Element1 == null)
			{
				Messages.Add(new InfoMessage(Classification.Warning, rule.Description, SwiftUmsatz.Format(umsatz.ValueDate) + " " + SwiftUmsatz.Format(umsatz.Amount)));
			}
			return booking;
		}

		/// <summary>
		/// A child rule's booking: the amount (sign of the line) and date its capture fields find; no
		/// booking when no amount is found.
		/// </summary>
		private void AddChildBooking(SwiftBookingRuleChild child, SwiftUmsatz umsatz, SwiftBooking parent)
		{
			decimal? amount = null;
			DateTime? date = null;
			foreach (DataCaptureRule capture in child.CaptureRules)
			{
				object value = Capture(capture.Id.ToString(), umsatz).FirstOrDefault();
				if (value is decimal)
				{
					amount = (decimal)value;
				}
				else if (value is DateTime)
				{
					date = (DateTime)value;
				}
			}
			if (amount == null)
			{
				Messages.Add(new InfoMessage(Classification.Warning, child.Description, SwiftUmsatz.Format(umsatz.ValueDate) + " " + SwiftUmsatz.Format(umsatz.Amount)));
				return;
			}
			decimal signed = umsatz.Amount < 0 ? -Math.Abs(amount.Value) : Math.Abs(amount.Value);
			Bookings.Add(MakeBooking(child, umsatz, signed, date ?? parent.BookingDate, parent));
		}

		/// <summary>
		/// The values the template field with this Id finds in the line: every match of its RegExValue
		/// in the field's property, converted by its data type (matches that don't convert are skipped).
		/// </summary>
		private static IEnumerable<object> Capture(string fieldId, SwiftUmsatz umsatz)
		{
			Guid id;
			PatternDataField field = Guid.TryParse(fieldId, out id) ? FibuSyncConfiguration.Instance.TemplatePool.GetDataField(id) : null;
			string text = field != null ? Convert.ToString(umsatz.GetPropertyValue(field.Property)) : null;
			if (string.IsNullOrEmpty(text) || string.IsNullOrEmpty(field.RegExValue) || field.DataTypeStrategy == null)
			{
				yield break;
			}
			CultureInfo culture = CultureInfo.InvariantCulture;
			try
			{
				culture = CultureInfo.GetCultureInfo(field.Culture);
			}
			catch (CultureNotFoundException)
			{
			}
			foreach (Match match in Regex.Matches(text, field.RegExValue))
			{
				object value = field.DataTypeStrategy.Convert(match.Value, field.Pattern, culture);
				if (value != null)
				{
					yield return value;
				}
			}
		}

		/// <summary>A captured value as text: a date as dd.MM.yyyy, a number as written (invariant).</summary>
		private static string Text(object value)
		{
			return value is DateTime ? SwiftUmsatz.Format(value) : Convert.ToString(value, CultureInfo.InvariantCulture) ?? string.Empty;
		}

		/// <summary>
		/// Resolves the Swift booking-text placeholders (see README) and the template placeholders
		/// (a field's PlaceHolder stands for the first value it finds in the line).
		/// </summary>
		private static string ResolveText(string text, SwiftBooking booking)
		{
			SwiftUmsatz u = booking.SwiftUmsatz;
			foreach (PatternDataField field in FibuSyncConfiguration.Instance.TemplatePool.PatternTemplates.SelectMany(t => t.DataFieldPool.DataFields))
			{
				if (!string.IsNullOrEmpty(field.PlaceHolder) && text.Contains(field.PlaceHolder))
				{
					text = text.Replace(field.PlaceHolder, Text(Capture(field.Id.ToString(), u).FirstOrDefault()));
				}
			}
			return BookingTextFormatter.Resolve(text, Escape, new Dictionary<char, string>
			{
				{ 'a', SwiftUmsatz.Format(booking.DecimalAmount) },
				{ 'b', u.BankReference },
				{ 'c', booking.Currency },
				{ 'd', SwiftUmsatz.Format(booking.BookingDate) },
				{ 'e', SwiftUmsatz.Format(u.EntryDate) },
				{ 'i', u.UnstructuredInfoMessage },
				{ 'k', u.AccountId },
				{ 'm', u.MessageReference },
				{ 'n', u.AuszugsNr },
				{ 'o', booking.DocumentId },
				{ 'r', u.CustomerReference },
				{ 's', u.SupplementaryDetails },
				{ 't', u.TransactionType },
				{ 'v', SwiftUmsatz.Format(u.ValueDate) },
				{ 'x', booking.Reference }
			});
		}
	}
}
