// Stands in for the Janus.Windows.GridEX library: the EndCustomEditEventHandler delegate.
namespace Janus.Windows.GridEX
{
	public delegate void EndCustomEditEventHandler(object sender, EndCustomEditEventArgs e);
}
