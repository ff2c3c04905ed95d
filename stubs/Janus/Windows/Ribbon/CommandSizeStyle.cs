// Stands in for the Janus.Windows.Ribbon library: enum CommandSizeStyle.
namespace Janus.Windows.Ribbon
{
	public enum CommandSizeStyle
	{
		Small, Medium, Large
	}
}
