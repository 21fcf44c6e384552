using System;
using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;
using BizTalk.Core.Model;
using BizTalk.Core.Model.Entity;
using BizTalk.Core.Model.Interface;
using BizTalk.Core.Model.Entity.MessageBlock;
using BizTalk.Core.Model.EnumType;
using BizTalk.Core.Profile.Context.User;
using BizTalk.Main.ForwardMessage;
using ChatServer;
using EpBase;

namespace BizTalk.Core
{
    /// <summary>
    /// Sends requests to the messenger's server on a job server and publishes each answer as a
    /// view signal, a failure included.
    /// </summary>
    public class AppRequest
    {
        private readonly AppSignal _signal;

        /// <summary>
        /// The chat server's changes to a conversation are told to the views.
        /// </summary>
        public AppRequest(AppSignal signal)
        {
            _signal = signal;
            ChatService.Instance.ConversationChanged += (conversationId, memberIds) => _signal.Publish(new ViewSignal.ConversationChanged { ConversationId = conversationId, MemberIds = memberIds });
        }

        public Task GetPreViewMessage(JobServer jobServer, long conversationId)
        {
            return jobServer.Enqueue(() =>
            {
                string error = ChatService.Instance.GetPreviewMessage(conversationId, out ChatLog preview);
                _signal.Publish(new ViewSignal.GetPreViewMessage
                {
                    ConversationId = conversationId,
                    PreViewMessage = preview == null ? new PreViewMessageEntity() : new PreViewMessageEntity
                    {
                        SenderId = preview.SenderId,
                        SenderNickname = preview.SenderNickname,
                        Message = preview.Message,
                    },
                    Response = error == null ? Result.Success() : Result.Fail(error),
                });
            });
        }

        /// <summary>
        /// Marks the conversation read up to its last message for the signed-in user of userContext.
        /// </summary>
        public Task UpdateLastReadchatlogs(JobServer jobServer, IUserContext userContext, long conversationId)
        {
            long userId = userContext.UserId;
            return jobServer.Enqueue(() =>
            {
                string error = ChatService.Instance.UpdateLastReadChatLogs(conversationId, userId, out long lastReadId);
                _signal.Publish(new ViewSignal.UpdateLastReadchatlogs
                {
                    ConversationId = conversationId,
                    UserId = userId,
                    LastReadMessageId = lastReadId,
                    Watermarks = ChatService.Instance.GetWatermarks(conversationId),
                    Response = error == null ? Result.Success() : Result.Fail(error),
                });
            });
        }
    
        /// <summary>
        /// Adds or takes back the reaction of the signed-in user of userContext to a message.
        /// </summary>
        public Task UpdateMessageReaction(JobServer jobServer, IUserContext userContext, long conversationId, long messageId, string reaction, bool add)
        {
            long userId = userContext.UserId;
            return jobServer.Enqueue(() =>
            {
                string error = ChatService.Instance.React(conversationId, messageId, userId, reaction, add);
                _signal.Publish(new ViewSignal.UpdateMessageReaction
                {
                    ConversationId = conversationId,
                    MessageId = messageId,
                    UserId = userId,
                    Reaction = reaction,
                    Add = add,
                    Response = error == null ? Result.Success() : Result.Fail(error),
                });
            });
        }

        /// <summary>
        /// Takes the signed-in user of userContext out of the conversation.
        /// </summary>
        public Task LeaveConversation(JobServer jobServer, IUserContext userContext, long conversationId)
        {
            long userId = userContext.UserId;
            return jobServer.Enqueue(() =>
            {
                string error = ChatService.Instance.LeaveConversation(conversationId, userId);
                _signal.Publish(new ViewSignal.LeaveConversation
                {
                    ConversationId = conversationId,
                    UserId = userId,
                    Response = error == null ? Result.Success() : Result.Fail(error),
                });
            });
        }
    
        /// <summary>
        /// The conversations of the signed-in user of userContext; one member is the user alone,
        /// two a direct conversation.
        /// </summary>
        public Task GetConversationList(JobServer jobServer, IUserContext userContext)
        {
            long userId = userContext.UserId;
            return jobServer.Enqueue(() =>
            {
                _signal.Publish(new ViewSignal.GetConversationList
                {
                    UserId = userId,
                    Conversations = ChatService.Instance.GetConversations(userId).Select(c => new ConversationEntity
                    {
                        ConvID = c.ConversationId,
                        Type = c.MemberCount == 1 ? ConversationType.MyTalk : c.MemberCount == 2 ? ConversationType.Direct : ConversationType.Group,
                        Title = string.Join(", ", ChatService.Instance.GetMembers(c.ConversationId).Where(m => m != userId || c.MemberCount == 1).Select(m => DisplayName(userContext, m) ?? m.ToString())),
                        UnreadCount = c.UnreadCount,
                        LastReadMessageId = c.LastReadId,
                        LastMessage = c.LastMessage?.Message,
                    }).ToList(),
                    Response = Result.Success(),
                });
            });
        }

