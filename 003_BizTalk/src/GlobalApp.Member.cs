using System.Linq;
using BizTalk.Main;
using BizTalk.Main.Member.AllList;
using BizTalk.Main.Member.Collection.CollectionItem.User.UserAction;
using BizTalk.Main.Member.Invite;
using BizTalk.Main.Member.Profile;
using BizTalk.Windows;
using GalaSoft.MvvmLight.Messaging;
using SignIn;

namespace BizTalk
{
    public static partial class GlobalApp
    {
        /// <summary>
        /// Holds the member messages' registrations.
        /// </summary>
        private static readonly object _memberMessagesRecipient = new object();

        private static void RegisterMemberWindows(WindowSystem windowSystem)
        {
            windowSystem.Register(WindowType.AllListWindow, param => new AllListWindow(param));
            windowSystem.Register(WindowType.InviteSpaceMemberWindow, param => new InviteSpaceMemberWindow(param));
            windowSystem.Register(WindowType.MemberProfileWindow, param => new MemberProfileWindow(param));
            windowSystem.Register(WindowType.ProfileEditWindow, param => new MyProfileEditWindow(param));
        }

        /// <summary>
        /// Carries out what the user rows ask for through the messenger: a conversation with the
        /// user opens (made on the chat server when there is none, and then listed), a profile
        /// opens, a favourite is turned on or off in the member directory. Registered once, at start-up.
        /// </summary>
        public static void RegisterMemberMessages()
        {
            Messenger.Default.Unregister(_memberMessagesRecipient);
            Messenger.Default.Register<OpenConversationMessage>(_memberMessagesRecipient, async message =>
            {
                var conversation = await Request.GetDirectConversation(JobManager.MainJobServer, message.UserContext, message.UserId);
                Request.GetConversationList(JobManager.MainJobServer, message.UserContext);
                WindowSystem.ShowDialog(WindowParamBuilder.CreateConversationWindow(conversation));
            });
            Messenger.Default.Register<OpenProfileMessage>(_memberMessagesRecipient, message => WindowSystem.ShowDialog(new WindowParam
            {
                WindowType = WindowType.MemberProfileWindow,
                Owner = message.SourceWindow,
                OptionalParam = message.UserContext,
                OptionalValueTypeParam = message.UserId,
            }));
            Messenger.Default.Register<ToggleFavoriteMessage>(_memberMessagesRecipient, message => MemberDirectoryService.Instance.SetFavorite(message.UserContext.UserId, message.UserId,
                !MemberDirectoryService.Instance.GetMember(message.UserContext.UserId).Favorites.Contains(message.UserId)));
        }
    }
}
