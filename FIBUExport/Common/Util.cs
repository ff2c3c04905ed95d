using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Xml.Linq;
using FIBUExport.Configuration;
using FIBULicence;
using log4net;
using log4net.Appender;
using log4net.Config;
using log4net.Layout;
using log4net.Repository;
using SevenZip;

namespace FIBUExport.Common
{
	/// <summary>
	/// Helpers used across the program: the current client, its log, the language, Swiss
	/// post-account (ESR) check digits and small text and file helpers.
	/// </summary>
	public static class Util
	{
		private const string LOG_PREFIX = "fibulog_";
		private static readonly object logLock = new object();
		private static readonly ILoggerRepository trafficRepository = LogManager.CreateRepository("FIBUExport.Traffic");
		private static string trafficFolder;
		// ESR recursive modulo 10 carry table.
		private static readonly int[] modulo10Table = { 0, 9, 4, 6, 8, 2, 7, 1, 3, 5 };

		/// <summary>Name of the client folder (below APP_PATH) that is loaded.</summary>
		public static string CurrentClient { get; set; }

		public static string SoftwareName
		{
			get { return "FIBUGUI"; }
		}

		public static Version ApplicationVersion
		{
			get
			{
				Assembly assembly = Assembly.GetEntryAssembly() ?? typeof(Util).Assembly;
				return assembly.GetName().Version;
			}
		}

		public static string LicenceInfo
		{
			get { return Licence.Instance.LicenceType; }
		}

		/// <summary>The licence library names no holder, so there is none to show.</summary>
		public static string LicenceCompany
		{
			get { return string.Empty; }
		}

		#region start-up

		/// <summary>Applies the language stored in the master configuration to this thread.</summary>
		public static void InitializeResources()
		{
			string language = MasterConfiguration.Instance.Language;
			if (!string.IsNullOrEmpty(language))
			{
				CultureInfo culture = CultureInfo.GetCultureInfo(language);
				Thread.CurrentThread.CurrentCulture = culture;
				Thread.CurrentThread.CurrentUICulture = culture;
			}
		}

		/// <summary>The PDF engine's runtime key: the stand-in engine needs none.</summary>
		public static void IbexSetRuntimeKey()
		{
		}

		/// <summary>Everything the program keeps lives in the master configuration; nothing goes to the registry.</summary>
		public static void InitRegistryKeys()
		{
		}

		/// <summary>Stores the language (a culture name such as "de-CH"); it applies from the next start.</summary>
		public static void setDefaultLanguage(string language)
		{
			CultureInfo.GetCultureInfo(language);
			MasterConfiguration.Instance.Language = language;
			MasterConfiguration.Instance.serialize();
		}

		#endregion

		#region log

		private static string LogFolder
		{
			get
			{
				return string.IsNullOrEmpty(CurrentClient)
					? Path.Combine(MasterConfiguration.Instance.FibuRootPath, "Log")
					: MasterConfiguration.Instance.FibuPath.LOG_PATH;
			}
		}

		/// <summary>The log of the running month: LOG_PATH\fibulog_yyyyMM.xml.</summary>
		public static string LogFileName
		{
			get { return Path.Combine(LogFolder, LOG_PREFIX + DateTime.Now.ToString("yyyyMM") + ".xml"); }
		}

		/// <summary>
		/// Appends the message to the log (the client's, or the installation's when no client is
		/// loaded). Logging never throws: a log that cannot be written is reported to the trace.
		/// </summary>
		public static void LogMessage(MessageObject message)
		{
			try
			{
				lock (logLock)
				{
					string file = LogFileName;
					Directory.CreateDirectory(Path.GetDirectoryName(file));
					XDocument log = File.Exists(file) ? XDocument.Load(file) : new XDocument(new XElement("log"));
					LogMessage logMessage = message as LogMessage;
					log.Root.Add(new XElement("message",
						new XAttribute("type", message.GetType().Name),
						new XAttribute("classification", message.Classification),
						new XAttribute("time", logMessage != null ? logMessage.EventTime : message.CreationTime),
						new XElement("title", message.Title ?? string.Empty),
						new XElement("text", message.Message ?? string.Empty)));
					log.Save(file);
				}
			}
			catch (Exception ex)
			{
				System.Diagnostics.Trace.WriteLine("Log not written: " + ex.Message);
			}
		}

