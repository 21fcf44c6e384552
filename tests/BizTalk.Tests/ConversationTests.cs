using System;
using System.Linq;
using BizTalk.Core.Model.EnumType;
using BizTalk.Core.Model.Interface;
using BizTalk.Core.Profile.Context.User;
using BizTalk.Core.UseCase.Conversation;
using BizTalk.Main;
using BizTalk.Main.Conversation;
using BizTalk.Main.Conversation.Popups;
using BizTalk.Main.ForwardMessage;
using BizTalk.Resources.Controls;
using BizTalk.SelectMember.SelectMemberPicker;
using ChatServer;
using Xunit;

namespace BizTalk.Tests
{
    public class ConversationTests
    {
        internal static void WaitForJobs()
        {
            GlobalApp.JobManager.MainJobServer.Enqueue(() => { }).Wait();
        }

        /// <summary>
        /// Signs in, starts a conversation of the user and the others given on the chat server as
        /// the picker does, and shows the main window's conversation list page.
        /// </summary>
        internal static ConversationListVM ListPageWithConversation(string email, params long[] others)
        {
            var mainVM = (MainVM)SignedIn.As(email).CurrentMainViewModel;
            new TalkConversationCreateUseCase(UserContext.CurrentContext, others).ExecuteAsync().Wait();
            mainVM.MovePageCommand.Execute(MainPageType.Conversation);
            WaitForJobs();
            return (ConversationListVM)mainVM.MainPageModel.CurrentVM;
        }

        [Fact]
        public void PickerConfirmed_StartsTheConversationOfThePickedMember_ThatTheListPageShows()
        {
            var opened = SignedIn.Opened(WindowType.ConversationWindow);
            SignedIn.As("b@picker.test");
            long b = UserContext.CurrentContext.UserId;
            var main = (MainVM)SignedIn.As("a@picker.test").CurrentMainViewModel;
            main.MovePageCommand.Execute(MainPageType.Conversation);
            var picker = new SelectablePickerViewModel(UserContext.CurrentContext);
            var pick = SignedIn.WaitFor(() => picker.SpaceUserListVM.MemberListCollection.FirstOrDefault(r => r.Id == b));
            Assert.False(picker.ConfirmCommand.CanExecute(null));

            pick.IsSelected = true;
            Assert.Equal(new[] { b }, picker.SelectedMemberItemsVM.SelectedUserList.Select(user => user.Id));
            picker.ConfirmCommand.Execute(null);
            Assert.True(opened.TryTake(out var param, TimeSpan.FromSeconds(10)));
            WaitForJobs();
            var row = ((ConversationListVM)main.MainPageModel.CurrentVM).ConversationCollection.Single();
            Assert.Equal((((IConversationModel)param.OptionalParam).Id, "b@picker.test"), (row.ConversationId, row.DisplayName));
        }

        [Fact]
        public void PickerOfAnOpenConversation_InvitesThePickedMemberToIt()
        {
            SignedIn.As("c@invite.test");
            long c = UserContext.CurrentContext.UserId;
            var conversation = ListPageWithConversation("a@invite.test").ConversationCollection.Single().ConversationModel;
            var picker = new SelectablePickerViewModel(UserContext.CurrentContext, conversation);
            SignedIn.WaitFor(() => picker.SpaceUserListVM.MemberListCollection.FirstOrDefault(r => r.Id == c)).IsSelected = true;

            picker.ConfirmCommand.Execute(null);
            WaitForJobs();
            Assert.Contains(c, ChatService.Instance.GetMembers(conversation.Id));
        }

        [Fact]
        public void ForwardToAPickedUser_WritesInTheOneToOneConversationWithThem()
        {
            SignedIn.As("b@forward.test");
            long b = UserContext.CurrentContext.UserId;
            SignedIn.As("a@forward.test");
            long source = ChatService.Instance.CreateConversation(new[] { UserContext.CurrentContext.UserId });
            ChatService.Instance.Write(source, UserContext.CurrentContext.UserId, "A", "look", out ChatLog message);
            var window = GlobalApp.CreateForwardMessageWindowVM(UserContext.CurrentContext, source, message.Id, false);
            SignedIn.WaitFor(() => window.SelectableMemberListCollection.FirstOrDefault(r => r.Id == b)).IsSelected = true;

            window.OkButtonCommand.Execute((int)ForwardMessageWindowVM.ForwardType.User);
            WaitForJobs();
            long direct = ChatService.Instance.GetConversations(b).Single().ConversationId;
            Assert.Equal("look", ChatService.Instance.GetMessages(direct, 0).Single().Message);
        }

