/*
 * Which page led to the account-connect page: create, login or direct link.
 */
namespace BizTalk.Login
{
    public enum ConnectObnenixAccountPreviousViewEnum
    {
        Create,
        Login,
        DirectLink
    }
}
