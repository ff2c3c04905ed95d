// Stands in for the Janus.Windows.Ribbon library: tool tip settings of a group's dialog button (kept, not shown).
namespace Janus.Windows.Ribbon
{
	public class DialogButtonSuperTipSettings
	{
		public object ImageListProvider { get; set; }
	}
}
