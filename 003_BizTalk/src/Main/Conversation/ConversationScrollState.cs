namespace BizTalk.Main.Conversation
{
    /// <summary> 대화창 스크롤 위치 </summary>
    public enum ConversationScrollState
    {
        /// <summary>
        /// NoScroll means the content fits without scrolling; the scroll-to-bottom button is then
        /// never shown.
        /// </summary>
        NoScroll = 0,
        Top = 1,
        Middle = 2,
        Bottom = 3,
    }
}
