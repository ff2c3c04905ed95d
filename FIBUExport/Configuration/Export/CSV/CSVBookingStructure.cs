using System;
using System.Collections.Generic;

namespace FIBUExport.Configuration.Export.CSV
{
	/// <summary>
	/// All CSV booking rules of a client, each bound to a CSV layout.
	/// </summary>
	public class CSVBookingStructure
	{
		private List<CSVBookingRule> bookingRules = new List<CSVBookingRule>();

		public List<CSVBookingRule> BookingRules
		{
			get { return bookingRules; }
			set { bookingRules = value ?? new List<CSVBookingRule>(); }
		}

		/// <summary>Adds the rule, or replaces the stored rule with the same Id.</summary>
		public void AddBookingRule(CSVBookingRule bookingRule)
		{
			RuleList.Upsert(bookingRules, bookingRule);
		}

		/// <summary>Removes the rule with the same Id; nothing happens for a rule not stored.</summary>
		public void RemoveBookingRule(CSVBookingRule bookingRule)
		{
			RuleList.Remove(bookingRules, bookingRule);
		}

		public bool IsBookingRuleInConfig(CSVConfig csvConfig)
		{
			return csvConfig != null && bookingRules.Exists(r => r.CsvConfigGuid == csvConfig.Guid);
		}

		/// <summary>Removes every rule of the layout.</summary>
		public void RemoveBookingRules(CSVConfig csvConfig)
		{
			if (csvConfig != null)
				bookingRules.RemoveAll(r => r.CsvConfigGuid == csvConfig.Guid);
		}

		public CSVBookingRule GetBookingRuleByGuid(Guid id)
		{
			Guid ruleId;
			return bookingRules.Find(r => Guid.TryParse(r.Id, out ruleId) && ruleId == id);
		}
	}
}
