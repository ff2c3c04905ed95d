// Stands in for the Janus.Windows.GridEX library: the RowCheckStateChangeEventHandler delegate.
namespace Janus.Windows.GridEX
{
	public delegate void RowCheckStateChangeEventHandler(object sender, RowCheckStateChangeEventArgs e);
}
