namespace BizTalk.Helper
{
    /// <summary>
    /// Lets an action run at most once in a given time.
    /// </summary>
    public class ThrottlingHelper
    {
    }
}
