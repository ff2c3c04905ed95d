using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace FIBUExport.Configuration.Export
{
	/// <summary>
	/// The detail rules of a booking side: an ArrayList (the configuration report reads them as one)
	/// whose items are DetailRules, read by index and enumerated as such.
	/// </summary>
	public class DetailRuleList : ArrayList, IEnumerable<DetailRule>
	{
		public DetailRuleList() { }

		public DetailRuleList(IEnumerable<DetailRule> detailRules) : base(detailRules.ToList()) { }

		public new DetailRule this[int index]
		{
			get { return (DetailRule)base[index]; }
			set { base[index] = value; }
		}

		public void RemoveAll(Predicate<DetailRule> match)
		{
			foreach (DetailRule detailRule in this.Where(d => match(d)).ToList())
				Remove(detailRule);
		}

		IEnumerator<DetailRule> IEnumerable<DetailRule>.GetEnumerator()
		{
			foreach (DetailRule detailRule in this)
				yield return detailRule;
		}
	}
}