        [Fact]
        public void SentMessage_ShowsInEveryWindowOfTheConversation_AndAnEmptyInputIsRefused()
        {
            var conversation = ListPageWithConversation("writer@example.com").ConversationCollection.Single().ConversationModel;
            var window = new ConversationWindowVM(conversation);
            var otherWindow = new ConversationWindowVM(conversation);

            window.ConversationInputViewVM.InputText = "hello";
            window.ConversationInputViewVM.OnInputKeyDownCommand.Execute(null);
            WaitForJobs();
            Assert.Equal("", window.ConversationInputViewVM.InputText);
            foreach (var view in new[] { window, otherWindow, new ConversationWindowVM(conversation) })
            {
                WaitForJobs();
                Assert.Equal("hello", ((TextBaseMessageBubble)view.ConversationMessageViewVM.MessageListViewModel.Single()).Text);
            }

            window.ConversationInputViewVM.InputText = "  ";
            window.ConversationInputViewVM.OnInputKeyDownCommand.Execute(null);
            WaitForJobs();
            Assert.Equal("  ", window.ConversationInputViewVM.InputText);
            Assert.Single(ChatService.Instance.GetMessages(conversation.Id, 0));
        }

        [Fact]
        public void ReadAll_ClearsTheUnreadCountsTheServerGave()
        {
            const long other = 77;
            var list = ListPageWithConversation("reader@example.com", other);
            var row = list.ConversationCollection.Single();
            ChatService.Instance.Write(row.ConversationId, other, "Kim", "hi", out _);
            GlobalApp.Request.GetConversationList(GlobalApp.JobManager.MainJobServer, UserContext.CurrentContext);
            WaitForJobs();
            Assert.Equal(1, row.UnreadCount);
            Assert.True(list.ReadAllConversationCommand.CanExecute(null));

            list.ReadAllConversationCommand.Execute(null);
            WaitForJobs();
            Assert.Equal(0, row.UnreadCount);
            Assert.False(list.ReadAllConversationCommand.CanExecute(null));
        }

        [Fact]
        public void NoticeRegisteredFromABubble_ShowsInTheBannerOfTheWindowsModel_AndInTheNoticeWindow()
        {
            SignedIn.As("kim@example.com");
            long kim = UserContext.CurrentContext.UserId;
            var conversation = ListPageWithConversation("notice@example.com", kim).ConversationCollection.Single().ConversationModel;
            ChatService.Instance.Write(conversation.Id, kim, "Kim", "read me", out _);
            var window = new ConversationWindowVM(conversation);
            WaitForJobs();
            Assert.False(window.ConversationMessageViewVM.VisibleNoticeBanner);

            ((BaseBubble)window.ConversationMessageViewVM.MessageListViewModel.Single()).OnMenuMessageNoticeCommand.Execute(null);
            WaitForJobs();
            Assert.True(window.ConversationMessageViewVM.VisibleNoticeBanner);
            Assert.Equal("read me", window.ConversationMessageViewVM.Notice.Message);
            Assert.True(new ConversationWindowVM(conversation).ConversationMessageViewVM.VisibleNoticeBanner);

            var notices = new ConversationNoticeWindowVM(UserContext.CurrentContext, conversation.Id);
            WaitForJobs();
            var item = notices.ConversationNoticeItemList.Single();
            Assert.Equal("read me", item.Content);

            notices.OnClickRemoveNoticeItemCommand.Execute(item.NoticeId);
            WaitForJobs();
            Assert.Empty(notices.ConversationNoticeItemList);
            Assert.False(window.ConversationMessageViewVM.VisibleNoticeBanner);
        }

        [Fact]
        public void TheList_ShowsAConversationTheUserIsAddedTo_AndItsNewMessages()
        {
            var list = ListPageWithConversation("follow@example.com");
            long conversationId = ChatService.Instance.CreateConversation(new long[] { 85 });
            ChatService.Instance.AddMembers(conversationId, 85, new[] { UserContext.CurrentContext.UserId });
            WaitForJobs();
            var row = list.ConversationCollection.Single(r => r.ConversationId == conversationId);

            ChatService.Instance.Write(conversationId, 85, "Kim", "new", out _);
            WaitForJobs();
            Assert.Equal((1, "new"), (row.UnreadCount, row.LastMessageText));
        }

