/*
 * Writes bookings as UTF-8 semicolon-separated text: Export.run hands write() the bookings not
 * ignored, and write() builds the header and all lines in memory before one file write. Each line
 * has 16 fields in the header's order, with debit elements from the booking and credit elements
 * from its DetailBooking.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;
using FIBUExport.Common;
using FIBUExport.Transformation.Import;

namespace FIBUExport.Transformation.Export
{
	/// <summary>
	/// Plain delimited booking file: a header line, then one line per booking with the fields
	/// Date;Amount;Currency;DebitE1..DebitE5;CreditE1..CreditE5;VATCode;VoucherNumber;BookingText
	/// (date yyyy-MM-dd, amount with a point and two decimals, E1 = account number). A field that
	/// holds the separator or a quote is quoted, quotes doubled.
	/// </summary>
	public class DelimitedExport : Export
	{
		public const char Separator = ';';

		public DelimitedExport()
		{
			// Elements 1 to 5 are named E1..E5; only element 1 is marked mandatory.
			for (int i = 1; i <= 5; i++)
			{
				Elements[i] = new ElementInfo(i, i == 1, "E" + i);
			}
		}

		public override string Guid
		{
			get { return "6C0B7C52-3A51-4E7B-9E36-5D2B0B8E1D11"; }
		}

		public override string FileNameExtension
		{
			get { return ".csv"; }
		}

		public override string ToString()
		{
			return "CSV";
		}

		protected override void write(string file, IList<Booking> bookings, List<MessageObject> messages)
		{
			StringBuilder text = new StringBuilder();
			List<string> header = new List<string> { "Date", "Amount", "Currency" };
			for (int i = 1; i <= 5; i++)
			{
				header.Add("DebitE" + i);
			}
			for (int i = 1; i <= 5; i++)
			{
				header.Add("CreditE" + i);
			}
			header.AddRange(new[] { "VATCode", "VoucherNumber", "BookingText" });
			text.AppendLine(string.Join(Separator.ToString(), header));

			foreach (Booking booking in bookings)
			{
				List<string> fields = new List<string>
				{
					booking.BookingDate.ToString("yyyy-MM-dd"),
					FormatAmount(booking.DecimalAmount),
					booking.Currency
				};
				for (int i = 1; i <= 5; i++)
				{
					fields.Add(booking.GetElement(i));
				}
				for (int i = 1; i <= 5; i++)
				{
					fields.Add(booking.DetailBooking.GetElement(i));
				}
				// The VAT code falls back to the credit side, and the booking text is cut to
				// Settings.BookingTextLimit.
				fields.Add(GetVATCode(booking));
				fields.Add(booking.VoucherNumberString);
				fields.Add(GetBookingText(booking));
				// Each field is quoted before joining, so a separator inside a field cannot split
				// it.
				text.AppendLine(string.Join(Separator.ToString(), fields.ConvertAll(Quote)));
			}
			// Encoding.UTF8 puts a byte order mark before the text.
			File.WriteAllText(file, text.ToString(), Encoding.UTF8);
		}

		private static string Quote(string field)
		{
			field = field ?? string.Empty;
			// A newline also forces quoting, so a multi-line text stays one field; e.g. a"b
			// becomes "a""b".
			if (field.IndexOf(Separator) >= 0 || field.IndexOf('"') >= 0 || field.IndexOf('\n') >= 0)
			{
				return "\"" + field.Replace("\"", "\"\"") + "\"";
			}
			return field;
		}
	}
}
