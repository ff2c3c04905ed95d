// Stands in for Abrantix.Utils.Common: the handler the card-payment server client reports its traffic to.
namespace Abrantix.Utils.Common
{
	/// <summary>One exchange with the server (here: what was read from the server folder), as text.</summary>
	public delegate void NetLogEventHandler(string traffic);
}
