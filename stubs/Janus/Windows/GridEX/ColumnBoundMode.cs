// Stands in for the Janus.Windows.GridEX library (Janus grid control): enum ColumnBoundMode.
namespace Janus.Windows.GridEX
{
	public enum ColumnBoundMode
	{
		Bound, Unbound
	}
}
