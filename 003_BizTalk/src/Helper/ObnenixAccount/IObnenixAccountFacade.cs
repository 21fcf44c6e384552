namespace BizTalk.Helper.ObnenixAccount
{
    /// <summary>
    /// The emoticon store account of the signed-in user.
    /// </summary>
    public interface IObnenixAccountFacade
    {
    }
}
