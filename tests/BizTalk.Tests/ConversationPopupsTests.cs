using System;
using System.Collections.Generic;
using System.Linq;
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

        private class Forward : IForwardInfo
        {
            public long ConvId { get; set; }
            public IReadOnlyList<SourceMessageInfo> SourceMessageList { get; set; }
            public long TargetConvId { get; set; }
            public long TargetUserId { get; set; }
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
        public void ForwardWindow_ListsTheUsersConversations_PicksOne_AndForwardsTheMessageThere()
        {
            var me = new Context { UserId = 4242 };
            long source = ChatService.Instance.CreateConversation(new long[] { me.UserId, 7 });
            long target = ChatService.Instance.CreateConversation(new long[] { me.UserId, 7, 8 });
            ChatService.Instance.CreateConversation(new long[] { 7, 8 });
            ChatService.Instance.Write(source, 7, "Kim", "look at this", out ChatLog message);

            // Rows are added on the window's thread when it has a context to post to; here it has none.
            System.Threading.SynchronizationContext.SetSynchronizationContext(null);
            var forward = new Forward { ConvId = source, SourceMessageList = new[] { new SourceMessageInfo(message.Id, null) } };
            IForwardInfo forwarded = null;
            var window = new ForwardMessageWindowVM(me, forward, info =>
            {
                forwarded = info;
                GlobalApp.Request.ForwardMessage(GlobalApp.JobManager.MainJobServer, me, info);
            });
            WaitForJobs();
            Assert.Equal(new[] { source, target }, window.ConversationItemList.Select(c => c.Id));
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
            Assert.Same(forward, forwarded);
            Assert.Equal(target, forward.TargetConvId);
            Assert.Null(ChatService.Instance.GetPreviewMessage(target, out ChatLog copy));
            Assert.Equal("look at this", copy.Message);
            Assert.Equal(me.UserId, copy.SenderId);
        }
    }
}
