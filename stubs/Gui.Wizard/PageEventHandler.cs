// Stands in for the Gui.Wizard library: the PageEventHandler delegate.
namespace Gui.Wizard
{
	public delegate void PageEventHandler(object sender, PageEventArgs e);
}
