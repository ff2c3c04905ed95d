// Stands in for the Janus.Windows.GridEX library (Janus grid control): enum BoundMode.
namespace Janus.Windows.GridEX
{
	public enum BoundMode
	{
		Bound, Unbound
	}
}
