// Stands in for the Janus.Windows.GridEX library (Janus grid control): enum EditType.
namespace Janus.Windows.GridEX
{
	public enum EditType
	{
		NoEdit, TextBox, CheckBox, Custom
	}
}
