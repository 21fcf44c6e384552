// Stand-in for the messenger's chat server, a server that is not here: in memory, it keeps the
// conversations it is told of, their members, their messages in the order written (a reply with
// the message it answers) and how far
// each member has read, the messages registered as notices, the name and bytes of a message's
// file, handed back to members, and each workspace's storage quota; it tells of each change to a
// conversation's messages or members. It starts empty and answers only from what was written to it.
using System;
using System.Collections.Generic;
using System.Linq;

namespace ChatServer
{
    public class ChatService
    {
        public static ChatService Instance { get; } = new ChatService();

        private readonly object _lock = new object();
        private readonly Dictionary<long, Room> _rooms = new Dictionary<long, Room>();
        private long _lastConversationId;

        /// <summary>
        /// A conversation's messages or members changed: its id and the members to tell, those
        /// who left included.
        /// </summary>
        public event Action<long, IReadOnlyList<long>> ConversationChanged;

        /// <summary>
        /// Bytes of files that each workspace may hold.
        /// </summary>
        public const long StorageQuota = 10L * 1024 * 1024;

        private class Room
        {
            public readonly HashSet<long> Members = new HashSet<long>();
            public readonly List<ChatLog> Logs = new List<ChatLog>();
            public readonly Dictionary<long, long> LastReadIds = new Dictionary<long, long>();
            public readonly Dictionary<(long messageId, string reaction), HashSet<long>> Reactions = new Dictionary<(long, string), HashSet<long>>();
            public readonly List<(long MessageId, long RegistrantId, DateTime RegisteredAt)> Notices = new List<(long, long, DateTime)>();
        }

        /// <summary>
        /// Opens a conversation of the given members and returns its id.
        /// </summary>
        public long CreateConversation(IEnumerable<long> memberIds)
        {
            long conversationId;
            var room = new Room();
            lock (_lock)
            {
                room.Members.UnionWith(memberIds);
                _rooms[conversationId = ++_lastConversationId] = room;
            }
            ConversationChanged?.Invoke(conversationId, room.Members.ToList());
            return conversationId;
        }

        /// <summary>
        /// Writes a message of a member; its id follows the conversation's last one, and the
        /// writer has read it. Returns null when written, or why not.
        /// </summary>
        public string Write(long conversationId, long senderId, string senderNickname, string message, out ChatLog chatLog, string emoticonId = null, string fileName = null, byte[] fileBytes = null, long replyToId = 0)
        {
            chatLog = null;
            List<long> members;
            lock (_lock)
            {
                if (!_rooms.TryGetValue(conversationId, out Room room))
                    return "No such conversation.";
                if (!room.Members.Contains(senderId))
                    return "The sender is not a member of the conversation.";

                long id = room.Logs.Count == 0 ? 1 : room.Logs[room.Logs.Count - 1].Id + 1;
                chatLog = new ChatLog(id, conversationId, senderId, senderNickname, message, emoticonId, fileName, fileBytes, replyToId);
                room.Logs.Add(chatLog);
                room.LastReadIds[senderId] = id;
                members = room.Members.ToList();
            }
            ConversationChanged?.Invoke(conversationId, members);
            return null;
        }

        /// <summary>
        /// The file messages of the conversation with their bytes, the oldest first, for a member
        /// to download; none for anyone else.
        /// </summary>
        public IReadOnlyList<ChatLog> GetFiles(long conversationId, long userId)
        {
            lock (_lock)
            {
                if (!_rooms.TryGetValue(conversationId, out Room room) || !room.Members.Contains(userId))
                    return new ChatLog[0];
                return room.Logs.Where(l => l.FileBytes != null).ToList();
            }
        }

        /// <summary>
        /// The members of the conversation; none when there is no such conversation.
        /// </summary>
        public IReadOnlyList<long> GetMembers(long conversationId)
        {
            lock (_lock)
            {
                return _rooms.TryGetValue(conversationId, out Room room) ? room.Members.ToList() : new List<long>();
            }
        }

        /// <summary>
        /// The conversation's last message, which anyone may see before joining. Returns null when
        /// there is one, or why not.
        /// </summary>
        public string GetPreviewMessage(long conversationId, out ChatLog preview)
        {
            preview = null;
            lock (_lock)
            {
                if (!_rooms.TryGetValue(conversationId, out Room room))
                    return "No such conversation.";
                if (room.Logs.Count == 0)
                    return "The conversation has no message.";

                preview = room.Logs[room.Logs.Count - 1];
                return null;
            }
        }

