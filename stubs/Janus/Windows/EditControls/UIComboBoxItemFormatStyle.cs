// Stands in for the Janus.Windows.EditControls library: the format style of a combo item (kept, not drawn).
namespace Janus.Windows.EditControls
{
	public class UIComboBoxItemFormatStyle
	{
		public int Alpha { get; set; }
	}
}
