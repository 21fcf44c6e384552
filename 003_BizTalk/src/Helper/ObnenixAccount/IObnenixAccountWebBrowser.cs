namespace BizTalk.Helper.ObnenixAccount
{
    /// <summary>
    /// The browser in which the user links the emoticon store account.
    /// </summary>
    public interface IObnenixAccountWebBrowser
    {
    }
}
