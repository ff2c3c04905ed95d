// Stands in for the EBICS bank client's order: a download or upload of one order type (or EBICS 3.0 service) with a contact's bank.
using System.Collections.Generic;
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

		/// <summary>The files the bank serves for the order (moved to its Delivered folder); none when it serves none.</summary>
		public List<string> Download(string contact)
		{
			string kind = string.IsNullOrEmpty(OrderType) ? MessageName : OrderType;
			return string.IsNullOrEmpty(kind) ? new List<string>() : new BankServer(contact).Fetch(kind, null, null);
		}

		/// <summary>Sends the file as the order's data; returns the bank's reference of the upload.</summary>
		public string Upload(string contact, string file)
		{
			return new BankServer(contact).Upload(file);
		}
	}
}
