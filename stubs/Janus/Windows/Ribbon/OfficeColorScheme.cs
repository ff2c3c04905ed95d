// Stands in for the Janus.Windows.Ribbon library: enum OfficeColorScheme.
namespace Janus.Windows.Ribbon
{
	public enum OfficeColorScheme
	{
		Blue, Silver, Black, Custom
	}
}
