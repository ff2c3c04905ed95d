// Stands in for the Janus.Windows.GridEX library: the InitCustomEditEventHandler delegate.
namespace Janus.Windows.GridEX
{
	public delegate void InitCustomEditEventHandler(object sender, InitCustomEditEventArgs e);
}
