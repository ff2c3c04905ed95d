// Stands in for Abrantix.EFTConnect.EFTConfigurationFlag: options of the card-payment server client.
namespace Abrantix.EFTConnect
{
	public enum EFTConfigurationFlag
	{
		NKTU
	}
}
