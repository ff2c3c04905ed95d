using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml.Serialization;
using FIBUExport.Common;
using FIBUExport.Configuration.ItemLabelFolder;
using FIBUExport.Configuration.VoucherNumberFolder;

namespace FIBUExport.Configuration.Export
{
	/// <summary>
	/// A booking rule: its own (source) booking side, the detail rules for the destination side and the
	/// settings shared by all platforms. Rules sort and show by Description.
	/// </summary>
	public class BookingRule : BookingRuleBasics, IHTMLOverview, IComparable
	{
		private List<BookingRuleBasics> multiSingleRules = new List<BookingRuleBasics>();

		public BookingRule()
		{
			Id = Guid.NewGuid().ToString();
			Description = string.Empty;
			DCFlag = DCFlagType.DEBIT;
		}

		/// <summary>
		/// Copy with a new Id: settings, booking side and copies of the detail and multi single rules.
		/// </summary>
		protected BookingRule(BookingRule source) : base(source)
		{
			Id = Guid.NewGuid().ToString();
			Description = source.Description;
			DCFlag = source.DCFlag;
			Posting = source.Posting;
			InverseAmount = source.InverseAmount;
			Ignore = source.Ignore;
			VoucherNumber = source.VoucherNumber;
			ItemLabel = source.ItemLabel;
			foreach (BookingRuleBasics multiRule in source.MultiSingleRules)
				multiSingleRules.Add(new BookingRuleBasics(multiRule));
		}

		public string Id { get; set; }

		public string Description { get; set; }

		public DCFlagType DCFlag { get; set; }

		public PostingType Posting { get; set; }

		public bool InverseAmount { get; set; }

		public bool Ignore { get; set; }

		public VoucherNumber VoucherNumber { get; set; }

		public ItemLabel ItemLabel { get; set; }

		[XmlIgnore]
		public bool ItemLabelRequired
		{
			get { return ItemLabel != null; }
		}

		/// <summary>
		/// One source side (with its detail rules) per branch/product row of a compound rule.
		/// </summary>
		public List<BookingRuleBasics> MultiSingleRules
		{
			get { return multiSingleRules; }
			set { multiSingleRules = value ?? new List<BookingRuleBasics>(); }
		}

		public virtual int GetParentsCount()
		{
			return 0;
		}

		public virtual IEnumerable<BookingRule> GetChildren()
		{
			return Enumerable.Empty<BookingRule>();
		}

		public int GetChildrenCount()
		{
			return GetChildren().Count();
		}

		public override string ToString()
		{
			return Description;
		}

		public int CompareTo(object obj)
		{
			BookingRule other = obj as BookingRule;
			if (other == null)
				return 1;
			return string.Compare(Description, other.Description, StringComparison.CurrentCultureIgnoreCase);
		}

		/// <summary>
		/// The rule as HTML for the configuration tree's overview pane.
		/// </summary>
		public string GetHTMLOverview()
		{
			StringBuilder html = new StringBuilder();
			html.AppendLine("<div class=header>" + Encode(Description) + "</div>");
			html.AppendLine("<table>");
			AppendRow(html, "DCFlag", DCFlag.ToString());
			AppendRow(html, "Posting", Posting.ToString());
			AppendOverviewRows(html);
			AppendRow(html, "InverseAmount", InverseAmount.ToString());
			AppendRow(html, "Ignore", Ignore.ToString());
			AppendRow(html, "VoucherNumber", VoucherNumber != null ? VoucherNumber.Name : string.Empty);
			AppendRow(html, "ItemLabel", ItemLabel != null ? ItemLabel.Name : string.Empty);
			html.AppendLine("</table>");
			AppendSides(html, this);
			foreach (BookingRuleBasics multiRule in MultiSingleRules)
				AppendSides(html, multiRule);
			return html.ToString();
		}

		/// <summary>
		/// Platform settings a subclass adds to the overview table.
		/// </summary>
		protected virtual void AppendOverviewRows(StringBuilder html)
		{
		}

		/// <summary>
		/// Extra columns a subclass shows for each detail rule (e.g. its branch).
		/// </summary>
		protected virtual string DetailRuleScope(DetailRule detailRule)
		{
			return string.Empty;
		}

		private void AppendSides(StringBuilder html, BookingRuleBasics side)
		{
			html.AppendLine("<table>");
			html.AppendLine("<tr><th>DCFlag</th><th></th><th>E1</th><th>E2</th><th>E3</th><th>E4</th><th>E5</th><th>VAT</th><th>BookingText</th></tr>");
			AppendSide(html, DCFlag.ToString(), string.Empty, side, string.Empty);
			string other = (DCFlag == DCFlagType.DEBIT ? DCFlagType.CREDIT : DCFlagType.DEBIT).ToString();
			foreach (DetailRule detailRule in side.DetailRules)
				AppendSide(html, other, DetailRuleScope(detailRule), detailRule, detailRule.BookingText);
			html.AppendLine("</table>");
		}

		private static void AppendSide(StringBuilder html, string flag, string scope, BookingRuleBasics side, string text)
		{
			html.AppendLine("<tr><td class=row1>" + Encode(flag) + "</td><td>" + Encode(scope) + "</td><td>"
				+ Encode(side.Element1 != null ? side.Element1.ToString() : string.Empty) + "</td><td>"
				+ Encode(side.Element2) + "</td><td>" + Encode(side.Element3) + "</td><td>"
				+ Encode(side.Element4) + "</td><td>" + Encode(side.Element5) + "</td><td>"
				+ Encode(side.VATCode != null ? side.VATCode.Code : string.Empty) + "</td><td>"
				+ Encode(text) + "</td></tr>");
		}

		protected static void AppendRow(StringBuilder html, string label, string value)
		{
			html.AppendLine("<tr><td class=left>" + Encode(label) + "</td><td>" + Encode(value) + "</td></tr>");
		}

		protected static string Encode(string text)
		{
			return WebUtility.HtmlEncode(text ?? string.Empty);
		}
	}
}
