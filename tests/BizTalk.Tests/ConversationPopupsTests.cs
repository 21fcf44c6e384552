using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reactive.Linq;
using BizTalk.Core.Model;
using BizTalk.Core.Model.EnumType;
using BizTalk.Helper;
using BizTalk.Main.Conversation;
using BizTalk.Resources.Controls.Toast;
using BizTalk.Core.Model.Interface;
using BizTalk.Core.Profile.Context.User;
using BizTalk.Core.Service.Interface;
using BizTalk.Main.Conversation.Popups.Contents;
using BizTalk.Main.ForwardMessage;
using ChatServer;
using CyvaRa;
using CyvaRa.Enum;
using CyvaRa.ViewModels.BaseD2DImageViewerVM.Interface;
using Xunit;

namespace BizTalk.Tests
{
    public class ConversationPopupsTests
    {
        private class Context : IUserContext, IUserModelProvider
        {
            public long UserId { get; set; }
            public long SpaceId => 1;
            public IUserModelProvider UserModelProvider => this;
            public IRxUserModel GetUserModel(long userId) => null;
        }

        private static void WaitForJobs()
        {
            GlobalApp.JobManager.MainJobServer.Enqueue(() => { }).Wait();
        }

        private static (ImageViewerViewVM viewer, MediaListViewModel media, List<string> calls) Viewer(int count, int shown, long navigateThresholdMs = 0)
        {
            var media = new MediaListViewModel();
            for (int i = 0; i < count; i++)
                media.Add(new MediaEntity());

            var calls = new List<string>();
            var viewer = new ImageViewerViewVM(1, media, media[shown], navigateThresholdMs)
            {
                PreviousMediaBtnStatusChanged = () => calls.Add("previous"),
                NextMediaBtnStatusChanged = () => calls.Add("next"),
            };
            return (viewer, media, calls);
        }

        [Fact]
        public void ImageViewer_StepsThroughTheConversationsMedia_AndTellsTheControlItsButtonStates()
        {
            var (viewer, media, calls) = Viewer(3, 1);
            Assert.True(viewer.ImageViewerPreviousMediaButtonCanExecute());
            Assert.True(viewer.ImageViewerNextMediaButtonCanExecute());

            viewer.NextButtonClicked();
            Assert.Same(media[2], viewer.CurrentMediaEntity);
            Assert.False(viewer.IsImageLoadComplete);
            Assert.False(viewer.ImageViewerNextMediaButtonCanExecute());
            Assert.Equal(new[] { "previous", "next" }, calls);

            viewer.NextButtonClicked();
            Assert.Same(media[2], viewer.CurrentMediaEntity);

            viewer.PrevButtonClicked();
            viewer.PrevButtonClicked();
            Assert.Same(media[0], viewer.CurrentMediaEntity);
            Assert.False(viewer.ImageViewerPreviousMediaButtonCanExecute());
            Assert.True(viewer.ImageViewerNextMediaButtonCanExecute());
        }

        [Fact]
        public void ImageViewer_DropsStepsComingTooSoon_AndRecountsWhenMoreMediaLoad()
        {
            var (viewer, media, calls) = Viewer(2, 1, navigateThresholdMs: 60000);
            Assert.False(viewer.ImageViewerNextMediaButtonCanExecute());

            media.Add(new MediaEntity());
            Assert.Equal(new[] { "previous", "next" }, calls);
            Assert.True(viewer.ImageViewerNextMediaButtonCanExecute());

            viewer.NextButtonClicked();
            viewer.PrevButtonClicked();
            Assert.Same(media[2], viewer.CurrentMediaEntity);
        }

        [Fact]
        public void ImageViewer_AfterDirect2DFails_GoesOnWithTheNormalImage_AsDoLaterViewers()
        {
            var (viewer, _, _) = Viewer(1, 0);
            IBaseD2DImageViewerVM control = viewer;
            var switches = new List<bool>();
            control.UseD2DImageChanged += switches.Add;

            control.BizTalkD2DImage_D2DRenderingFailed(this, new D2DRenderingFailedEventArgs(D2DRenderingResultCode.GetSharedSurface_Failed, -1));
            Assert.False(control.UseD2DImage);
            Assert.Equal(new[] { false }, switches);

            IBaseD2DImageViewerVM later = Viewer(1, 0).viewer;
            Assert.False(later.UseD2DImage);
        }

        [Fact]
        public void FileSentThroughTheInput_IsAFileMessageOfTheUser_WhoseBytesComeBack_AndAnUnreadableFileIsRefused()
        {
            // Downloads are handed on on the viewer's thread when it has a context to post to; here it has none.
            System.Threading.SynchronizationContext.SetSynchronizationContext(null);
            Context me = SignedIn(4301);
            long conversation = ChatService.Instance.CreateConversation(new long[] { me.UserId, 7 });
            var input = Input(me, conversation);
            var toasts = new List<IToastConfig>();
            input.ShowToast.Subscribe(toasts.Add);

            input.SendFile(TempFile("report.txt", 1, 2, 3));
            input.SendFile(Path.Combine(Path.GetTempPath(), "no such file.txt"));
            WaitForJobs();
            Assert.Null(ChatService.Instance.GetPreviewMessage(conversation, out ChatLog message));
            Assert.Equal(("report.txt", me.UserId), (message.Message, message.SenderId));
            Assert.Single(toasts);

            string downloaded = null;
            new FileDownloadHelper(me).Download(conversation, message.Id, path => downloaded = path);
            WaitForJobs();
            Assert.Equal(new byte[] { 1, 2, 3 }, File.ReadAllBytes(downloaded));
        }

