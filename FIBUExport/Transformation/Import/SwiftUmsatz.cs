using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Xml;

namespace FIBUExport.Transformation.Import
{
	/// <summary>
	/// One statement line of an MT940 statement: the :61: field (value date, entry date, debit/credit
	/// mark, amount, transaction type, references, supplementary details) with its :86: text, and the
	/// statement's reference, account and number. Amount is signed: credit positive, debit negative
	/// (a reversal of a credit, RC, is a debit and the other way round).
	/// </summary>
	public class SwiftUmsatz
	{
		// the properties lists, grids, CSV and filters show, in this order
		private static readonly string[] propertyNames =
		{
			"MessageReference", "AccountId", "AuszugsNr", "ValueDate", "EntryDate", "DebitCredit", "Amount",
			"Currency", "TransactionType", "CustomerReference", "BankReference", "SupplementaryDetails",
			"UnstructuredInfoMessage"
		};

		public SwiftUmsatz()
		{
			foreach (PropertyInfo property in Properties.Where(p => p.PropertyType == typeof(string)))
			{
				property.SetValue(this, string.Empty, null);
			}
		}

		/// <summary>:20: of the statement.</summary>
		public string MessageReference { get; set; }

		/// <summary>:25: of the statement.</summary>
		public string AccountId { get; set; }

		/// <summary>Statement number (:28C:).</summary>
		public string AuszugsNr { get; set; }

		public DateTime ValueDate { get; set; }

		/// <summary>Booking date; the value date when the line has none.</summary>
		public DateTime EntryDate { get; set; }

		/// <summary>C, D, RC or RD.</summary>
		public string DebitCredit { get; set; }

		public decimal Amount { get; set; }

		public string Currency { get; set; }

		/// <summary>Transaction type identification code, e.g. NTRF.</summary>
		public string TransactionType { get; set; }

		/// <summary>Reference for the account owner.</summary>
		public string CustomerReference { get; set; }

		/// <summary>Reference of the account servicing institution (after //).</summary>
		public string BankReference { get; set; }

		/// <summary>Second line of :61:.</summary>
		public string SupplementaryDetails { get; set; }

		/// <summary>:86: text, its lines joined by a space.</summary>
		public string UnstructuredInfoMessage { get; set; }

		private static IEnumerable<PropertyInfo> Properties
		{
			get { return propertyNames.Select(n => typeof(SwiftUmsatz).GetProperty(n)); }
		}

		/// <summary>Name and type of each property, in column order.</summary>
		public static IEnumerable<KeyValuePair<string, Type>> GetProperties()
		{
			return Properties.Select(p => new KeyValuePair<string, Type>(p.Name, p.PropertyType)).ToList();
		}

		public static ExtendedPropertyInfo[] ExtendedPropertyInfoArray
		{
			get { return Properties.Select(p => new ExtendedPropertyInfo(p.Name, p.Name, p.PropertyType)).ToArray(); }
		}

		/// <summary>The text properties a pattern template can search in.</summary>
		public static DisplayPropertyInfo[] DisplayPropertyInfoArray
		{
			get { return Properties.Where(p => p.PropertyType == typeof(string)).Select(p => new DisplayPropertyInfo(p.Name, p.Name)).ToArray(); }
		}

		/// <summary>The properties a Swift rule filter can test (all of them).</summary>
		public static List<FilterPropertyInfo> FilterProperties
		{
			get { return Properties.Select(p => new FilterPropertyInfo(p.Name, p.Name)).ToList(); }
		}

		/// <summary>The value of a property by name, or null when there is no such property.</summary>
		public object GetPropertyValue(string propertyName)
		{
			PropertyInfo property = propertyNames.Contains(propertyName) ? typeof(SwiftUmsatz).GetProperty(propertyName) : null;
			return property != null ? property.GetValue(this, null) : null;
		}

		/// <summary>The values in the order of GetProperties.</summary>
		public object[] GetUmsatzProperties()
		{
			return Properties.Select(p => p.GetValue(this, null)).ToArray();
		}

		private IEnumerable<string> GetTexts()
		{
			return Properties.Select(p => Format(p.GetValue(this, null)));
		}

		/// <summary>Date as dd.MM.yyyy, amount with a point and two decimals.</summary>
		public static string Format(object value)
		{
			if (value is DateTime)
			{
				return ((DateTime)value).ToString("dd.MM.yyyy", CultureInfo.InvariantCulture);
			}
			if (value is decimal)
			{
				return ((decimal)value).ToString("0.00", CultureInfo.InvariantCulture);
			}
			return Convert.ToString(value, CultureInfo.InvariantCulture) ?? string.Empty;
		}

		/// <summary>A table of the line's properties, one row per property; withEmpty shows empty ones too.</summary>
		public string GetSwiftUmsatzHTMLTable(bool withEmpty)
		{
			StringBuilder html = new StringBuilder("<table>");
			foreach (var pair in propertyNames.Zip(GetTexts(), (n, v) => new { Name = n, Value = v }))
			{
				if (withEmpty || pair.Value.Length > 0)
				{
					html.Append("<tr><th class=row1>" + pair.Name + "</th><td>" + WebUtility.HtmlEncode(pair.Value) + "</td></tr>");
				}
			}
			return html.Append("</table>").ToString();
		}

		/// <summary>The CSV header line (';' separated); quoted puts each name in double quotes.</summary>
		public static string GetCSVHeading(bool quoted)
		{
			return string.Join(";", propertyNames.Select(n => Quote(n, quoted))) + Environment.NewLine;
		}

		/// <summary>Appends the line's CSV row, fields in the order of GetCSVHeading.</summary>
		public void GetSwiftUmsatzCSV(bool quoted, StringBuilder csv)
		{
			csv.Append(string.Join(";", GetTexts().Select(t => Quote(t, quoted)))).Append(Environment.NewLine);
		}

		private static string Quote(string text, bool quoted)
		{
			return quoted ? "\"" + text.Replace("\"", "\"\"") + "\"" : text.Replace(";", ",");
		}

		/// <summary>
		/// The line as an element named elementName with one child per property (withEmpty: also the
		/// empty ones), for the booking details window.
		/// </summary>
		public XmlNode GetIgnoredSwitchBookings(XmlDocument doc, string elementName, bool withEmpty)
		{
			XmlElement element = doc.CreateElement(elementName);
			foreach (var pair in propertyNames.Zip(GetTexts(), (n, v) => new { Name = n, Value = v }))
			{
				if (withEmpty || pair.Value.Length > 0)
				{
					element.AppendChild(doc.CreateElement(pair.Name)).InnerText = pair.Value;
				}
			}
			return element;
		}
	}
}
