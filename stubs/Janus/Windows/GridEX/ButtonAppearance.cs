// Stands in for the Janus.Windows.GridEX library (Janus grid control): enum ButtonAppearance.
namespace Janus.Windows.GridEX
{
	public enum ButtonAppearance
	{
		Regular, Flat, Standard
	}
}