        /// <summary>
        /// Marks every message of the conversation read by the member. Returns null when marked, or
        /// why not.
        /// </summary>
        public string UpdateLastReadChatLogs(long conversationId, long userId, out long lastReadId)
        {
            lastReadId = 0;
            lock (_lock)
            {
                if (!_rooms.TryGetValue(conversationId, out Room room))
                    return "No such conversation.";
                if (!room.Members.Contains(userId))
                    return "The user is not a member of the conversation.";

                lastReadId = room.Logs.Count == 0 ? 0 : room.Logs[room.Logs.Count - 1].Id;
                room.LastReadIds[userId] = lastReadId;
                return null;
            }
        }

        /// <summary>
        /// Takes the member out of the conversation. Returns null when done, or why not.
        /// </summary>
        public string LeaveConversation(long conversationId, long userId)
        {
            List<long> members;
            lock (_lock)
            {
                if (!_rooms.TryGetValue(conversationId, out Room room))
                    return "No such conversation.";
                if (!room.Members.Remove(userId))
                    return "The user is not a member of the conversation.";

                room.LastReadIds.Remove(userId);
                members = room.Members.Concat(new[] { userId }).ToList();
            }
            ConversationChanged?.Invoke(conversationId, members);
            return null;
        }

        /// <summary>
        /// Adds the users to the conversation, as one of its members invites them. Returns null
        /// when done, or why not.
        /// </summary>
        public string AddMembers(long conversationId, long userId, IEnumerable<long> memberIds)
        {
            List<long> members;
            lock (_lock)
            {
                if (!_rooms.TryGetValue(conversationId, out Room room))
                    return "No such conversation.";
                if (!room.Members.Contains(userId))
                    return "The user is not a member of the conversation.";

                room.Members.UnionWith(memberIds);
                members = room.Members.ToList();
            }
            ConversationChanged?.Invoke(conversationId, members);
            return null;
        }

        /// <summary>
        /// Adds or takes back a member's reaction to a message. Returns null when done, or why not.
        /// </summary>
        public string React(long conversationId, long messageId, long userId, string reaction, bool add)
        {
            lock (_lock)
            {
                if (!_rooms.TryGetValue(conversationId, out Room room))
                    return "No such conversation.";
                if (!room.Members.Contains(userId))
                    return "The user is not a member of the conversation.";
                if (!room.Logs.Any(l => l.Id == messageId))
                    return "No such message.";

                if (!room.Reactions.TryGetValue((messageId, reaction), out HashSet<long> userIds))
                    room.Reactions[(messageId, reaction)] = userIds = new HashSet<long>();
                if (add)
                    userIds.Add(userId);
                else
                    userIds.Remove(userId);
                return null;
            }
        }

        /// <summary>
        /// The reactions to a message: each reaction with the members who gave it.
        /// </summary>
        public IReadOnlyDictionary<string, List<long>> GetReactions(long conversationId, long messageId)
        {
            lock (_lock)
            {
                return !_rooms.TryGetValue(conversationId, out Room room) ? new Dictionary<string, List<long>>()
                    : room.Reactions.Where(r => r.Key.messageId == messageId && r.Value.Count > 0).ToDictionary(r => r.Key.reaction, r => r.Value.ToList());
            }
        }

        /// <summary>
        /// The conversations the user is a member of, the oldest first, with how many members
        /// each has, how many of its messages the user has not read, the last one the user read
        /// (0 for none) and its last message (null for none).
        /// </summary>
        public IReadOnlyList<(long ConversationId, int MemberCount, int UnreadCount, long LastReadId, ChatLog LastMessage)> GetConversations(long userId)
        {
            lock (_lock)
            {
                return _rooms.Where(r => r.Value.Members.Contains(userId)).OrderBy(r => r.Key)
                    .Select(r =>
                    {
                        long lastReadId = r.Value.LastReadIds.TryGetValue(userId, out long id) ? id : 0;
                        return (r.Key, r.Value.Members.Count, r.Value.Logs.Count(l => l.Id > lastReadId), lastReadId, r.Value.Logs.LastOrDefault());
                    }).ToList();
            }
        }

