// Stands in for the Janus.Windows.GridEX library (Janus grid control): enum FocusStyle.
namespace Janus.Windows.GridEX
{
	public enum FocusStyle
	{
		None, Solid
	}
}
