using System;
using System.Xml.Serialization;
using FIBUExport.Configuration.AccountFolder;
using FIBUExport.Configuration.VATCodeFolder;

namespace FIBUExport.Configuration.Export
{
	/// <summary>
	/// The booking side every rule shares: account (Element1), elements E2..E5, VAT code and the detail
	/// rules for the other side. E2 is the cost centre, E4 the department.
	/// </summary>
	public class BookingRuleBasics
	{
		private DetailRuleList detailRules = new DetailRuleList();

		public BookingRuleBasics()
		{
			Element2 = string.Empty;
			Element3 = string.Empty;
			Element4 = string.Empty;
			Element5 = string.Empty;
		}

		/// <summary>
		/// Copies the booking side and a copy of every detail rule.
		/// </summary>
		public BookingRuleBasics(BookingRuleBasics source)
		{
			CopyElementsFrom(source);
			foreach (DetailRule detailRule in source.detailRules)
				detailRules.Add(detailRule.Clone());
		}

		public Account Element1 { get; set; }

		public string Element2 { get; set; }

		public string Element3 { get; set; }

		public string Element4 { get; set; }

		public string Element5 { get; set; }

		public VATCode VATCode { get; set; }

		public bool VATExclusive { get; set; }

		[XmlIgnore]
		public Account SourceAccount
		{
			get { return Element1; }
			set { Element1 = value; }
		}

		[XmlIgnore]
		public string CostCenter
		{
			get { return Element2; }
			set { Element2 = value; }
		}

		[XmlIgnore]
		public string Department
		{
			get { return Element4; }
			set { Element4 = value; }
		}

		/// <summary>A VAT code is required exactly when one is set.</summary>
		[XmlIgnore]
		public bool VATRequired
		{
			get { return VATCode != null; }
		}

		[XmlIgnore]
		public Guid VATCodeGuid
		{
			get { return VATCode != null ? VATCode.Guid : Guid.Empty; }
		}

		public virtual DetailRuleList DetailRules
		{
			get { return detailRules; }
			set { detailRules = value ?? new DetailRuleList(); }
		}

		public void addDetailRule(DetailRule detailRule)
		{
			if (detailRule != null && !detailRules.Contains(detailRule))
				detailRules.Add(detailRule);
		}

		/// <summary>
		/// Takes over Element1..5, VAT code and VAT mode of another booking side.
		/// </summary>
		public void CopyElementsFrom(BookingRuleBasics source)
		{
			Element1 = source.Element1;
			Element2 = source.Element2;
			Element3 = source.Element3;
			Element4 = source.Element4;
			Element5 = source.Element5;
			VATCode = source.VATCode;
			VATExclusive = source.VATExclusive;
		}
	}
}