		/// <summary>The log of the running month.</summary>
		public static CollectionMessage GetLog()
		{
			return GetLog(Path.GetFileName(LogFileName));
		}

		/// <summary>A log file (bare name, in LOG_PATH), its entries oldest first.</summary>
		public static CollectionMessage GetLog(string fileName)
		{
			string file = Path.Combine(LogFolder, fileName);
			List<MessageObject> messages = new List<MessageObject>();
			if (File.Exists(file))
			{
				lock (logLock)
				{
					foreach (XElement entry in XDocument.Load(file).Root.Elements("message"))
					{
						LogMessage message = new LogMessage(
							(Classification)Enum.Parse(typeof(Classification), (string)entry.Attribute("classification")),
							(string)entry.Element("title"), (string)entry.Element("text"));
						message.EventTime = (DateTime)entry.Attribute("time");
						message.CreationTime = message.EventTime;
						messages.Add(message);
					}
				}
			}
			return new CollectionMessage(Classification.Information, fileName, file, messages);
		}

		/// <summary>
		/// Traffic with the card-payment server, written (only with Settings.AdvancedLogging) through
		/// log4net to LOG_PATH\xmlnet.log, one file per day.
		/// </summary>
		public static void LogXmlNetTraffic(string traffic)
		{
			if (!FibuSyncConfiguration.Instance.Settings.AdvancedLogging)
			{
				return;
			}
			lock (logLock)
			{
				string folder = LogFolder;
				if (trafficFolder != folder)
				{
					PatternLayout layout = new PatternLayout("%date %message%newline");
					layout.ActivateOptions();
					RollingFileAppender appender = new RollingFileAppender
					{
						File = Path.Combine(folder, "xmlnet.log"),
						AppendToFile = true,
						RollingStyle = RollingFileAppender.RollingMode.Date,
						DatePattern = "_yyyyMMdd",
						LockingModel = new FileAppender.MinimalLock(),
						Layout = layout
					};
					appender.ActivateOptions();
					trafficRepository.ResetConfiguration();
					BasicConfigurator.Configure(trafficRepository, appender);
					trafficFolder = folder;
				}
			}
			LogManager.GetLogger(trafficRepository.Name, "XmlNetTraffic").Info(traffic);
		}

		#endregion

		#region Swiss post account (ESR)

		/// <summary>Check digit of a digit string by the ESR recursive modulo 10; other characters are skipped.</summary>
		public static int calcModulo10(string number)
		{
			int carry = 0;
			foreach (char c in number ?? string.Empty)
			{
				if (c >= '0' && c <= '9')
				{
					carry = modulo10Table[(carry + (c - '0')) % 10];
				}
			}
			return (10 - carry) % 10;
		}

		/// <summary>"01-12345-6" (form of a post account) as written in the ESR coding line: "010123456".</summary>
		public static string getKodierzeilePostkontoNummer(string postAccountNo)
		{
			string[] parts = (postAccountNo ?? string.Empty).Trim().Split('-');
			if (parts.Length != 3)
			{
				return postAccountNo;
			}
			return parts[0].PadLeft(2, '0') + parts[1].PadLeft(6, '0') + parts[2];
		}

		/// <summary>True for the form "NN-N..NNNNNN-N".</summary>
		public static bool checkPostkontoPattern(string postAccountNo)
		{
			return postAccountNo != null && Regex.IsMatch(postAccountNo.Trim(), @"^\d{2}-\d{1,6}-\d$");
		}

		/// <summary>True when the last digit is the modulo 10 check digit of the first eight (coding-line form).</summary>
		public static bool checkPostkontoNumber(string postAccountNo)
		{
			if (!checkPostkontoPattern(postAccountNo))
			{
				return false;
			}
			string digits = getKodierzeilePostkontoNummer(postAccountNo);
			return calcModulo10(digits.Substring(0, 8)) == digits[8] - '0';
		}

		#endregion

		#region text and files

		public static bool isNumeric(string text)
		{
			return !string.IsNullOrEmpty(text) && text.All(char.IsDigit);
		}

