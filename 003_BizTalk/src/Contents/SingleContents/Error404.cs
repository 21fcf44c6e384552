namespace BizTalk.Contents.SingleContents
{
    /// <summary>
    /// The content shown for a file that the service no longer has.
    /// </summary>
    public class Error404
    {
    }
}
