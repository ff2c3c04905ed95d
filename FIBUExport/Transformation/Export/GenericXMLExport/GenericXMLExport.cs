using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using FIBUExport.Common;
using FIBUExport.Transformation.Import;

namespace FIBUExport.Transformation.Export.GenericXMLExport
{
	/// <summary>
	/// Generic XML booking file: root Bookings, one Booking element per booking with Date
	/// (yyyy-MM-dd), Amount (point, two decimals), Currency, Debit and Credit (each E1..E5, E1 =
	/// account number), VATCode, VoucherNumber, Text and Rule. runPDF writes the same bookings as a
	/// PDF journal (receipt).
	/// </summary>
	public class GenericXMLExport : Export
	{
		/// <summary>The format's Guid; also the export format of a new client (Settings).</summary>
		public const string GUID = "0F5B2E0A-8C1D-4B7A-A0E2-7C4D9B3E6F21";

		public GenericXMLExport()
		{
			for (int i = 1; i <= 5; i++)
			{
				Elements[i] = new ElementInfo(i, i == 1, "E" + i);
			}
		}

		public override string Guid
		{
			get { return GUID; }
		}

		public override string FileNameExtension
		{
			get { return ".xml"; }
		}

		public override string ToString()
		{
			return "XML";
		}

		protected override void write(string file, IList<Booking> bookings, List<MessageObject> messages)
		{
			new XDocument(new XElement("Bookings", bookings.Select(ToXml))).Save(file);
		}

		private static XElement ToXml(Booking booking)
		{
			return new XElement("Booking",
				new XElement("Date", booking.BookingDate.ToString("yyyy-MM-dd")),
				new XElement("Amount", FormatAmount(booking.DecimalAmount)),
				new XElement("Currency", booking.Currency ?? string.Empty),
				new XElement("Debit", Enumerable.Range(1, 5).Select(i => new XElement("E" + i, booking.GetElement(i) ?? string.Empty))),
				new XElement("Credit", Enumerable.Range(1, 5).Select(i => new XElement("E" + i, booking.DetailBooking.GetElement(i) ?? string.Empty))),
				new XElement("VATCode", GetVATCode(booking)),
				new XElement("VoucherNumber", booking.VoucherNumberString ?? string.Empty),
				new XElement("Text", GetBookingText(booking)),
				new XElement("Rule", booking.Rulename ?? string.Empty));
		}

		/// <summary>
		/// Writes the import's bookings (not ignored; only those booked on accountNo unless it is
		/// empty) as a PDF journal headed by title: one line per booking with date, amount,
		/// currency, debit and credit account, VAT code, voucher number and text.
		/// </summary>
		public void runPDF(string pdfFile, bool save, List<MessageObject> messages, string title, string accountNo)
		{
			List<string> lines = new List<string>();
			foreach (Booking booking in ImportStrategy.GetExportBookings().Where(b => !b.Ignore))
			{
				string debit = booking.GetElement(1) ?? string.Empty;
				string credit = booking.DetailBooking.GetElement(1) ?? string.Empty;
				if (!string.IsNullOrEmpty(accountNo) && debit != accountNo && credit != accountNo)
				{
					continue;
				}
				lines.Add(string.Join("  ", booking.BookingDate.ToString("dd.MM.yyyy"),
					FormatAmount(booking.DecimalAmount).PadLeft(12), booking.Currency, debit, credit,
					GetVATCode(booking), booking.VoucherNumberString, GetBookingText(booking)));
			}
			System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(pdfFile)));
			PdfJournal.Write(pdfFile, title, lines);
		}
	}
}
