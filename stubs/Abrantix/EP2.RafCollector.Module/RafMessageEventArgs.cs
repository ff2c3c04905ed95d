// Stands in for the message event arguments of Abrantix.EP2.RafCollector.Module.RafCollector.
using System;
using Abrantix.EP2.RafCollector.Module.Contracts;

namespace Abrantix.EP2.RafCollector.Module
{
	public class RafMessageEventArgs : EventArgs
	{
		public RafMessageEventArgs(MessageSeverity severity, string message)
		{
			Severity = severity;
			Message = message;
		}

		public MessageSeverity Severity { get; private set; }
		public string Message { get; private set; }
	}
}
