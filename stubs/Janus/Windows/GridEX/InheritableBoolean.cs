// Stands in for the Janus.Windows.GridEX library (Janus grid control): enum InheritableBoolean.
namespace Janus.Windows.GridEX
{
	public enum InheritableBoolean
	{
		Default, True, False
	}
}
