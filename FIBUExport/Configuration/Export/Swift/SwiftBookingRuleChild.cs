using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using FIBUExport.Configuration.TransformationRuleFolder;

namespace FIBUExport.Configuration.Export.Swift
{
	/// <summary>
	/// A child rule of one or more Swift rules (their Ids in ParentId). It books a part of the parent's
	/// statement line, whose amount and date its data capture rules take from a template field.
	/// </summary>
	public class SwiftBookingRuleChild : BookingRule
	{
		private List<string> parentId = new List<string>();
		private List<string> dataCaptureRuleId = new List<string>();

		public SwiftBookingRuleChild() { }

		/// <summary>Copy with a new Id and the same parents and capture rules.</summary>
		public SwiftBookingRuleChild(SwiftBookingRuleChild source) : base(source)
		{
			parentId.AddRange(source.ParentId);
			dataCaptureRuleId.AddRange(source.DataCaptureRuleId);
		}

		public List<string> ParentId
		{
			get { return parentId; }
			set { parentId = value ?? new List<string>(); }
		}

		/// <summary>Ids (Guid strings) of the template fields that capture amount and date.</summary>
		public List<string> DataCaptureRuleId
		{
			get { return dataCaptureRuleId; }
			set { dataCaptureRuleId = value ?? new List<string>(); }
		}

		[XmlIgnore]
		public List<DataCaptureRule> CaptureRules
		{
			get
			{
				List<DataCaptureRule> rules = new List<DataCaptureRule>();
				foreach (string id in dataCaptureRuleId)
				{
					Guid guid;
					if (Guid.TryParse(id, out guid))
						rules.Add(new DataCaptureRule(guid));
				}
				return rules;
			}
		}

		/// <summary>The parent rules found in the structure the child belongs to.</summary>
		[XmlIgnore]
		public List<BookingRule> Parents
		{
			get { return Owner != null ? Owner.GetParents(this) : new List<BookingRule>(); }
		}

		[XmlIgnore]
		internal SwiftBookingStructure Owner { get; set; }

		public void ClearDataCaptureRules()
		{
			dataCaptureRuleId.Clear();
		}

		public void AddDataCaptureRule(string fieldId)
		{
			if (!string.IsNullOrEmpty(fieldId) && !dataCaptureRuleId.Contains(fieldId))
				dataCaptureRuleId.Add(fieldId);
		}

		public override int GetParentsCount()
		{
			return parentId.Count;
		}

		public override IEnumerable<BookingRule> GetChildren()
		{
			return Owner != null ? Owner.GetChildren(Id) : new List<BookingRule>();
		}

		protected override void AppendOverviewRows(StringBuilder html)
		{
			AppendRow(html, "Parents", string.Join(", ", Parents.Select(p => p.Description)));
		}
	}
}
