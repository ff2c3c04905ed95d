// Stands in for the Janus.Windows.Ribbon library: arguments of a command's Click.
using System;

namespace Janus.Windows.Ribbon
{
	public class CommandEventArgs : EventArgs
	{
		public CommandEventArgs(CommandBase command) { Command = command; }

		public CommandBase Command { get; }
	}
}
