// Stands in for Abrantix.EFTConnect.EndpointPMS: the card-payment servers (PMS) a client can fetch data from.
namespace Abrantix.EFTConnect
{
	public enum EndpointPMS
	{
		DEFAULT = 0,
		Topas = 1
	}
}