        [Fact]
        public void OneUsersReading_LeavesAnotherUsersUnreadCount()
        {
            var otherList = ListPageWithConversation("b@perread.test");
            var list = ListPageWithConversation("a@perread.test", otherList.UserContext.UserId, 86);
            long conversationId = list.ConversationCollection.Single().ConversationId;
            ChatService.Instance.Write(conversationId, 86, "Kim", "hi", out _);
            WaitForJobs();
            var otherRow = otherList.ConversationCollection.Single(r => r.ConversationId == conversationId);

            list.ReadAllConversationCommand.Execute(null);
            WaitForJobs();
            Assert.Equal((0, 1), (list.ConversationCollection.Single().UnreadCount, otherRow.UnreadCount));
        }

        [Fact]
        public void ActivatingTheWindowOfAConversation_MarksItReadForItsUser()
        {
            var row = ListPageWithConversation("opener@example.com", 87).ConversationCollection.Single();
            ChatService.Instance.Write(row.ConversationId, 87, "Kim", "hi", out _);
            WaitForJobs();
            Assert.Equal(1, row.UnreadCount);
            SignedIn.As("another@example.com");

            var window = new ConversationWindowVM(row.ConversationModel);
            WaitForJobs();
            window.ConversationMessageViewVM.SubscribeConversationCommand.Execute(null);
            WaitForJobs();
            Assert.Equal(0, row.UnreadCount);
            Assert.Equal(0, ChatService.Instance.GetConversations(row.ConversationModel.UserContext.UserId).Single().UnreadCount);
        }

        [Fact]
        public void AConversationLongerThanAListHolds_OpensAtItsNewest_AndLoadsOlderAtTheTop()
        {
            var conversation = ListPageWithConversation("long@example.com", 88).ConversationCollection.Single().ConversationModel;
            for (int i = 0; i < 305; i++)
                ChatService.Instance.Write(conversation.Id, 88, "Kim", "hi", out _);
            var view = new ConversationWindowVM(conversation).ConversationMessageViewVM;
            WaitForJobs();
            view.ResetConversationMessageCollectionFrom(Resources.Controls.ScrollPosition.Top);
            Assert.Equal((300, 305L), (view.MessageListViewModel.Count, view.MessageListViewModel.Last().MessageId));

            view.LoadMoreMessagesFrom(Resources.Controls.ScrollPosition.Top);
            WaitForJobs();
            Assert.Equal((305, 1L), (view.MessageListViewModel.Count, view.MessageListViewModel.First().MessageId));
        }

        [Fact]
        public void AReactionFromABubble_IsKeptByTheServer_AndShowsOnTheBubbleOfAWindowOpenedLater()
        {
            var conversation = ListPageWithConversation("react@example.com", 90).ConversationCollection.Single().ConversationModel;
            ChatService.Instance.Write(conversation.Id, 90, "Kim", "like me", out _);
            var view = new ConversationWindowVM(conversation).ConversationMessageViewVM;
            WaitForJobs();
            var bubble = view.MessageListViewModel.Single();

            view.OnExecuteEmojiReactionCommand.Execute(bubble);
            WaitForJobs();
            var me = new[] { conversation.UserContext.UserId };
            Assert.Equal(me, bubble.Reactions["like"]);
            var later = new ConversationWindowVM(conversation).ConversationMessageViewVM;
            WaitForJobs();
            Assert.Equal(me, later.MessageListViewModel.Single().Reactions["like"]);
        }

        [Fact]
        public void LeavingFromTheWindowMenu_TakesTheUserOut_AndDropsTheRow()
        {
            var list = ListPageWithConversation("leaver@example.com", 91);
            var conversation = list.ConversationCollection.Single().ConversationModel;
            var window = new ConversationWindowVM(conversation);

            window.ContextMenuItems.Single(item => item.Header == "대화방 나가기").MenuCommand.Execute(null);
            WaitForJobs();
            Assert.Equal(new long[] { 91 }, ChatService.Instance.GetMembers(conversation.Id));
            Assert.Empty(list.ConversationCollection);
        }

