// Stands in for the Janus.Windows.GridEX library (Janus grid control): enum RowType.
namespace Janus.Windows.GridEX
{
	public enum RowType
	{
		Record, GroupHeader, NewRecord
	}
}
