// Stands in for the Janus.Windows.GridEX library: the EditingCellEventHandler delegate.
namespace Janus.Windows.GridEX
{
	public delegate void EditingCellEventHandler(object sender, EditingCellEventArgs e);
}
