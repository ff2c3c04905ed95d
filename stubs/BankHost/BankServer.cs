// Stands in for the bank's server a connector reaches (EBICS, InBOX, UBS KeyDirect, ZKB, InterSystem): serves and accepts files in a folder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace BankHost
{
	/// <summary>
	/// No network: the "bank" is a folder, named by the environment variable FIBU_BANK_SERVER (by default
	/// "FibuBankServer" under the temp path), or its subfolder named like the bank's id when there is one.
	/// It serves the files of its folders Statements (MT940), ESR (v11 credit files) and EDocuments; a
	/// served file moves into the folder's Delivered subfolder, so each is served once (a period asked
	/// for serves the delivered files written in it again). An upload is copied into Uploads/&lt;reference&gt;/;
	/// its status is the first line of status.txt there (followed by the executed, pending and failed
	/// counts, one per line), which the bank writes, empty until then. A connector's setup goes to
	/// Setup/&lt;connector&gt;/: setup.txt (name, user name) and its key package in Keys/.
	/// </summary>
	public class BankServer
	{
		public const string FolderVariable = "FIBU_BANK_SERVER";

		public BankServer(string bankId)
		{
			string root = Environment.GetEnvironmentVariable(FolderVariable);
			if (string.IsNullOrEmpty(root))
			{
				root = Path.Combine(Path.GetTempPath(), "FibuBankServer");
			}
			string own = string.IsNullOrEmpty(bankId) ? null : Path.Combine(root, bankId);
			Folder = own != null && Directory.Exists(own) ? own : root;
		}

		public string Folder { get; private set; }

		/// <summary>
		/// The files of the kind not served yet (oldest first), moved to Delivered; with a period also the
		/// delivered files written within it. Returns the served files' paths in Delivered.
		/// </summary>
		public List<string> Fetch(string kind, DateTime? from, DateTime? to)
		{
			string folder = Path.Combine(Folder, kind);
			string delivered = Path.Combine(folder, "Delivered");
			List<string> served = new List<string>();
			if (!Directory.Exists(folder))
			{
				return served;
			}
			Directory.CreateDirectory(delivered);
			if (from.HasValue || to.HasValue)
			{
				served.AddRange(Directory.GetFiles(delivered).Where(f => InPeriod(File.GetLastWriteTime(f), from, to)));
			}
			foreach (string file in Directory.GetFiles(folder).OrderBy(f => File.GetLastWriteTime(f)).ThenBy(f => f))
			{
				string target = Path.Combine(delivered, Path.GetFileName(file));
				if (File.Exists(target))
				{
					File.Delete(target);
				}
				File.Move(file, target);
				served.Add(target);
			}
			return served;
		}

		private static bool InPeriod(DateTime time, DateTime? from, DateTime? to)
		{
			return (!from.HasValue || time.Date >= from.Value.Date) && (!to.HasValue || time.Date <= to.Value.Date);
		}

		/// <summary>Takes a payment file; returns its reference.</summary>
		public string Upload(string file)
		{
			string reference = DateTime.Now.ToString("yyyyMMddHHmmss") + "-" + Guid.NewGuid().ToString("N").Substring(0, 8);
			string folder = Path.Combine(Folder, "Uploads", reference);
			Directory.CreateDirectory(folder);
			File.Copy(file, Path.Combine(folder, Path.GetFileName(file)));
			return reference;
		}

		/// <summary>
		/// Status of an upload and its executed, pending and failed counts; false when the bank knows no
		/// upload with this reference.
		/// </summary>
		public bool GetStatus(string reference, out string status, out int[] counts)
		{
			status = string.Empty;
			counts = new int[3];
			string folder = Path.Combine(Folder, "Uploads", reference ?? string.Empty);
			if (string.IsNullOrEmpty(reference) || !Directory.Exists(folder))
			{
				return false;
			}
			string file = Path.Combine(folder, "status.txt");
			string[] lines = File.Exists(file) ? File.ReadAllLines(file) : new string[0];
			status = lines.Length > 0 ? lines[0].Trim() : string.Empty;
			for (int i = 0; i < 3 && i + 1 < lines.Length; i++)
			{
				int.TryParse(lines[i + 1].Trim(), out counts[i]);
			}
			return true;
		}

		/// <summary>Takes a connector's configuration (no secrets); true once recorded.</summary>
		public bool ReceiveSetup(string connectorId, string name, string userName)
		{
			string folder = Path.Combine(Folder, "Setup", connectorId);
			Directory.CreateDirectory(folder);
			File.WriteAllLines(Path.Combine(folder, "setup.txt"), new[] { "Name=" + name, "UserName=" + userName });
			return true;
		}

		/// <summary>Takes a connector's key package (file name → path); false when a file is missing.</summary>
		public bool ReceiveKeyPackage(string connectorId, IDictionary<string, string> files)
		{
			if (files.Values.Any(f => string.IsNullOrEmpty(f) || !File.Exists(f)))
			{
				return false;
			}
			string folder = Path.Combine(Folder, "Setup", connectorId, "Keys");
			Directory.CreateDirectory(folder);
			foreach (KeyValuePair<string, string> file in files)
			{
				File.Copy(file.Value, Path.Combine(folder, file.Key), true);
			}
			return true;
		}
	}
}