        [Fact]
        public void ImageViewer_OpenedOnAnImage_StepsThroughTheConversationsImagesInOrder_AndGivesTheControlEachImage()
        {
            // Downloads are handed on on the viewer's thread when it has a context to post to; here it has none.
            System.Threading.SynchronizationContext.SetSynchronizationContext(null);
            Context me = SignedIn(4302);
            long conversation = ChatService.Instance.CreateConversation(new long[] { me.UserId, 7 });
            var input = Input(me, conversation);
            foreach (var (name, b) in new[] { ("a.png", 1), ("notes.txt", 2), ("b.jpg", 3), ("c.gif", 4) })
                input.SendFile(TempFile(name, (byte)b));
            WaitForJobs();

            var window = new ContentsWindowVM(me, conversation, 3, null, null);
            WaitForJobs();
            WaitForJobs();
            ImageViewerViewVM viewer = window.ImageViewerViewVM;
            Assert.Same(viewer, window.PresentViewModel);
            Assert.Equal(new byte[] { 3 }, File.ReadAllBytes(viewer.ImageLocalFilePath));

            viewer.NextButtonClicked();
            WaitForJobs();
            Assert.Equal(4, ((MediaEntity)viewer.CurrentMediaEntity).MessageId);
            Assert.Equal(new byte[] { 4 }, File.ReadAllBytes(viewer.ImageLocalFilePath));
            viewer.PrevButtonClicked();
            viewer.PrevButtonClicked();
            Assert.Equal(1, ((MediaEntity)viewer.CurrentMediaEntity).MessageId);
            Assert.False(viewer.ImageViewerPreviousMediaButtonCanExecute());
        }

        [Fact]
        public void ForwardWindow_ListsTheUsersConversations_PicksOne_AndForwardsTheMessageThere_OrToTheUsersOwnChat()
        {
            Context me = SignedIn(4242);
            long source = ChatService.Instance.CreateConversation(new long[] { me.UserId, 7 });
            long target = ChatService.Instance.CreateConversation(new long[] { me.UserId, 7, 8 });
            ChatService.Instance.CreateConversation(new long[] { 7, 8 });
            ChatService.Instance.Write(source, 7, "Kim", "look at this", out ChatLog message);

            // Rows are added on the window's thread when it has a context to post to; here it has none.
            System.Threading.SynchronizationContext.SetSynchronizationContext(null);
            var window = GlobalApp.CreateForwardMessageWindowVM(me, source, message.Id, false);
            WaitForJobs();
            Assert.Equal(new[] { source, target }, window.ConversationItemList.Select(c => c.Id));
            Assert.Equal("7, 8", window.ConversationItemList[1].DisplayName);
            Assert.False(window.OkButtonCommand.CanExecute((int)ForwardMessageWindowVM.ForwardType.Conversation));

            SelectableConversationItemVM first = window.ConversationItemList[0], second = window.ConversationItemList[1];
            first.IsSelected = true;
            second.IsSelected = true;
            Assert.False(first.IsSelected);
            Assert.Same(second, window.SelectedItem);
            second.IsSelected = false;
            Assert.Null(window.SelectedItem);

            second.IsSelected = true;
            window.OkButtonCommand.Execute((int)ForwardMessageWindowVM.ForwardType.Conversation);
            WaitForJobs();
            Assert.Null(ChatService.Instance.GetPreviewMessage(target, out ChatLog copy));
            Assert.Equal(("look at this", me.UserId), (copy.Message, copy.SenderId));

            var toMe = GlobalApp.CreateForwardMessageWindowVM(me, source, message.Id, true);
            WaitForJobs();
            toMe.OkButtonCommand.Execute((int)ForwardMessageWindowVM.ForwardType.User);
            WaitForJobs();
            long own = ChatService.Instance.GetConversations(me.UserId).Single(c => c.MemberCount == 1).ConversationId;
            Assert.Null(ChatService.Instance.GetPreviewMessage(own, out ChatLog mine));
            Assert.Equal(("look at this", me.UserId), (mine.Message, mine.SenderId));
        }

        /// <summary>
        /// The signed-in user of the test.
        /// </summary>
        private static Context SignedIn(long userId)
        {
            var me = new Context { UserId = userId };
            UserContext.CurrentContext = me;
            return me;
        }

        private static ConversationInputViewVM Input(IUserContext me, long conversationId)
        {
            return new ConversationInputViewVM(me, new EpBase.Rx.RxProperty<IConversationModel>(new ConversationModel(me, conversationId, ConversationType.Direct)));
        }

        private static string TempFile(string name, params byte[] bytes)
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString(), name);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllBytes(path, bytes);
            return path;
        }
    }
}
