using System;
using FIBUExport.Configuration;

namespace FIBUExport.Common
{
	/// <summary>
	/// A message for the client's log; EventTime is when it happened (kept when read back from the log).
	/// </summary>
	public class LogMessage : MessageObject
	{
		public LogMessage()
		{
			EventTime = CreationTime;
		}

		public LogMessage(Classification classification, string title, string message)
			: base(classification, title, message)
		{
			EventTime = CreationTime;
		}

		public DateTime EventTime { get; set; }
	}
}
