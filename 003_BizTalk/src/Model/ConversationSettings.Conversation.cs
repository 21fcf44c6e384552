namespace BizTalk.Model
{
    public partial class ConversationSettings
    {
        /// <summary>
        /// Settings of a conversation not known yet.
        /// </summary>
        public static ConversationSettings Unknown { get; } = new ConversationSettings();

        /// <summary>
        /// New messages of the conversation do not notify the user.
        /// </summary>
        public bool IsNotificationOff { get; set; }
    }
}
