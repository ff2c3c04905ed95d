// Stands in for the Janus.Windows.GridEX library (Janus grid control): enum LogicalOperator.
namespace Janus.Windows.GridEX
{
	public enum LogicalOperator
	{
		And, Or
	}
}
