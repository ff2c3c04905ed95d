using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using BankHost;
using FIBUExport.Configuration;
using FIBUExport.Configuration.Bankware;
using FIBUExport.Configuration.ConnectivityFolder;
using FIBUExport.Connectivity.PaymentInfo;

namespace FIBUExport.Connectivity
{
	/// <summary>
	/// A connector's link to its bank (the bank server named by the connector's Institute). The
	/// password must open the connector's own protector, or the common one in the settings, when
	/// that has a password. Received statements (all the bank serves in one file named by the
	/// connector's FilenameFormat) and credit files go to the connector's DestFolder, documents to its
	/// EDocDestinationPath (else DestFolder).
	/// </summary>
	public class BankConnection : IConnector
	{
		private readonly Connector connector;

		public BankConnection(Connector connector)
		{
			this.connector = connector;
			LastMessage = string.Empty;
		}

		public Options ReceivingOptions
		{
			get { return Options.Period; }
		}

		/// <summary>A bank whose software delivers no MT940 (or no documents) lacks those functions.</summary>
		public SupportedFunction SupportedFunctions
		{
			get
			{
				Bank bank = FibuSyncConfiguration.Instance.BankPool.GetBank(connector.Institute);
				FIBUExport.Configuration.ConnectivityFolder.Bankware ware = bank != null ? bank.Bankware : null;
				SupportedFunction functions = SupportedFunction.ReceiveEsr | SupportedFunction.Upload;
				if (ware == null || ware.MT940)
				{
					functions |= SupportedFunction.ReceiveMt940;
				}
				if (ware == null || ware.eDocs)
				{
					functions |= SupportedFunction.ReceiveEdoc;
				}
				return functions;
			}
		}

		public string LastMessage { get; private set; }

		private BankServer Server
		{
			get { return new BankServer(connector.Institute); }
		}

		private bool Open(string password, string folder)
		{
			PasswordProtector protector = connector.HasPassword ? connector : FibuSyncConfiguration.Instance.Settings.ConnectorSettings;
			if (protector != null && protector.HasPassword && !protector.ValidatePassword(password))
			{
				LastMessage = "Password";
				return false;
			}
			if (string.IsNullOrEmpty(folder))
			{
				LastMessage = "DestFolder";
				return false;
			}
			Directory.CreateDirectory(folder);
			return true;
		}

		public Result ReceiveMT940File(string password, ReceivingOptions options, ref string file)
		{
			return Receive(password, "Statements", options, connector.GetFileName(DateTime.Now), ref file);
		}

		public Result ReceiveESR(string password, ref string file)
		{
			return Receive(password, "ESR", null, connector.FilePrefix + "_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".v11", ref file);
		}

		/// <summary>Writes what the bank serves of the kind, one file after the other, into one new file.</summary>
		private Result Receive(string password, string kind, ReceivingOptions options, string name, ref string file)
		{
			if (!Open(password, connector.DestFolder))
			{
				return Result.Error;
			}
			List<string> served = Server.Fetch(kind, options != null ? options.From : null, options != null ? options.To : null);
			if (served.Count == 0)
			{
				LastMessage = kind + ": 0";
				return Result.UserCanceled;
			}
			string target = WriteNewFile(connector.DestFolder, name, served);
			file = target;
			LastMessage = Path.GetFileName(target);
			return Result.Success;
		}

		/// <summary>
		/// Writes the files one after the other into one new file of the folder named name (numbered
		/// name_1, name_2, ... when it exists); returns its path.
		/// </summary>
		public static string WriteNewFile(string folder, string name, IEnumerable<string> parts)
		{
			string target = Path.Combine(folder, name);
			for (int i = 1; File.Exists(target); i++)
			{
				target = Path.Combine(folder, Path.GetFileNameWithoutExtension(name) + "_" + i + Path.GetExtension(name));
			}
			using (FileStream output = File.Create(target))
			{
				foreach (string part in parts)
				{
					byte[] bytes = File.ReadAllBytes(part);
					output.Write(bytes, 0, bytes.Length);
					if (bytes.Length > 0 && bytes[bytes.Length - 1] != '\n')
					{
						output.Write(new byte[] { (byte)'\r', (byte)'\n' }, 0, 2);
					}
				}
			}
			return target;
		}

		public Result ReceiveEDocuments(string password, ref EDocuments documents)
		{
			string folder = string.IsNullOrEmpty(connector.DestinationPathEDoc) ? connector.DestFolder : connector.DestinationPathEDoc;
			if (!Open(password, folder))
			{
				return Result.Error;
			}
			documents = new EDocuments(EDocType.BankDocument, folder);
			foreach (string served in Server.Fetch("EDocuments", null, null))
			{
				documents.AddReceivedFile(served);
			}
			LastMessage = "EDocuments: " + documents.AllFiles.Count;
			return documents.AllFiles.Count > 0 ? Result.Success : Result.UserCanceled;
		}

		/// <summary>Hands the payment file to the bank; its PaymentFileInfo, or null.</summary>
		public object UploadDtaFile(string password, string file)
		{
			if (!Open(password, Path.GetDirectoryName(Path.GetFullPath(file))) || !File.Exists(file))
			{
				return null;
			}
			string reference = Server.Upload(file);
			LastMessage = reference;
			return new PaymentFileInfo { ReferenceId = reference, FileName = Path.GetFileName(file), EntryDate = DateTime.Now, LastUpdateDate = DateTime.Now };
		}

		/// <summary>The bank's status of an upload as a PaymentFileInfo, or null when the bank does not know it.</summary>
		public object GetUploadFileInfo(string password, string referenceId)
		{
			string status;
			int[] counts;
			if (!Open(password, Path.GetTempPath()) || !Server.GetStatus(referenceId, out status, out counts))
			{
				LastMessage = referenceId;
				return null;
			}
			LastMessage = status;
			return new PaymentFileInfo
			{
				ReferenceId = referenceId, FileStatus = status, LastUpdateDate = DateTime.Now,
				ExecutedCount = counts[0], PendingCount = counts[1], FailedCount = counts[2]
			};
		}

		public void AbortProcess()
		{
		}

		public void CloseConnection()
		{
		}
	}
}
