// Stands in for the EBICS bank client's order: a download or upload of one order type (or EBICS 3.0 service) with a contact's bank.
using System.Collections.Generic;
using System.IO;
using BankHost;

namespace Subsembly.EBICS
{
	/// <summary>
	/// One order, named by its order type or its EBICS 3.0 service (name, scope, option, message name
	/// and version, container). No network: the contact's bank is the BankHost stand-in, in its subfolder
	/// named like the contact; the order's files are in the bank's folder named like the order type (else
	/// its message name), and an upload goes to its Uploads folder.
	/// </summary>
	public class EbicsOrder
	{
		public string OrderType { get; set; }
		public string ServiceName { get; set; }
		public string ServiceScope { get; set; }
		public string ServiceOption { get; set; }
		public string MessageName { get; set; }
		public string MessageVersion { get; set; }
		public string Container { get; set; }

		/// <summary>The order data: the files the bank serves for the order, one after the other; null when it serves none.</summary>
		public byte[] Download(string contact)
		{
			string kind = string.IsNullOrEmpty(OrderType) ? MessageName : OrderType;
			List<string> served = string.IsNullOrEmpty(kind) ? new List<string>() : new BankServer(contact).Fetch(kind, null, null);
			if (served.Count == 0)
			{
				return null;
			}
			using (MemoryStream data = new MemoryStream())
			{
				foreach (string part in served)
				{
					byte[] bytes = File.ReadAllBytes(part);
					data.Write(bytes, 0, bytes.Length);
					if (bytes.Length > 0 && bytes[bytes.Length - 1] != '\n')
					{
						data.Write(new byte[] { (byte)'\r', (byte)'\n' }, 0, 2);
					}
				}
				return data.ToArray();
			}
		}

		/// <summary>Sends the file as the order's data; returns the bank's reference of the upload.</summary>
		public string Upload(string contact, string file)
		{
			return new BankServer(contact).Upload(file);
		}
	}
}
