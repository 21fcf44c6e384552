namespace BizTalk.Core.UseCase
{
    /// <summary>
    /// Downloads a message's file over HTTP.
    /// </summary>
    public partial class TalkUseCase_HttpFileDownload
    {
    }
}
