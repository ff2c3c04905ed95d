// Stands in for the Janus.Windows.EditControls library: ComboStyle (Combo = editable text, DropDownList = list only).
namespace Janus.Windows.EditControls
{
	public enum ComboStyle
	{
		Combo,
		DropDownList
	}
}
