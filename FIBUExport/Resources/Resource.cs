using System;

namespace FIBUExport.Resources
{
	/// <summary>
	/// The program's string table. Its texts are not part of this source, so a key comes back as
	/// itself (string.Format on it never throws) and an enum value as its member name.
	/// </summary>
	public static class Resource
	{
		public static string GetString(string key)
		{
			return key;
		}

		public static string GetHTMLString(string key)
		{
			return key;
		}

		public static string GetEnumString(Enum value)
		{
			return value == null ? string.Empty : value.ToString();
		}
	}
}
