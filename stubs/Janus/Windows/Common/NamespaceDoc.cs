// Stands in for the Janus.Windows.Common library: the code imports this namespace but uses none of its types.
namespace Janus.Windows.Common
{
	internal static class NamespaceDoc
	{
	}
}
