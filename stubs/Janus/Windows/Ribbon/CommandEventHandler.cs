// Stands in for the Janus.Windows.Ribbon library: the CommandEventHandler delegate.
namespace Janus.Windows.Ribbon
{
	public delegate void CommandEventHandler(object sender, CommandEventArgs e);
}
