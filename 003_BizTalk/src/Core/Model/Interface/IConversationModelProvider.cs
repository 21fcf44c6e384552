namespace BizTalk.Core.Model.Interface
{
    /// <summary>
    /// Gives the conversations of the signed-in user.
    /// </summary>
    public interface IConversationModelProvider
    {
        System.Collections.Generic.IReadOnlyList<IConversationModel> Conversations { get; }

        /// <summary>
        /// Unread messages of all the conversations, again on every change.
        /// </summary>
        System.IObservable<int> RxTotalUnreadCount { get; }

        void Add(IConversationModel conversation);
    }
}
