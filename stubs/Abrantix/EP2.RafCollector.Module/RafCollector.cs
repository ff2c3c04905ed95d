// Stands in for Abrantix.EP2.RafCollector.Module.RafCollector: collects the RAF files its data access names.
using System;
using System.Collections.Generic;
using System.Threading;
using System.Xml.Linq;
using Abrantix.EP2.RafCollector.Module.Contracts;

namespace Abrantix.EP2.RafCollector.Module
{
	/// <summary>
	/// Run reads each pending file as XML and hands it to the data access to keep; a file that is no
	/// XML is set aside with an Error message. Messages and progress are raised on the calling thread.
	/// </summary>
	public class RafCollector
	{
		private readonly IRafCollectorDataAccess dataAccess;

		public RafCollector(IRafCollectorDataAccess dataAccess)
		{
			this.dataAccess = dataAccess;
		}

		public event EventHandler<RafMessageEventArgs> OnMessage;
		public event EventHandler<RafProgressEventArgs> OnProgress;

		public void Run(CancellationToken token)
		{
			try
			{
				IList<string> files = dataAccess.GetPendingFiles();
				message(MessageSeverity.Information, files.Count + " RAF file(s) to collect.");
				for (int i = 0; i < files.Count; i++)
				{
					if (token.IsCancellationRequested)
					{
						message(MessageSeverity.Warning, "Cancelled after " + i + " of " + files.Count + " file(s).");
						return;
					}
					try
					{
						dataAccess.StoreCollected(files[i], XDocument.Load(files[i]));
						message(MessageSeverity.Information, "Collected " + files[i]);
					}
					catch (System.Xml.XmlException ex)
					{
						dataAccess.SetAside(files[i]);
						message(MessageSeverity.Error, files[i] + ": " + ex.Message);
					}
					OnProgress?.Invoke(this, new RafProgressEventArgs(i + 1, files.Count));
				}
			}
			catch (Exception ex)
			{
				message(MessageSeverity.Exception, ex.Message);
			}
		}

		private void message(MessageSeverity severity, string text)
		{
			OnMessage?.Invoke(this, new RafMessageEventArgs(severity, text));
		}
	}
}