        /// <summary>
        /// Adds the users to the conversation, as the signed-in user of userContext invites them;
        /// the user's conversation lists follow.
        /// </summary>
        public Task InviteMembers(JobServer jobServer, IUserContext userContext, long conversationId, System.Collections.Generic.IEnumerable<long> memberIds)
        {
            long userId = userContext.UserId;
            var ids = memberIds.ToList();
            jobServer.Enqueue(() => ChatService.Instance.AddMembers(conversationId, userId, ids));
            return GetConversationList(jobServer, userContext);
        }

        /// <summary>
        /// Writes an emoticon message of the signed-in user of userContext in the conversation;
        /// every list of the conversation gets it.
        /// </summary>
        public Task SendEmoticon(JobServer jobServer, IUserContext userContext, long conversationId, string emoticonId)
        {
            long userId = userContext.UserId;
            string nickname = DisplayName(userContext, userId);
            return jobServer.Enqueue(() =>
            {
                string error = ChatService.Instance.Write(conversationId, userId, nickname, null, out ChatLog chatLog, emoticonId);
                PublishMessages(conversationId, chatLog == null ? new ChatLog[0] : new[] { chatLog }, error);
            });
        }

        /// <summary>
        /// Writes the messages forwardInfo names again in its target conversation, as those of
        /// the signed-in user of userContext under the name the user has now; every list of the
        /// target conversation gets them.
        /// </summary>
        public Task ForwardMessage(JobServer jobServer, IUserContext userContext, IForwardInfo forwardInfo)
        {
            long userId = userContext.UserId;
            string nickname = DisplayName(userContext, userId);
            return jobServer.Enqueue(() =>
            {
                // A user picked instead of a conversation: the one-to-one conversation with that
                // user, the user's own chat when it is the user; opened when there is none.
                if (forwardInfo.TargetConvId == 0 && forwardInfo.TargetUserId != 0)
                    forwardInfo.TargetConvId = GetDirectConversation(userId, forwardInfo.TargetUserId);
                string error = ChatService.Instance.Forward(forwardInfo.ConvId, forwardInfo.SourceMessageList.Select(m => m.MessageId), forwardInfo.TargetConvId, userId, nickname);
                PublishMessages(forwardInfo.TargetConvId, ChatService.Instance.GetMessages(forwardInfo.TargetConvId, 0), error);
            });
        }

        /// <summary>
        /// The one-to-one conversation of the signed-in user of userContext with the user, or the
        /// user's own conversation with themselves; made on the chat server when there is none.
        /// </summary>
        public Task<IConversationModel> GetDirectConversation(JobServer jobServer, IUserContext userContext, long userId)
        {
            long myId = userContext.UserId;
            long conversationId = 0;
            return jobServer.Enqueue(() => conversationId = GetDirectConversation(myId, userId)).ContinueWith(_ => (IConversationModel)new ConversationModel(userContext, conversationId, myId == userId ? ConversationType.MyTalk : ConversationType.Direct));
        }

        /// <summary>
        /// Writes the file as a file message of the signed-in user of userContext; every list of
        /// the conversation gets it.
        /// </summary>
        public Task SendFile(JobServer jobServer, IUserContext userContext, long conversationId, string fileName, byte[] fileBytes)
        {
            long userId = userContext.UserId;
            string nickname = DisplayName(userContext, userId);
            return jobServer.Enqueue(() =>
            {
                string error = ChatService.Instance.Write(conversationId, userId, nickname, fileName, out ChatLog chatLog, fileName: fileName, fileBytes: fileBytes);
                PublishMessages(conversationId, chatLog == null ? new ChatLog[0] : new[] { chatLog }, error);
            });
        }

        /// <summary>
        /// Downloads the files of the conversation, the oldest first, as the signed-in user of
        /// userContext.
        /// </summary>
        public Task GetFiles(JobServer jobServer, IUserContext userContext, long conversationId)
        {
            long userId = userContext.UserId;
            return jobServer.Enqueue(() =>
            {
                _signal.Publish(new ViewSignal.GetFiles
                {
                    ConversationId = conversationId,
                    Files = ChatService.Instance.GetFiles(conversationId, userId).Select(f => new BlockFileEntity
                    {
                        MessageId = f.Id,
                        ConversationId = f.ConversationId,
                        SenderId = f.SenderId,
                        FileName = f.FileName,
                        FileBytes = f.FileBytes,
                    }).ToList(),
                    Response = Result.Success(),
                });
            });
        }

