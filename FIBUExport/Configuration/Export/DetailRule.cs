using System.Xml.Serialization;
using FIBUExport.Configuration.AccountFolder;
using FIBUExport.Configuration.Export.CSV;
using FIBUExport.Configuration.Export.EFT;
using FIBUExport.Configuration.Export.ESR;
using FIBUExport.Configuration.Export.Swift;

namespace FIBUExport.Configuration.Export
{
	/// <summary>
	/// The destination side of a booking rule: destination account (Element1), elements, VAT code and
	/// the booking text.
	/// </summary>
	[XmlInclude(typeof(EFTDetailRule))]
	[XmlInclude(typeof(ESRDetailRule))]
	[XmlInclude(typeof(SwiftDetailRule))]
	[XmlInclude(typeof(CSVDetailRule))]
	public class DetailRule : BookingRuleBasics
	{
		public DetailRule() : this(string.Empty) { }

		public DetailRule(string defaultText)
		{
			BookingText = defaultText ?? string.Empty;
			Currency = string.Empty;
		}

		protected DetailRule(DetailRule source) : base(source)
		{
			BookingText = source.BookingText;
			Currency = source.Currency;
		}

		public string BookingText { get; set; }

		public string Currency { get; set; }

		/// <summary>A detail rule has no detail rules of its own: none is stored, read or reported.</summary>
		public override DetailRuleList DetailRules
		{
			get { return null; }
			set { }
		}

		[XmlIgnore]
		public Account DestinationAccount
		{
			get { return Element1; }
			set { Element1 = value; }
		}

		public virtual DetailRule Clone()
		{
			return new DetailRule(this);
		}
	}
}
