// Stands in for Abrantix.EP2.RafCollector.Module.Contracts.MessageSeverity: how serious a RAF collector message is.
namespace Abrantix.EP2.RafCollector.Module.Contracts
{
	public enum MessageSeverity
	{
		Information,
		Warning,
		Error,
		Exception
	}
}
