// Stands in for the Janus.Windows.GridEX library: the ColumnActionEventHandler delegate.
namespace Janus.Windows.GridEX
{
	public delegate void ColumnActionEventHandler(object sender, ColumnActionEventArgs e);
}
