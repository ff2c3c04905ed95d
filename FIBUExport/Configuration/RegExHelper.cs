using System;
using System.Globalization;
using System.Text.RegularExpressions;
using FIBUExport.Configuration.DataType;

namespace FIBUExport.Configuration
{
	/// <summary>Regular expressions for data fields and filters.</summary>
	public static class RegExHelper
	{
		/// <summary>True when the text is a regular expression .NET accepts.</summary>
		public static bool IsValid(string pattern)
		{
			if (pattern == null)
				return false;
			try
			{
				new Regex(pattern);
				return true;
			}
			catch (ArgumentException)
			{
				return false;
			}
		}

		/// <summary>The expression that finds values of the data type written in the pattern.</summary>
		public static string GetRegExPattern(DataTypeStrategy dataType, string pattern, CultureInfo culture)
		{
			return dataType.GetRegExPattern(pattern, culture);
		}
	}
}
