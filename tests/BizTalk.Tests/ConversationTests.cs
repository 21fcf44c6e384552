using System;
using System.Collections.Generic;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Windows.Input;
using BizTalk.Core.Model;
using BizTalk.Core.Model.Entity.Interface;
using BizTalk.Core.Model.EnumType;
using BizTalk.Core.Model.Interface;
using BizTalk.Core.Profile.Context.User;
using BizTalk.Core.Service.Interface;
using BizTalk.Main.Conversation;
using BizTalk.Model;
using ChatServer;
using Xunit;

namespace BizTalk.Tests
{
    public class ConversationTests
    {
        private class Context : IUserContext, IUserModelProvider
        {
            public long UserId { get; set; }
            public long SpaceId => 1;
            public IUserModelProvider UserModelProvider => this;
            public IRxUserModel GetUserModel(long userId) => null;
        }

        private class Notice : IMessageEntity
        {
            public long Id { get; set; }
            public long ConversationId => 0;
            public long SenderId => 0;
            public string Message { get; set; }
        }

        private static readonly Context Me = new Context { UserId = 1001 };

        private static ConversationModel Model(ConversationType type, long id = 1)
        {
            return new ConversationModel(Me, id, type);
        }

        private static ConversationMessageViewVM MessageView(BehaviorSubject<IConversationModel> conversation)
        {
            return new ConversationMessageViewVM(new ConversationViewMessageDelegate
            {
                observableBackgroundColor = Observable.Return("white"),
                observableProfileImageSource = Observable.Never<System.Windows.Media.ImageSource>(),
                observablePreConversationModel = Observable.Never<PreConversationModel>(),
                observableConversationModel = conversation,
                observableConversationSettings = Observable.Never<ConversationSettings>(),
                observableEmoticonItemResource = Observable.Never<BizTalk.Emoticon.IEmoticonItemResource>(),
                observableChatTypeMetaData = Observable.Never<(Enum, string)>(),
            });
        }

        private static void WaitForJobs()
        {
            GlobalApp.JobManager.MainJobServer.Enqueue(() => { }).Wait();
        }

        [Fact]
        public void NoticeBanner_ShowsTheFirstNotice_ExceptForBlockedUsersAndMyOwnChat()
        {
            var conversation = new BehaviorSubject<IConversationModel>(Model(ConversationType.Group));
            var view = MessageView(conversation);
            var first = new Notice { Id = 5, Message = "first" };

            conversation.OnNext(new ConversationModel(Me, 2, ConversationType.Group) { Notices = new[] { first, new Notice { Id = 3 } }, IsPresetBanner = true });
            Assert.True(view.VisibleNoticeBanner);
            Assert.Same(first, view.Notice);
            Assert.True(view.VisiblePresetBanner);
            Assert.False(view.VisibleOtherSpaceWarning);

            view.CloseNoticeBannerCommand.Execute(null);
            Assert.False(view.VisibleNoticeBanner);

            conversation.OnNext(new ConversationModel(Me, 3, ConversationType.Direct) { Notices = new[] { first }, IsBlockUser = true, IsOtherSpaceWarning = true });
            Assert.False(view.VisibleNoticeBanner);
            Assert.Null(view.Notice);
            Assert.True(view.VisibleOtherSpaceWarning);

            conversation.OnNext(new ConversationModel(Me, 4, ConversationType.MyTalk) { Notices = new[] { first } });
            Assert.False(view.VisibleNoticeBanner);

            conversation.OnNext(new ConversationModel(Me, 5, ConversationType.Group));
            Assert.False(view.VisibleNoticeBanner);
            Assert.Null(view.Notice);
        }

        [Fact]
        public void PreviewMessage_IsAskedOnlyForAnOpenChatNotJoined_AndClearedOnJoining()
        {
            long conversationId = ChatService.Instance.CreateConversation(new long[] { 7 });
            ChatService.Instance.Write(conversationId, 7, "Kim", "hello", out _);

            var joined = MessageView(new BehaviorSubject<IConversationModel>(Model(ConversationType.Group, conversationId)));
            WaitForJobs();
            Assert.Null(joined.PreviewMessage);

            var conversation = new BehaviorSubject<IConversationModel>(Model(ConversationType.TalkNone, conversationId));
            var notJoined = MessageView(conversation);
            WaitForJobs();
            Assert.Equal("hello", notJoined.PreviewMessage);
            Assert.Equal("Kim", notJoined.PreviewMessageSenderDisplayName);
            Assert.Equal(7, notJoined.PreviewMessageSenderId);

            var empty = MessageView(new BehaviorSubject<IConversationModel>(Model(ConversationType.TalkNone, ChatService.Instance.CreateConversation(new long[] { 7 }))));
            WaitForJobs();
            Assert.Null(empty.PreviewMessage);
        }

        [Fact]
        public void ScrollBottomButton_ShowsOnlyWhenScrolledAwayFromTheNewestMessage()
        {
            var view = MessageView(new BehaviorSubject<IConversationModel>(Model(ConversationType.Group)));

            foreach (var (position, visible) in new[] { (ConversationScrollState.Middle, true), (ConversationScrollState.Bottom, false), (ConversationScrollState.Top, true), (ConversationScrollState.NoScroll, false) })
            {
                view.ScrollPosition = position;
                view.TrySet_VisibleScrollBottomButton();
                Assert.Equal(visible, view.VisibleScrollBottomButton);
            }
        }

        [Fact]
        public void ReadAll_CanRunWhileAnyConversationIsUnread_AndMarksThemRead()
        {
            UserContext.CurrentContext = Me;
            long readId = ChatService.Instance.CreateConversation(new long[] { Me.UserId });
            long unreadId = ChatService.Instance.CreateConversation(new long[] { Me.UserId, 7 });
            ChatService.Instance.Write(unreadId, 7, "Kim", "hi", out _);

            var provider = new ConversationModelProvider();
            var unread = Model(ConversationType.Direct, unreadId);
            unread.UnreadCount = 1;
            provider.Add(Model(ConversationType.Group, readId));
            provider.Add(unread);
            var list = new ConversationListVM(provider);
            ICommand readAll = list.ReadAllConversationCommand;
            Assert.True(readAll.CanExecute(null));

            readAll.Execute(null);
            WaitForJobs();
            Assert.Equal(0, unread.RxUnreadCount.Value);
            Assert.Equal(new long[] { 1, 1 }, unread.Watermarks);
            Assert.False(readAll.CanExecute(null));
        }
    }
}
