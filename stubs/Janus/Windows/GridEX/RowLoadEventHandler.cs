// Stands in for the Janus.Windows.GridEX library: the RowLoadEventHandler delegate.
namespace Janus.Windows.GridEX
{
	public delegate void RowLoadEventHandler(object sender, RowLoadEventArgs e);
}
