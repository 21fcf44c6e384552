/*
 * States of loading a long text: downloading, complete or failed.
 */
namespace BizTalk.Main.Conversation
{
    public enum ConversationLongTextViewerState
    {
        Downloading = 0,
        Complete = 1,
        Failed = 2,
    }
}
