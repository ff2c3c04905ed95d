// Stands in for the Janus.Windows.GridEX library (Janus grid control): enum SelectionMode.
namespace Janus.Windows.GridEX
{
	public enum SelectionMode
	{
		SingleSelection, MultipleSelection
	}
}
