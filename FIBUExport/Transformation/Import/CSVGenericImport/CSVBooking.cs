using System.Collections.Generic;
using System.Globalization;
using System.Xml;
using FIBUExport.Configuration.Export.CSV;

namespace FIBUExport.Transformation.Import.CSVGenericImport
{
	/// <summary>
	/// A booking ImportCSV made from one CSV line (or, for a consolidating rule, from the lines it
	/// summed). Debit side on the booking, credit side and text in DetailBooking.
	/// </summary>
	public class CSVBooking : Booking
	{
		public CSVBooking()
		{
			Lines = new List<CSVLine>();
		}

		public CSVBookingRule Rule { get; set; }

		/// <summary>The amount in the key currency (the rule's AmountKeyCurrenyField), or null.</summary>
		public decimal? KeyCurrencyAmount { get; set; }

		/// <summary>The lines whose amounts make up this booking.</summary>
		public List<CSVLine> Lines { get; set; }

		/// <summary>
		/// The booking and its lines as XML for the info window: an element named elementName with
		/// the booking's values and one Line element per source line (its fields by alias).
		/// </summary>
		public XmlNode GetCSVBookingAsXml(XmlDocument doc, int index, string elementName)
		{
			XmlElement booking = doc.CreateElement(elementName);
			booking.SetAttribute("Index", index.ToString(CultureInfo.InvariantCulture));
			Append(booking, "Rule", Rulename);
			Append(booking, "BookingDate", BookingDate.ToString("dd.MM.yyyy", CultureInfo.InvariantCulture));
			Append(booking, "Amount", DecimalAmount.ToString("0.00", CultureInfo.InvariantCulture));
			Append(booking, "Currency", Currency);
			Append(booking, "Debit", GetElement(1));
			Append(booking, "Credit", DetailBooking.GetElement(1));
			Append(booking, "BookingText", BookingText);
			Append(booking, "VoucherNumber", VoucherNumberString);
			foreach (CSVLine line in Lines)
			{
				XmlElement lineNode = doc.CreateElement("Line");
				lineNode.SetAttribute("Number", line.LineNumber.ToString(CultureInfo.InvariantCulture));
				foreach (KeyValuePair<DataField, string> field in line.Fields)
				{
					string alias = string.IsNullOrEmpty(field.Key.Alias) ? "Column" + field.Key.Id : field.Key.Alias;
					XmlElement value = doc.CreateElement(XmlConvert.EncodeLocalName(alias));
					value.InnerText = field.Value;
					lineNode.AppendChild(value);
				}
				booking.AppendChild(lineNode);
			}
			return booking;
		}

		private static void Append(XmlElement parent, string name, string value)
		{
			XmlElement child = parent.OwnerDocument.CreateElement(name);
			child.InnerText = value ?? string.Empty;
			parent.AppendChild(child);
		}
	}
}
