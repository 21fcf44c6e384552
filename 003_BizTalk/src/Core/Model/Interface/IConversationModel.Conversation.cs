using System.Collections.Generic;
using BizTalk.Core.Model.Entity.Interface;
using EpBase.Rx;

namespace BizTalk.Core.Model.Interface
{
    public partial interface IConversationModel
    {
        long Id { get; }

        /// <summary>
        /// The signed-in user who sees the conversation; its windows act for this user.
        /// </summary>
        BizTalk.Core.Profile.Context.User.IUserContext UserContext { get; }

        /// <summary>
        /// The last message the user has read; 0 for none.
        /// </summary>
        long LastReadMessageId { get; }

        /// <summary>
        /// Id of the conversation's newest message.
        /// </summary>
        long MaxMessageId { get; }

        /// <summary>
        /// An open conversation the signed-in user has not joined.
        /// </summary>
        bool IsTalkNoneConversationType { get; }

        /// <summary>
        /// The signed-in user's conversation with himself.
        /// </summary>
        bool IsMyTalkConversationType { get; }
        bool IsPresetBanner { get; }

        /// <summary>
        /// Members of another workspace take part.
        /// </summary>
        bool IsOtherSpaceWarning { get; }

        /// <summary>
        /// The other member of a direct conversation is blocked.
        /// </summary>
        bool IsBlockUser { get; }

        /// <summary>
        /// Sender of the newest message the service told of; null before it has.
        /// </summary>
        IRxReadOnlyProperty<IRxUserModel> RxSender { get; }

        /// <summary>
        /// The conversation's notices, the one to show first.
        /// </summary>
        IRxReadOnlyProperty<IReadOnlyList<IMessageEntity>> RxNotices { get; }

        /// <summary>
        /// Messages the signed-in user has not read.
        /// </summary>
        IRxReadOnlyProperty<int> RxUnreadCount { get; }

        /// <summary>
        /// How far each member has read: the last message id read.
        /// </summary>
        IReadOnlyList<long> Watermarks { get; }

        /// <summary>
        /// Messages that mention the signed-in user, the oldest first.
        /// </summary>
        IReadOnlyList<long> MentionMessageIds { get; }
    }
}