		/// <summary>A file dialog filter for one extension ("dta", ".dta" or "*.dta"), optionally followed by all files.</summary>
		public static string GenericFileFilter(string extension, bool allFiles)
		{
			string ext = (extension ?? string.Empty).Trim().TrimStart('*').TrimStart('.').ToLowerInvariant();
			string filter = ext.Length > 0 ? string.Format("*.{0}|*.{0}", ext) : Constants.ALL_FILTER;
			return allFiles && ext.Length > 0 ? filter + "|" + Constants.ALL_FILTER : filter;
		}

		/// <summary>
		/// True when every placeholder "[Name]" in the text is closed and names something (word
		/// characters only); brackets may not nest or stand alone.
		/// </summary>
		public static bool VerifyPlaceholderInput(string text)
		{
			if (text == null)
			{
				return true;
			}
			string rest = Regex.Replace(text, @"\[\w+\]", string.Empty);
			return rest.IndexOf('[') < 0 && rest.IndexOf(']') < 0;
		}

		/// <summary>SHA-1 of a file as lower-case hex (as sha1sum writes it).</summary>
		public static string GetSHA1Hash(string fileName)
		{
			using (SHA1 sha1 = SHA1.Create())
			using (FileStream stream = File.OpenRead(fileName))
			{
				return BitConverter.ToString(sha1.ComputeHash(stream)).Replace("-", string.Empty).ToLowerInvariant();
			}
		}

		public static SevenZipCompressor Get7ZipCompressor()
		{
			return new SevenZipCompressor();
		}

		/// <summary>The text cut to Settings.BookingTextLimit (0 = no limit).</summary>
		public static string GetSizedBookingText(string text)
		{
			int limit = FibuSyncConfiguration.Instance.Settings.BookingTextLimit;
			return text != null && limit > 0 && text.Length > limit ? text.Substring(0, limit) : text;
		}

		/// <summary>
		/// Copies or moves (Settings.ArchivingMethod) the processed files into Settings.ArchivePath
		/// (default: the client's Archive folder); a name already there gets the time appended.
		/// </summary>
		public static void ArchiveFiles(string[] files)
		{
			Settings settings = FibuSyncConfiguration.Instance.Settings;
			if (settings.ArchivingMethod == ArchivingMethod.Disabled || files == null)
			{
				return;
			}
			string folder = string.IsNullOrEmpty(settings.ArchivePath)
				? Path.Combine(MasterConfiguration.Instance.FibuPath.ACTUAL_FULL_PATH, "Archive")
				: settings.ArchivePath;
			Directory.CreateDirectory(folder);
			foreach (string file in files.Where(File.Exists))
			{
				string target = Path.Combine(folder, Path.GetFileName(file));
				if (File.Exists(target))
				{
					target = Path.Combine(folder, Path.GetFileNameWithoutExtension(file) + "_"
						+ DateTime.Now.ToString("yyyyMMddHHmmssfff") + Path.GetExtension(file));
				}
				if (settings.ArchivingMethod == ArchivingMethod.Move)
				{
					File.Move(file, target);
				}
				else
				{
					File.Copy(file, target);
				}
			}
		}

		/// <summary>Whether the EFT to CSV conversion writes records of this type (Settings.EFT2CSVRecordFlags).</summary>
		public static bool IsRecordFlagEnabled(EFT2CSVRecordType type)
		{
			return (FibuSyncConfiguration.Instance.Settings.EFT2CSVRecordFlags & (int)type) != 0;
		}

		public static void SetRecordFlag(EFT2CSVRecordType type, bool enabled)
		{
			Settings settings = FibuSyncConfiguration.Instance.Settings;
			settings.EFT2CSVRecordFlags = enabled ? settings.EFT2CSVRecordFlags | (int)type : settings.EFT2CSVRecordFlags & ~(int)type;
		}

		/// <summary>Sets or clears bit number <paramref name="bit"/> of flags.</summary>
		public static int SetFlag(int flags, int bit, bool value)
		{
			return value ? flags | (1 << bit) : flags & ~(1 << bit);
		}

		#endregion
	}
}
