using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml.Serialization;
using FIBUExport.Common;
using FIBUExport.Connectivity;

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

		/// <summary>The link to the bank (FIBUExport.Connectivity.BankConnection) the operations below use.</summary>
		[XmlIgnore]
		public IConnector IConnector
		{
			get { return iConnector ?? (iConnector = new BankConnection(this)); }
		}

		private IConnector iConnector;

		[XmlIgnore]
		public SupportedFunction SupportedFunctions { get { return IConnector.SupportedFunctions; } }

		public bool Supports(FunctionGroup group)
		{
			SupportedFunction wanted = group == FunctionGroup.UploadFunctions ? SupportedFunction.Upload
				: SupportedFunction.ReceiveMt940 | SupportedFunction.ReceiveEsr | SupportedFunction.ReceiveEdoc;
			return (SupportedFunctions & wanted) != 0;
		}

		[XmlIgnore]
		public string LastMessage { get { return IConnector.LastMessage; } }

		public Result ReceiveMT940File(string password, ReceivingOptions options, ref string file) { return IConnector.ReceiveMT940File(password, options, ref file); }

		public Result ReceiveESR(string password, ref string file) { return IConnector.ReceiveESR(password, ref file); }

		public Result ReceiveEDocuments(string password, ref EDocuments documents) { return IConnector.ReceiveEDocuments(password, ref documents); }

		public object UploadDtaFile(string password, string file) { return IConnector.UploadDtaFile(password, file); }

		public object GetUploadFileInfo(string password, string referenceId) { return IConnector.GetUploadFileInfo(password, referenceId); }

		public void AbortProcess() { IConnector.AbortProcess(); }

		public void CloseConnection() { IConnector.CloseConnection(); }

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
