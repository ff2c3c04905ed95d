// Stands in for the Janus.Windows.GridEX library (Janus grid control): enum TextAlignment.
namespace Janus.Windows.GridEX
{
	public enum TextAlignment
	{
		Near, Center, Far
	}
}
