// Stands in for the Janus.Windows.GridEX library (Janus grid control): enum FilterMode.
namespace Janus.Windows.GridEX
{
	public enum FilterMode
	{
		None, Automatic, Manual
	}
}
