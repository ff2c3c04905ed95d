// Stands in for Abrantix.EFTConnect.ConnectEFT, the card-payment server client: serves the files of a server folder.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Linq;
using Abrantix.Utils.Common;

namespace Abrantix.EFTConnect
{
	/// <summary>
	/// No network: the "server" is a folder, named by the environment variable FIBU_EFT_SERVER (by default
	/// "FibuEftServer" under the temp path). Per endpoint it uses the subfolder named like the endpoint
	/// (e.g. "Topas") when there is one, else the folder itself. There the newest Structure*.xml is the
	/// merchant structure, and each file &lt;client&gt;/*_Seq_&lt;start&gt;_to_&lt;end&gt;.xml is one batch of
	/// financial data with its sequence numbers. A login succeeds for any user name with a password.
	/// </summary>
	public class ConnectEFT : Component
	{
		public const string ServerFolderVariable = "FIBU_EFT_SERVER";

		private bool loggedIn;

		public ConnectEFT()
		{
		}

		public ConnectEFT(IContainer container)
		{
			container.Add(this);
		}

		public EndpointPMS EndpointPMS { get; set; }
		public string Username { get; set; }
		public string Password { get; set; }
		public string Mandant { get; set; }
		public string SecureId { get; set; }
		public string ImpersonateUserName { get; set; }
		public string ProxyAddress { get; set; }

		/// <summary>Told about every exchange; a delegate, not an event, so callers can test it for null.</summary>
		public NetLogEventHandler LoggingHandler { get; set; }

		public static string ServerFolder
		{
			get
			{
				string folder = Environment.GetEnvironmentVariable(ServerFolderVariable);
				return string.IsNullOrEmpty(folder) ? Path.Combine(Path.GetTempPath(), "FibuEftServer") : folder;
			}
		}

		public string LoginURL
		{
			get { return new Uri(Path.GetFullPath(ServerFolder)).AbsoluteUri; }
		}

		private string EndpointFolder
		{
			get
			{
				string folder = Path.Combine(ServerFolder, EndpointPMS.ToString());
				return Directory.Exists(folder) ? folder : ServerFolder;
			}
		}

		public void SetConfigurationFlag(EFTConfigurationFlag flag, bool on)
		{
			// The files are served as they are; the option only shows in the traffic log.
			log("Flag " + flag + (on ? " on" : " off"));
		}

		public LoginResult Login()
		{
			if (!Directory.Exists(ServerFolder))
				throw new WebException("The EFT server folder '" + ServerFolder + "' does not exist.", WebExceptionStatus.ConnectFailure);
			loggedIn = !string.IsNullOrEmpty(Username) && !string.IsNullOrEmpty(Password);
			log("Login " + Username + ": " + (loggedIn ? "success" : "failed"));
			return loggedIn ? LoginResult.LOGIN_SUCCESS : LoginResult.LOGIN_FAILED;
		}

		public LoginResult ChangePassword(string newPassword)
		{
			if (Login() != LoginResult.LOGIN_SUCCESS || string.IsNullOrEmpty(newPassword))
				return LoginResult.LOGIN_FAILED;
			Password = newPassword;
			return LoginResult.LOGIN_SUCCESS;
		}

		public bool ImpersonateUser()
		{
			checkLogin();
			return !string.IsNullOrEmpty(ImpersonateUserName);
		}

		public XDocument GetMerchantStructure()
		{
			checkLogin();
			string file = Directory.GetFiles(EndpointFolder, "Structure*.xml").OrderBy(f => f, StringComparer.OrdinalIgnoreCase).LastOrDefault();
			if (file == null)
				throw new FileNotFoundException("No Structure*.xml in the EFT server folder '" + EndpointFolder + "'.");
			log("GetMerchantStructure: " + file);
			return XDocument.Load(file);
		}

		/// <summary>
		/// Hands back the batch with the lowest start sequence above exportSeq, with its sequence range.
		/// Without one, start and end are exportSeq and the document is empty. One file is one batch, so
		/// maxCount (reimbursements per batch) is what the files were cut to.
		/// </summary>
		public XDocument GetFinancialData(string client, long exportSeq, int maxCount, out long startExportSeq, out long endExportSeq)
		{
			checkLogin();
			startExportSeq = endExportSeq = exportSeq;
			string folder = Path.Combine(EndpointFolder, client);
			string next = null;
			if (Directory.Exists(folder))
			{
				foreach (string file in Directory.GetFiles(folder, "*.xml"))
				{
					Match match = Regex.Match(Path.GetFileName(file), @"_Seq_(\d+)_to_(\d+)\.xml$", RegexOptions.IgnoreCase);
					if (!match.Success)
						continue;
					long start = long.Parse(match.Groups[1].Value);
					if (start > exportSeq && (next == null || start < startExportSeq))
					{
						next = file;
						startExportSeq = start;
						endExportSeq = long.Parse(match.Groups[2].Value);
					}
				}
			}
			log("GetFinancialData " + client + " after " + exportSeq + ": " + (next ?? "no new data"));
			return next == null ? new XDocument() : XDocument.Load(next);
		}

		/// <summary>Appends the root children of every further file to the root of the first (the flag changes nothing here).</summary>
		public XmlDocument ConsolidateFinancialFiles(List<string> files, bool flag)
		{
			XmlDocument merged = new XmlDocument();
			merged.Load(files[0]);
			foreach (string file in files.Skip(1))
			{
				XmlDocument next = new XmlDocument();
				next.Load(file);
				foreach (XmlNode node in next.DocumentElement.ChildNodes)
					merged.DocumentElement.AppendChild(merged.ImportNode(node, true));
			}
			return merged;
		}

		public void Logout()
		{
			loggedIn = false;
		}

		private void checkLogin()
		{
			if (!loggedIn)
				throw new InvalidOperationException("Not logged in to the EFT server.");
		}

		private void log(string traffic)
		{
			if (LoggingHandler != null)
				LoggingHandler(traffic);
		}
	}
}
