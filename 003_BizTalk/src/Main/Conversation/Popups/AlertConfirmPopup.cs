namespace BizTalk.Main.Conversation.Popups
{
    /// <summary>
    /// The popup that asks the user to confirm an action of the conversation window.
    /// </summary>
    public class AlertConfirmPopup
    {
    }
}
