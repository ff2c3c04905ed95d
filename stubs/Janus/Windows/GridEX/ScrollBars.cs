// Stands in for the Janus.Windows.GridEX library (Janus grid control): enum ScrollBars.
namespace Janus.Windows.GridEX
{
	public enum ScrollBars
	{
		None, Horizontal, Vertical, Both, Automatic
	}
}