        [Fact]
        public void ANoticeRow_ShowsWhenItWasRegistered_AndOffersDeletingToWhoRegisteredIt()
        {
            var conversation = ListPageWithConversation("registrant@example.com", 89).ConversationCollection.Single().ConversationModel;
            ChatService.Instance.Write(conversation.Id, 89, "Kim", "keep", out _);
            var window = new ConversationWindowVM(conversation);
            WaitForJobs();
            ((BaseBubble)window.ConversationMessageViewVM.MessageListViewModel.Single()).OnMenuMessageNoticeCommand.Execute(null);

            var notices = new ConversationNoticeWindowVM(conversation.UserContext, conversation.Id);
            WaitForJobs();
            var item = notices.ConversationNoticeItemList.Single();
            Assert.True(DateTime.Now - DateTime.Parse(item.BottomText) < TimeSpan.FromMinutes(2));
            Assert.True(item.IsShowDeleteButton);
            Assert.Equal("registrant@example.com", item.Title);
        }

        [Fact]
        public void ANoticeJump_MovesOnlyTheWindowsOfItsConversation()
        {
            var list = ListPageWithConversation("jumper@example.com", 92);
            var noticed = list.ConversationCollection.Single().ConversationModel;
            new TalkConversationCreateUseCase(noticed.UserContext, new long[] { 93 }).ExecuteAsync().Wait();
            ChatService.Instance.Write(noticed.Id, 92, "Kim", "notice", out ChatLog notice);
            ChatService.Instance.Write(noticed.Id, 92, "Kim", "newest", out _);
            var window = new ConversationWindowVM(noticed);
            WaitForJobs();
            ((BaseBubble)window.ConversationMessageViewVM.MessageListViewModel.First()).OnMenuMessageNoticeCommand.Execute(null);
            var notices = new ConversationNoticeWindowVM(noticed.UserContext, noticed.Id);
            WaitForJobs();

            notices.OnConversatioNoticeItemOpenCommand.Execute(notices.ConversationNoticeItemList.Single());
            var other = list.ConversationCollection.Single(row => row.ConversationId != noticed.Id).ConversationModel;
            Assert.Equal(0, new ConversationWindowVM(other).ConversationMessageViewVM.MessageListViewModel.JumpToMessageId);
            Assert.Equal(notice.Id, new ConversationWindowVM(noticed).ConversationMessageViewVM.MessageListViewModel.JumpToMessageId);
        }

        [Fact]
        public void ANewMessage_IsFollowedOnlyWhileTheListShowsItsNewest()
        {
            var conversation = ListPageWithConversation("follower@example.com", 94).ConversationCollection.Single().ConversationModel;
            ChatService.Instance.Write(conversation.Id, 94, "Kim", "first", out _);
            var window = new ConversationWindowVM(conversation);
            var view = window.ConversationMessageViewVM;
            WaitForJobs();
            view.CompleteBubbleChangedToConversationListBox(null, new ListBoxContainerEventArgs(null, ScrollSource.Code, false, view.MessageListViewModel));

            window.ConversationInputViewVM.InputText = "shown";
            window.ConversationInputViewVM.OnInputKeyDownCommand.Execute(null);
            WaitForJobs();
            Assert.True(view.IsNeedToScrollBottom);

            view.IsNeedToScrollBottom = false;
            view.ScrollPosition = ConversationScrollState.Middle;
            view.TrySet_VisibleScrollBottomButton();
            window.ConversationInputViewVM.InputText = "below";
            window.ConversationInputViewVM.OnInputKeyDownCommand.Execute(null);
            WaitForJobs();
            Assert.False(view.IsNeedToScrollBottom);
        }

        [Fact]
        public void PreviewMessage_IsAskedOnlyForAnOpenChatNotJoined()
        {
            SignedIn.As("preview@example.com");
            long conversationId = ChatService.Instance.CreateConversation(new long[] { 7 });
            ChatService.Instance.Write(conversationId, 7, "Kim", "hello", out _);

            var joined = new ConversationWindowVM(new Core.Model.ConversationModel(UserContext.CurrentContext, conversationId, ConversationType.Group)).ConversationMessageViewVM;
            var notJoined = new ConversationWindowVM(new Core.Model.ConversationModel(UserContext.CurrentContext, conversationId, ConversationType.TalkNone)).ConversationMessageViewVM;
            WaitForJobs();
            Assert.Null(joined.PreviewMessage);
            Assert.Equal("hello", notJoined.PreviewMessage);
            Assert.Equal("Kim", notJoined.PreviewMessageSenderDisplayName);
        }
    }
}
