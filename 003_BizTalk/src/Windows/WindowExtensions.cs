namespace BizTalk.Windows
{
    /// <summary>
    /// Helpers on windows that the conversation window imports statically.
    /// </summary>
    public static class WindowExtensions
    {
    }
}
