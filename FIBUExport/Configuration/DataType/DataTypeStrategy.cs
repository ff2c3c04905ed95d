using System;
using System.Globalization;

namespace FIBUExport.Configuration.DataType
{
	/// <summary>
	/// The type of a captured data field (text, date, amount, number): how its pattern looks, and how a
	/// matched text is turned into a value. Each type has a fixed Guid that fields store.
	/// </summary>
	public abstract class DataTypeStrategy
	{
		public abstract string Name { get; }

		public abstract Guid Guid { get; }

		/// <summary>True when a CSV column of this type needs a pattern.</summary>
		public abstract bool Enable { get; }

		/// <summary>True when a template field of this type needs a pattern.</summary>
		public virtual bool PatternRequested
		{
			get { return true; }
		}

		/// <summary>True when GetHelpHTML has help for the pattern.</summary>
		public virtual bool HelpRequired
		{
			get { return false; }
		}

		public abstract string GetDefaultPattern(CultureInfo culture);

		public virtual string GetHelpHTML()
		{
			return "";
		}

		/// <summary>The regular expression that finds values written in the pattern.</summary>
		public abstract string GetRegExPattern(string pattern, CultureInfo culture);

		/// <summary>The value of the text written in the pattern, or null when it does not convert.</summary>
		public abstract object Convert(string value, string pattern, CultureInfo culture);

		public override string ToString()
		{
			return Name;
		}
	}
}
