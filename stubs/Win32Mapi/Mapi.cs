// Stands in for the Win32Mapi Simple MAPI wrapper: no mail host here, so each sent message is written to an outbox folder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Win32Mapi
{
	/// <summary>
	/// Send writes the message into its own folder below the outbox: message.txt (subject line, empty line,
	/// body) with the attached files copied beside it. The outbox is the folder named by the environment
	/// variable FIBU_MAIL_OUTBOX, by default "FibuMailOutbox" under the temp path.
	/// </summary>
	public class Mapi
	{
		public const string OutboxVariable = "FIBU_MAIL_OUTBOX";

		private readonly List<string> attachments = new List<string>();
		private string lastError = string.Empty;

		public static string OutboxFolder
		{
			get
			{
				string folder = Environment.GetEnvironmentVariable(OutboxVariable);
				return string.IsNullOrEmpty(folder) ? Path.Combine(Path.GetTempPath(), "FibuMailOutbox") : folder;
			}
		}

		public void Logon(IntPtr hwnd)
		{
			lastError = string.Empty;
		}

		public void Attach(string filePath)
		{
			attachments.Add(filePath);
		}

		/// <summary>
		/// Writes the message; there is no mail client whose dialog could be shown, so showDialog changes
		/// nothing. Returns false (and Error() says why) when the message cannot be written.
		/// </summary>
		public bool Send(string subject, string body, bool showDialog)
		{
			try
			{
				string folder = Path.Combine(OutboxFolder, DateTime.Now.ToString("yyyyMMdd_HHmmss_fff"));
				for (int n = 1; Directory.Exists(folder); n++)
					folder = Path.Combine(OutboxFolder, DateTime.Now.ToString("yyyyMMdd_HHmmss_fff") + "_" + n);
				Directory.CreateDirectory(folder);
				foreach (string attachment in attachments)
					File.Copy(attachment, Path.Combine(folder, Path.GetFileName(attachment)));
				File.WriteAllText(Path.Combine(folder, "message.txt"), subject + Environment.NewLine + Environment.NewLine + body, Encoding.UTF8);
				attachments.Clear();
				lastError = string.Empty;
				return true;
			}
			catch (Exception ex)
			{
				lastError = ex.Message;
				return false;
			}
		}

		public string Error()
		{
			return lastError;
		}

		public void Logoff()
		{
			attachments.Clear();
		}
	}
}
