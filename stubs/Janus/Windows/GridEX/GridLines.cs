// Stands in for the Janus.Windows.GridEX library (Janus grid control): enum GridLines.
namespace Janus.Windows.GridEX
{
	public enum GridLines
	{
		None, Horizontal, Vertical, Both
	}
}
