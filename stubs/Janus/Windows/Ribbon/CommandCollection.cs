// Stands in for the Janus.Windows.Ribbon library: a list of commands (of a group, the quick access bar or the menu).
using System;
using System.Collections.ObjectModel;

namespace Janus.Windows.Ribbon
{
	public class CommandCollection : Collection<CommandBase>
	{
		internal event EventHandler Changed;

		public void AddRange(CommandBase[] commands)
		{
			foreach (CommandBase command in commands)
			{
				Items.Add(command);
			}
			Changed?.Invoke(this, EventArgs.Empty);
		}

		protected override void InsertItem(int index, CommandBase item)
		{
			base.InsertItem(index, item);
			Changed?.Invoke(this, EventArgs.Empty);
		}

		protected override void RemoveItem(int index)
		{
			base.RemoveItem(index);
			Changed?.Invoke(this, EventArgs.Empty);
		}
	}
}
