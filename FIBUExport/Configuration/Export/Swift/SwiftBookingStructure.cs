using System;
using System.Collections.Generic;
using System.Linq;

namespace FIBUExport.Configuration.Export.Swift
{
	/// <summary>
	/// All Swift booking rules and their child rules. A child may have several parents; it is dropped
	/// when its last parent goes.
	/// </summary>
	public class SwiftBookingStructure
	{
		private List<SwiftBookingRule> bookingRules = new List<SwiftBookingRule>();
		private List<SwiftBookingRuleChild> ruleChildren = new List<SwiftBookingRuleChild>();

		public List<SwiftBookingRule> BookingRules
		{
			get { Link(); return bookingRules; }
			set { bookingRules = value ?? new List<SwiftBookingRule>(); }
		}

		public List<SwiftBookingRuleChild> RuleChildren
		{
			get { Link(); return ruleChildren; }
			set { ruleChildren = value ?? new List<SwiftBookingRuleChild>(); }
		}

		/// <summary>
		/// Adds the rule, or replaces the stored rule with the same Id, and attaches the children a copy brought along.
		/// </summary>
		public void AddBookingRule(SwiftBookingRule bookingRule)
		{
			if (bookingRule == null)
				return;
			RuleList.Upsert(bookingRules, bookingRule);
			bookingRule.Owner = this;
			foreach (SwiftBookingRuleChild child in bookingRule.PendingChildren)
			{
				if (!child.ParentId.Contains(bookingRule.Id))
					child.ParentId.Add(bookingRule.Id);
				AddBookingChild(child);
			}
			bookingRule.PendingChildren.Clear();
		}

		/// <summary>
		/// Removes the rule; its children lose it as parent, and those left without parent are removed.
		/// </summary>
		public void RemoveBookingRule(SwiftBookingRule bookingRule)
		{
			if (!RuleList.Remove(bookingRules, bookingRule))
				return;
			foreach (SwiftBookingRuleChild child in ruleChildren.ToList())
			{
				if (child.ParentId.Remove(bookingRule.Id) && child.ParentId.Count == 0)
					RemoveBookingChild(child);
			}
		}

		public SwiftBookingRule GetBookingRule(string id)
		{
			return RuleList.Find(bookingRules, id);
		}

		/// <summary>Adds the child, or replaces the stored child with the same Id.</summary>
		public void AddBookingChild(SwiftBookingRuleChild child)
		{
			if (child == null)
				return;
			RuleList.Upsert(ruleChildren, child);
			child.Owner = this;
		}

		/// <summary>Removes the child from every parent; false when it was not stored.</summary>
		public bool RemoveBookingChild(SwiftBookingRuleChild child)
		{
			bool removed = RuleList.Remove(ruleChildren, child);
			foreach (SwiftBookingRuleChild grandChild in ruleChildren.Where(c => child != null && c.ParentId.Contains(child.Id)).ToList())
			{
				grandChild.ParentId.Remove(child.Id);
				if (grandChild.ParentId.Count == 0)
					RemoveBookingChild(grandChild);
			}
			return removed;
		}

		/// <summary>
		/// Detaches the child from one parent; a child that loses its last parent is removed.
		/// </summary>
		public bool RemoveBookingChildFromParent(SwiftBookingRuleChild child, string parentId)
		{
			if (child == null || !child.ParentId.Remove(parentId))
				return false;
			if (child.ParentId.Count == 0)
				RemoveBookingChild(child);
			return true;
		}

		/// <summary>Attaches the child to another parent; false when it already has that parent.</summary>
		public bool AddBookingChildToParent(SwiftBookingRuleChild child, string parentId)
		{
			if (child == null || string.IsNullOrEmpty(parentId) || parentId == child.Id || child.ParentId.Contains(parentId))
				return false;
			child.ParentId.Add(parentId);
			AddBookingChild(child);
			return true;
		}

		public bool IsBookingRuleNameUnique(string name, string excludeId)
		{
			return RuleList.IsNameUnique(bookingRules, name, excludeId);
		}

		public bool IsBookingChildNameUnique(string name, string excludeId)
		{
			return RuleList.IsNameUnique(ruleChildren, name, excludeId);
		}

		/// <summary>True when a child rule captures a value through this template field.</summary>
		public bool IsMappingIdInUse(Guid fieldId)
		{
			return ruleChildren.Any(c => c.CaptureRules.Any(r => r.Id == fieldId));
		}

		internal List<BookingRule> GetChildren(string parentId)
		{
			return RuleChildren.Where(c => c.ParentId.Contains(parentId)).Cast<BookingRule>().ToList();
		}

		internal List<BookingRule> GetParents(SwiftBookingRuleChild child)
		{
			return BookingRules.Cast<BookingRule>().Concat(ruleChildren)
				.Where(r => child.ParentId.Contains(r.Id)).ToList();
		}

		// Rules read from XML come without their structure; link them on access.
		private void Link()
		{
			foreach (SwiftBookingRule rule in bookingRules)
				rule.Owner = this;
			foreach (SwiftBookingRuleChild child in ruleChildren)
				child.Owner = this;
		}
	}
}
