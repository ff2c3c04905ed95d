// Stands in for the Janus.Windows.Ribbon library: the ribbon's application menu (left and bottom command lists).
namespace Janus.Windows.Ribbon
{
	public class ControlBoxMenu
	{
		public CommandCollection LeftCommands { get; } = new CommandCollection();

		public CommandCollection BottomCommands { get; } = new CommandCollection();

		public string Text { get; set; }
	}
}
