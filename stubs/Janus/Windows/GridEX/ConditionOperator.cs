// Stands in for the Janus.Windows.GridEX library (Janus grid control): enum ConditionOperator.
namespace Janus.Windows.GridEX
{
	public enum ConditionOperator
	{
		Equal, NotEqual
	}
}
