using System.Collections.Generic;
using System.Text;

namespace FIBUExport.Transformation
{
	/// <summary>
	/// Resolves the placeholders of a booking text: the escape character followed by a letter or
	/// digit stands for a value of the booking's source data; the escape character written twice
	/// stands for itself. A placeholder without a value is left as written.
	/// </summary>
	public static class BookingTextFormatter
	{
		public static string Resolve(string text, char escape, IDictionary<char, string> values)
		{
			if (string.IsNullOrEmpty(text))
			{
				return text ?? string.Empty;
			}
			StringBuilder result = new StringBuilder(text.Length);
			for (int i = 0; i < text.Length; i++)
			{
				char c = text[i];
				if (c == escape && i + 1 < text.Length)
				{
					char key = text[i + 1];
					string value;
					if (key == escape)
					{
						result.Append(escape);
						i++;
						continue;
					}
					if (values.TryGetValue(key, out value))
					{
						result.Append(value);
						i++;
						continue;
					}
				}
				result.Append(c);
			}
			return result.ToString();
		}
	}
}
