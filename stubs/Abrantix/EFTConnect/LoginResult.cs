// Stands in for Abrantix.EFTConnect.LoginResult: the answers of the card-payment server to a login.
namespace Abrantix.EFTConnect
{
	public enum LoginResult
	{
		LOGIN_SUCCESS,
		LOGIN_FAILED,
		LOGIN_CHANGE_PASSWORD,
		LOGIN_DISABLED
	}
}