        /// <summary>
        /// The conversation's messages after the given id, in the order written; none for a
        /// conversation it does not hold.
        /// </summary>
        public IReadOnlyList<ChatLog> GetMessages(long conversationId, long afterId)
        {
            lock (_lock)
            {
                return _rooms.TryGetValue(conversationId, out Room room) ? room.Logs.Where(l => l.Id > afterId).ToList() : new List<ChatLog>();
            }
        }

        /// <summary>
        /// Registers a message of the conversation as its notice, the newest first, with who
        /// registered it and when, or takes it back; only a member may. Returns null when done, or
        /// why not.
        /// </summary>
        public string SetNotice(long conversationId, long messageId, long userId, bool add)
        {
            lock (_lock)
            {
                if (!_rooms.TryGetValue(conversationId, out Room room))
                    return "No such conversation.";
                if (!room.Members.Contains(userId))
                    return "The user is not a member of the conversation.";
                if (!room.Logs.Any(l => l.Id == messageId))
                    return "No such message.";

                room.Notices.RemoveAll(n => n.MessageId == messageId);
                if (add)
                    room.Notices.Insert(0, (messageId, userId, DateTime.Now));
                return null;
            }
        }

        /// <summary>
        /// The messages registered as the conversation's notices, the newest first, with who
        /// registered each and when.
        /// </summary>
        public IReadOnlyList<(ChatLog Log, long RegistrantId, DateTime RegisteredAt)> GetNotices(long conversationId)
        {
            lock (_lock)
            {
                return _rooms.TryGetValue(conversationId, out Room room)
                    ? room.Notices.Select(n => (room.Logs.First(l => l.Id == n.MessageId), n.RegistrantId, n.RegisteredAt)).ToList()
                    : new List<(ChatLog, long, DateTime)>();
            }
        }

        /// <summary>
        /// Writes the messages of one conversation again in another, as the forwarding member's;
        /// the member has to be in both. Returns null when done, or why not.
        /// </summary>
        public string Forward(long sourceConversationId, IEnumerable<long> messageIds, long targetConversationId, long senderId, string senderNickname)
        {
            lock (_lock)
            {
                if (!_rooms.TryGetValue(sourceConversationId, out Room source))
                    return "No such conversation.";
                if (!source.Members.Contains(senderId))
                    return "The sender is not a member of the conversation.";

                var logs = new List<ChatLog>();
                foreach (long messageId in messageIds)
                {
                    ChatLog log = source.Logs.FirstOrDefault(l => l.Id == messageId);
                    if (log == null)
                        return "No such message.";
                    logs.Add(log);
                }

                foreach (ChatLog log in logs)
                {
                    string error = Write(targetConversationId, senderId, senderNickname, log.Message, out _, log.EmoticonId, log.FileName, log.FileBytes);
                    if (error != null)
                        return error;
                }
                return null;
            }
        }

        /// <summary>
        /// How far each member has read: the last message id read, 0 for none.
        /// </summary>
        public IReadOnlyList<long> GetWatermarks(long conversationId)
        {
            lock (_lock)
            {
                if (!_rooms.TryGetValue(conversationId, out Room room))
                    return new long[0];
                return room.Members.Select(m => room.LastReadIds.TryGetValue(m, out long id) ? id : 0).ToList();
            }
        }

        /// <summary>
        /// Bytes of the files of the messages the user wrote.
        /// </summary>
        public long GetSentFileBytes(long userId)
        {
            lock (_lock)
                return _rooms.Values.SelectMany(r => r.Logs).Where(l => l.SenderId == userId && l.FileBytes != null).Sum(l => (long)l.FileBytes.Length);
        }
    }

    public class ChatLog
    {
        public ChatLog(long id, long conversationId, long senderId, string senderNickname, string message, string emoticonId = null, string fileName = null, byte[] fileBytes = null, long replyToId = 0)
        {
            ReplyToId = replyToId;
            EmoticonId = emoticonId;
            FileName = fileName;
            FileBytes = fileBytes;
            Id = id;
            ConversationId = conversationId;
            SenderId = senderId;
            SenderNickname = senderNickname;
            Message = message;
        }

        public long Id { get; }
        public long ConversationId { get; }
        public long SenderId { get; }
        public string SenderNickname { get; }
        public string Message { get; }

        /// <summary>
        /// The emoticon the message shows; null for none.
        /// </summary>
        public string EmoticonId { get; }
        public string FileName { get; }
        public byte[] FileBytes { get; }

        /// <summary>
        /// The message this one answers; 0 for none.
        /// </summary>
        public long ReplyToId { get; }
    }
}
