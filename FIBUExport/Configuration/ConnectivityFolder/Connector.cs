using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security;
using System.Text;
using System.Xml.Serialization;
using BankHost;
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

		public EncryptedConfig EncryptedConfig
		{
			get { return encryptedConfig; }
			set { encryptedConfig = value ?? new EncryptedConfig(); encryptedConfig.Owner = this; }
		}

		private EncryptedConfig encryptedConfig;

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

		public void AbortProcess() { setupAborted = true; IConnector.AbortProcess(); }

		private volatile bool setupAborted;

		/// <summary>The bank's software, or null for an unknown bank.</summary>
		private Bankware BankSoftware
		{
			get
			{
				FIBUExport.Configuration.Bankware.Bank bank = FibuSyncConfiguration.Instance.BankPool.GetBank(Institute);
				return bank != null ? bank.Bankware : null;
			}
		}

		/// <summary>The bank takes a login (user name and password) rather than a key medium.</summary>
		[XmlIgnore]
		public bool IsPasswordBasedAuthentication
		{
			get { return BankSoftware != null && BankSoftware.PasswordBased; }
		}

		/// <summary>The setup talks to the bank (sends the configuration and the key package), so it reports its steps.</summary>
		[XmlIgnore]
		public bool IsSetupStatusRequired
		{
			get { return !IsPasswordBasedAuthentication; }
		}

		/// <summary>
		/// Sets the connector up with its bank (the BankHost stand-in): sends the configuration, then the
		/// key package (key file and further files), reporting each step through the data's CallBackHandler.
		/// The credentials are then stored encrypted under the connector's own password, or the common one.
		/// False when the bank refused or the setup was aborted.
		/// </summary>
		public bool SetupConfiguration(ConnectorConfigData data)
		{
			setupAborted = false;
			PasswordProtector common = FibuSyncConfiguration.Instance.Settings.ConnectorSettings;
			if (!data.IsIndividualPassword && !common.ValidatePassword(data.EncryptionPassword))
				throw new SecurityException("ConnectorSettings");
			if (data.KeyFile.Length > 0 && !File.Exists(data.KeyFile))
				throw new FileNotFoundException(data.KeyFile, data.KeyFile);
			BankServer bank = new BankServer(Institute);
			data.Report(ConnectorEvent.ConfigStart, null);
			bool sent = bank.ReceiveSetup(Guid.ToString(), Name, data.UserName);
			data.Report(ConnectorEvent.ConfigSent, sent);
			if (sent && data.KeyFile.Length > 0 && !setupAborted)
			{
				Dictionary<string, string> package = new Dictionary<string, string>(data.Files);
				package[Path.GetFileName(data.KeyFile)] = data.KeyFile;
				data.Report(ConnectorEvent.KeyPackConfigStart, null);
				data.Report(ConnectorEvent.KeyPackConfigSent, bank.ReceiveKeyPackage(Guid.ToString(), package));
			}
			if (!sent || setupAborted)
			{
				data.Report(ConnectorEvent.ConfigEnd, false);
				return false;
			}
			string secret;
			if (data.IsIndividualPassword)
				SetPassword(data.EncryptionPassword);
			else
				ResetPassword();
			EncryptedConfig.DecodeSecret(data.EncryptionPassword, out secret);
			new InBOXConfig { UserName = data.UserName, Password = data.KeyFilePwd, KeyFile = data.KeyFile }.Write(EncryptedConfig, secret);
			if (data.UserName.Length > 0)
				Parameters["UserName"] = data.UserName;
			data.Report(ConnectorEvent.ConfigEnd, true);
			return true;
		}

		/// <summary>
		/// Moves the credentials between the own and the common password: toDefault with (common
		/// password, current own password), else with (the common password's secret, new own password).
		/// </summary>
		public void ChangePasswordLevel(bool toDefault, string first, string second)
		{
			string oldSecret = first, newSecret;
			if (toDefault && (!DecodePassword(second, out oldSecret) || !FibuSyncConfiguration.Instance.Settings.ConnectorSettings.ValidatePassword(first)))
				throw new SecurityException("password");
			InBOXConfig credentials = InBOXConfig.Read(EncryptedConfig, oldSecret);
			if (toDefault)
				ResetPassword();
			else
				SetPassword(second);
			EncryptedConfig.DecodeSecret(toDefault ? first : second, out newSecret);
			credentials.Write(EncryptedConfig, newSecret);
		}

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
