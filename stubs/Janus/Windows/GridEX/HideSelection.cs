// Stands in for the Janus.Windows.GridEX library (Janus grid control): enum HideSelection.
namespace Janus.Windows.GridEX
{
	public enum HideSelection
	{
		Highlight, HighlightInactive
	}
}
