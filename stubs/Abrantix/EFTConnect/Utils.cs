// Stands in for Abrantix.EFTConnect.Utils: tells which card-payment server (PMS) a downloaded file came from.
using System;
using System.IO;
using System.Text.RegularExpressions;

namespace Abrantix.EFTConnect
{
	public static class Utils
	{
		/// <summary>
		/// The program saves downloaded files as Structure_&lt;pms:D2&gt;_... and Financial_&lt;pms:D2&gt;_...;
		/// the two digits are the endpoint's number. A name without them (or with an unknown number) is DEFAULT.
		/// </summary>
		public static EndpointPMS GetEndpointPMS(string file)
		{
			Match match = Regex.Match(Path.GetFileName(file ?? string.Empty), @"^[A-Za-z]+_(\d+)_");
			if (match.Success && Enum.IsDefined(typeof(EndpointPMS), int.Parse(match.Groups[1].Value)))
				return (EndpointPMS)int.Parse(match.Groups[1].Value);
			return EndpointPMS.DEFAULT;
		}
	}
}
