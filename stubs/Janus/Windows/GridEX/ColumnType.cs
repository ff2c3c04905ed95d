// Stands in for the Janus.Windows.GridEX library (Janus grid control): enum ColumnType.
namespace Janus.Windows.GridEX
{
	public enum ColumnType
	{
		Text, CheckBox, Link, Image
	}
}
