/*
 * The three contents tabs, each tagged with a lowercase Description string that reflection can
 * read.
 */
namespace BizTalk.Main.Conversation.Popups.Contents {
    public enum ContentsTabEnum {
        [System.ComponentModel.Description("pictures")]
        Pictures,
        [System.ComponentModel.Description("files")]
        Files,
        [System.ComponentModel.Description("links")]
        Links
    }
}
