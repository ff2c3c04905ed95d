/*
 * Dialog filter strings for the imports and key files. Each one is "description|pattern" pairs
 * joined by '|', the format of the .NET file dialog Filter property, with the pattern list also
 * serving as its description.
 */
namespace FIBUExport.Configuration
{
	/// <summary>
	/// File dialog filters of the imports and key files.
	/// </summary>
	public static class Constants
	{
		public const string ALL_FILTER = "*.*|*.*";
		/// <summary>
		/// Appending ALL_FILTER makes "*.*" the last choice, so a user can still pick a file with
		/// another extension.
		/// </summary>
		public const string EFT_FILTER = "*.xml;*.txt;*.dat|*.xml;*.txt;*.dat|" + ALL_FILTER;
		public const string SWIFT_FILTER = "*.sta;*.mt940;*.940;*.txt;*.xml|*.sta;*.mt940;*.940;*.txt;*.xml|" + ALL_FILTER;
		public const string CSV_FILTER = "*.csv;*.txt|*.csv;*.txt|" + ALL_FILTER;
		public const string ESR_FILTER = "*.v11;*.esr;*.txt|*.v11;*.esr;*.txt|" + ALL_FILTER;
		public const string UBSKEY_FILTER = "*.key;*.ubs|*.key;*.ubs|" + ALL_FILTER;
		public const string ISSKEY_FILTER = "*.iss;*.key|*.iss;*.key|" + ALL_FILTER;
		public const string INICOM_FILTER = "*.ini;*.com|*.ini;*.com|" + ALL_FILTER;
		public const string INISESS_FILTER = "*.ini;*.ses|*.ini;*.ses|" + ALL_FILTER;
	}
}
