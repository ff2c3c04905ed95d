// Stands in for the Janus.Windows.UI.CommandBars library: UICommand, a named command.
using System.ComponentModel;

namespace Janus.Windows.UI.CommandBars
{
	public class UICommand : Component
	{
		public UICommand()
		{
		}

		public UICommand(string key)
		{
			Key = key;
		}

		public string Key { get; set; }

		public string Name { get; set; }
	}
}