        /// <summary>
        /// The conversation of the user with just the other user, or alone when it is the user.
        /// </summary>
        private static long GetDirectConversation(long userId, long otherUserId)
        {
            var members = new[] { userId, otherUserId }.Distinct().ToList();
            foreach (var conversation in ChatService.Instance.GetConversations(userId).Where(c => c.MemberCount == members.Count))
            {
                if (ChatService.Instance.GetMembers(conversation.ConversationId).All(members.Contains))
                    return conversation.ConversationId;
            }
            return ChatService.Instance.CreateConversation(members);
        }

        /// <summary>
        /// The name the user has now; the user model hands it on subscription.
        /// </summary>
        private static string DisplayName(IUserContext userContext, long userId)
        {
            string name = null;
            userContext.UserModelProvider.GetUserModel(userId)?.RxDisplayName.Take(1).Subscribe(n => name = n).Dispose();
            return name;
        }

        /// <summary>
        /// The conversation's messages after the given id; every list of the conversation gets them.
        /// </summary>
        public Task GetMessageList(JobServer jobServer, long conversationId, long afterId)
        {
            return jobServer.Enqueue(() => PublishMessages(conversationId, ChatService.Instance.GetMessages(conversationId, afterId), null, afterId));
        }

        /// <summary>
        /// The most messages a list holds, just before the given id, for the list that starts there.
        /// </summary>
        public Task GetMessageListBefore(JobServer jobServer, long conversationId, long beforeId, int count)
        {
            return jobServer.Enqueue(() => _signal.Publish(new ViewSignal.GetMessageList
            {
                ConversationId = conversationId,
                BeforeId = beforeId,
                Messages = ChatService.Instance.GetMessages(conversationId, 0).Where(l => l.Id < beforeId).Reverse().Take(count).Reverse().Select(ToEntity).ToList(),
                Response = Result.Success(),
            }));
        }

        /// <summary>
        /// Writes the message as the signed-in user of userContext, under the name the user has
        /// now, as a reply to the message replyToId names (0 for none); every list of the
        /// conversation gets it.
        /// </summary>
        public Task SendMessage(JobServer jobServer, IUserContext userContext, long conversationId, string message, long replyToId = 0)
        {
            long userId = userContext.UserId;
            string nickname = DisplayName(userContext, userId);
            return jobServer.Enqueue(() =>
            {
                string error = ChatService.Instance.Write(conversationId, userId, nickname, message, out ChatLog chatLog, replyToId: replyToId);
                PublishMessages(conversationId, chatLog == null ? new ChatLog[0] : new[] { chatLog }, error);
            });
        }

        private void PublishMessages(long conversationId, System.Collections.Generic.IEnumerable<ChatLog> chatLogs, string error, long afterId = 0)
        {
            _signal.Publish(new ViewSignal.GetMessageList
            {
                ConversationId = conversationId,
                AfterId = afterId,
                Messages = chatLogs.Select(ToEntity).ToList(),
                Response = error == null ? Result.Success() : Result.Fail(error),
            });
        }

        private static MessageEntity ToEntity(ChatLog chatLog)
        {
            return new MessageEntity { Id = chatLog.Id, ConversationId = chatLog.ConversationId, SenderId = chatLog.SenderId, SenderNickname = chatLog.SenderNickname, Message = chatLog.Message, EmoticonId = chatLog.EmoticonId, FileName = chatLog.FileName,
                ReplyToId = chatLog.ReplyToId, Reactions = ChatService.Instance.GetReactions(chatLog.ConversationId, chatLog.Id) };
        }

        /// <summary>
        /// Registers the message as the conversation's notice for the signed-in user of
        /// userContext, or takes it back; the conversation's notices follow.
        /// </summary>
        public Task SetNotice(JobServer jobServer, IUserContext userContext, long conversationId, long messageId, bool add)
        {
            long userId = userContext.UserId;
            return jobServer.Enqueue(() => PublishNotices(conversationId, ChatService.Instance.SetNotice(conversationId, messageId, userId, add)));
        }

        public Task GetNoticeList(JobServer jobServer, long conversationId)
        {
            return jobServer.Enqueue(() => PublishNotices(conversationId, null));
        }

        private void PublishNotices(long conversationId, string error)
        {
            _signal.Publish(new ViewSignal.GetNoticeList
            {
                ConversationId = conversationId,
                Notices = ChatService.Instance.GetNotices(conversationId).Select(n => new NoticeEntity
                {
                    Id = n.Log.Id, ConversationId = n.Log.ConversationId, SenderId = n.Log.SenderId, SenderNickname = n.Log.SenderNickname, Message = n.Log.Message,
                    RegistrantId = n.RegistrantId, RegisteredAt = n.RegisteredAt,
                }).ToList(),
                Response = error == null ? Result.Success() : Result.Fail(error),
            });
        }
    }
}
