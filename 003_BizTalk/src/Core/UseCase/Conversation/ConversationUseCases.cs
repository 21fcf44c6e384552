using System.Collections.Generic;
using System.Linq;
using BizTalk.Core.Profile.Context.User;
using ChatServer;
using EpBase;

namespace BizTalk.Core.UseCase.Conversation
{
    /// <summary>
    /// Creates a conversation on the service of the members and the signed-in user of the
    /// context.
    /// </summary>
    public class TalkConversationCreateUseCase : TalkUseCase
    {
        private readonly long[] _memberIds;

        public TalkConversationCreateUseCase(IUserContext userContext, IEnumerable<long> memberIds)
        {
            _memberIds = memberIds.Concat(new[] { userContext.UserId }).Distinct().ToArray();
        }

        /// <summary>
        /// The conversation created; 0 until it is.
        /// </summary>
        public long ConversationId { get; private set; }

        /// <summary>
        /// One member is the user alone, two a direct conversation.
        /// </summary>
        public Model.EnumType.ConversationType Type => _memberIds.Length == 1 ? Model.EnumType.ConversationType.MyTalk : _memberIds.Length == 2 ? Model.EnumType.ConversationType.Direct : Model.EnumType.ConversationType.Group;

        protected override Result Execute()
        {
            ConversationId = ChatService.Instance.CreateConversation(_memberIds);
            return Result.Success();
        }
    }

    /// <summary>
    /// Brings a conversation's member list up to date with the service.
    /// </summary>
    public class ConversationSyncMemberListUseCase
    {
    }
}
