using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml.Serialization;
using FIBUExport.Common;

namespace FIBUExport.Configuration.ConnectivityFolder
{
	/// <summary>
	/// A connection to a bank (Institute = Bank.Id) that downloads statements into DestFolder and
	/// documents into EDocDestinationPath. Its own password (PasswordProtector) protects its credentials,
	/// otherwise the common one in Settings.ConnectorSettings does. Ordered by name.
	/// </summary>
	public class Connector : PasswordProtector, IHTMLOverview, IComparable
	{
		public Connector()
		{
			Guid = Guid.NewGuid();
			Name = "";
			Description = "";
			Institute = "";
			FilePrefix = "";
			FileExtension = "";
			DestFolder = "";
			EDocDestinationPath = "";
			Parameters = new Dictionary<string, string>();
			EncryptedConfig = new EncryptedConfig();
		}

		public Guid Guid { get; set; }

		public string Name { get; set; }

		public string Description { get; set; }

		/// <summary>Id of the bank (Bank.Id).</summary>
		public string Institute { get; set; }

		public string FilePrefix { get; set; }

		public string FileExtension { get; set; }

		public bool EDocDownloadEnabled { get; set; }

		public bool EsrDownloadEnabled { get; set; }

		/// <summary>Folder the statements are written to.</summary>
		public string DestFolder { get; set; }

		/// <summary>Folder the electronic documents are written to.</summary>
		public string EDocDestinationPath { get; set; }

		[XmlIgnore]
		public string DestinationPathMT940
		{
			get { return DestFolder; }
		}

		[XmlIgnore]
		public string DestinationPathEDoc
		{
			get { return EDocDestinationPath; }
		}

		/// <summary>Name of a downloaded file: prefix, date and time, extension.</summary>
		[XmlIgnore]
		public string FilenameFormat
		{
			get { return GetFileName(DateTime.Now); }
		}

		public string GetFileName(DateTime time)
		{
			return FilePrefix + "_" + time.ToString("yyyyMMdd_HHmmss") + (FileExtension.Length > 0 ? "." + FileExtension : "");
		}

		/// <summary>Named settings, e.g. "UserName".</summary>
		[XmlIgnore]
		public Dictionary<string, string> Parameters { get; set; }

		public ConnectorParameter[] ParameterList
		{
			get { return Parameters.Select(p => new ConnectorParameter { Key = p.Key, Value = p.Value }).ToArray(); }
			set { Parameters = (value ?? new ConnectorParameter[0]).ToDictionary(p => p.Key, p => p.Value); }
		}

		public EncryptedConfig EncryptedConfig { get; set; }

		public string GetHTMLOverview()
		{
			StringBuilder html = new StringBuilder();
			html.AppendLine("<div class=header>" + WebUtility.HtmlEncode(Name) + "</div>");
			html.AppendLine("<table>");
			foreach (KeyValuePair<string, string> row in new Dictionary<string, string>
			{
				{ "Description", Description }, { "Institute", Institute }, { "DestFolder", DestFolder },
				{ "EDocDestinationPath", EDocDestinationPath }, { "FilenameFormat", FilenameFormat },
				{ "EDocDownloadEnabled", EDocDownloadEnabled.ToString() }, { "EsrDownloadEnabled", EsrDownloadEnabled.ToString() }
			})
				html.AppendLine("<tr><th class=row1>" + row.Key + "</th><td>" + WebUtility.HtmlEncode(row.Value) + "</td></tr>");
			html.AppendLine("</table>");
			return html.ToString();
		}

		public int CompareTo(object obj)
		{
			Connector other = obj as Connector;
			return other == null ? 1 : string.Compare(Name, other.Name, StringComparison.CurrentCultureIgnoreCase);
		}

		public override string ToString()
		{
			return Name;
		}
	}
}
