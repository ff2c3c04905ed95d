// Stands in for the Janus.Windows.GridEX library (Janus grid control): enum WashMode.
namespace Janus.Windows.GridEX
{
	public enum WashMode
	{
		None, WashIn
	}
}
