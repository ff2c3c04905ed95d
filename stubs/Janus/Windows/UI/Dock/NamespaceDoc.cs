// Stands in for the Janus.Windows.UI.Dock library: the code imports this namespace but uses none of its types.
namespace Janus.Windows.UI.Dock
{
	internal static class NamespaceDoc
	{
	}
}
