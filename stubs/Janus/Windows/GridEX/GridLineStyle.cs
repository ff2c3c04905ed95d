// Stands in for the Janus.Windows.GridEX library (Janus grid control): enum GridLineStyle.
namespace Janus.Windows.GridEX
{
	public enum GridLineStyle
	{
		Solid, Dotted
	}
}
