using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Serialization;

namespace FIBUExport.Configuration.Export.Swift
{
	/// <summary>
	/// A rule for SWIFT statement lines, selected by its filters and priority. Child rules
	/// (SwiftBookingRuleChild) name it among their parents.
	/// </summary>
	public class SwiftBookingRule : BookingRule
	{
		private List<SwiftBookingFilter> swiftBookingFilters = new List<SwiftBookingFilter>();
		// Children of a copy that join the structure with the copy (SwiftBookingStructure.AddBookingRule).
		private readonly List<SwiftBookingRuleChild> pendingChildren = new List<SwiftBookingRuleChild>();

		public SwiftBookingRule()
		{
			Accounting = AccountingType.Creditor;
		}

		/// <summary>
		/// Copy with a new Id. COMPLETE copies the child rules for the copy, REFERENCE shares the
		/// existing ones, PARENT takes none. The children are attached when the copy is added to the structure.
		/// </summary>
		public SwiftBookingRule(SwiftBookingRule source, CopyType copyType) : base(source)
		{
			Accounting = source.Accounting;
			Priority = source.Priority;
			Invisible = source.Invisible;
			MultipleInvoicesAllowed = source.MultipleInvoicesAllowed;
			DocIdPatternId = source.DocIdPatternId;
			InvoiceNumPatternId = source.InvoiceNumPatternId;
			foreach (SwiftBookingFilter filter in source.SwiftBookingFilters)
				swiftBookingFilters.Add(new SwiftBookingFilter(filter));

			foreach (SwiftBookingRuleChild child in source.GetChildren().OfType<SwiftBookingRuleChild>())
			{
				if (copyType == CopyType.COMPLETE)
				{
					SwiftBookingRuleChild childCopy = new SwiftBookingRuleChild(child);
					childCopy.ParentId = new List<string> { Id };
					pendingChildren.Add(childCopy);
				}
				else if (copyType == CopyType.REFERENCE)
				{
					pendingChildren.Add(child);
				}
			}
		}

		public AccountingType Accounting { get; set; }

		public int Priority { get; set; }

		public bool Invisible { get; set; }

		public bool MultipleInvoicesAllowed { get; set; }

		public string DocIdPatternId { get; set; }

		public string InvoiceNumPatternId { get; set; }

		public List<SwiftBookingFilter> SwiftBookingFilters
		{
			get { return swiftBookingFilters; }
			set { swiftBookingFilters = value ?? new List<SwiftBookingFilter>(); }
		}

		[XmlIgnore]
		internal SwiftBookingStructure Owner { get; set; }

		internal List<SwiftBookingRuleChild> PendingChildren
		{
			get { return pendingChildren; }
		}

		public override IEnumerable<BookingRule> GetChildren()
		{
			List<BookingRule> children = Owner != null ? Owner.GetChildren(Id) : new List<BookingRule>();
			children.AddRange(pendingChildren.Where(p => !children.Contains(p)));
			return children;
		}

		protected override void AppendOverviewRows(StringBuilder html)
		{
			AppendRow(html, "Accounting", Accounting.ToString());
			AppendRow(html, "Priority", Priority.ToString());
			AppendRow(html, "Invisible", Invisible.ToString());
			AppendRow(html, "MultipleInvoicesAllowed", MultipleInvoicesAllowed.ToString());
			foreach (SwiftBookingFilter filter in swiftBookingFilters)
				AppendRow(html, "SwiftBookingFilter", filter.PropertyName + " " + filter.Operator + " " + filter.Value);
			AppendRow(html, "Children", string.Join(", ", GetChildren().Select(c => c.Description)));
		}
	}
}
