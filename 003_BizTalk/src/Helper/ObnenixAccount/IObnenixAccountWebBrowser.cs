namespace BizTalk.Helper.ObnenixAccount
{
    /// <summary>
    /// The browser in which the user signs in to or connects the emoticon store account.
    /// </summary>
    public interface IObnenixAccountWebBrowser
    {
    }
}
