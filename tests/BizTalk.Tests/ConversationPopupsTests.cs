using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using BizTalk.Core.Model;
using BizTalk.Core.Profile.Context.User;
using BizTalk.Core.UseCase.Conversation;
using BizTalk.Helper;
using BizTalk.Main.Conversation;
using BizTalk.Main.Conversation.Popups.Contents;
using BizTalk.Main.ForwardMessage;
using BizTalk.Main.SignIn;
using BizTalk.Windows;
using ChatServer;
using CyvaRa;
using CyvaRa.Enum;
using CyvaRa.ViewModels.BaseD2DImageViewerVM.Interface;
using Xunit;

namespace BizTalk.Tests
{
    public class ConversationPopupsTests
    {
        /// <summary>
        /// A window of a new conversation of the user signed in by the email, with the others given.
        /// </summary>
        private static ConversationWindowVM Window(string email, params long[] others)
        {
            // Downloads and rows are handed on on the view's thread when it has a context to post to; here it has none.
            System.Threading.SynchronizationContext.SetSynchronizationContext(null);
            return new ConversationWindowVM(ConversationTests.ListPageWithConversation(email, others).ConversationCollection.Single().ConversationModel);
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
        public void FileSentThroughTheInput_ShowsAsTheUsersFileBubble_WhoseBytesComeBack_AndAnUnreadableFileIsRefusedWithTheWindowsToast()
        {
            var window = Window("files@example.com");
            window.ConversationInputViewVM.SendFile(TempFile("report.txt", 1, 2, 3));
            window.ConversationInputViewVM.SendFile(Path.Combine(Path.GetTempPath(), "no such file.txt"));
            ConversationTests.WaitForJobs();
            var bubble = Assert.IsType<FileMessageBubble>(window.ConversationMessageViewVM.MessageListViewModel.Single());
            Assert.Equal(("report.txt", MessageDirection.Me), (bubble.FileName, bubble.Direction));
            Assert.NotNull(window.ToastConfig);

            string downloaded = null;
            new FileDownloadHelper(UserContext.CurrentContext).Download(bubble.ConversationId, bubble.MessageId, path => downloaded = path);
            ConversationTests.WaitForJobs();
            Assert.Equal(new byte[] { 1, 2, 3 }, File.ReadAllBytes(downloaded));
        }

        [Fact]
        public void FileDroppedOnTheWindow_IsSentAsTheAttachButtonSendsIt_AndADroppedFolderIsRefusedWithTheWindowsToast()
        {
            var window = Window("drop@example.com");
            string file = TempFile("dropped.txt", 7);
            string folder = Path.GetDirectoryName(file);
            // Made as the drag-and-drop system makes it for the files dropped on the window.
            var drop = (System.Windows.DragEventArgs)Activator.CreateInstance(typeof(System.Windows.DragEventArgs), BindingFlags.Instance | BindingFlags.NonPublic, null,
                new object[] { new System.Windows.DataObject(System.Windows.DataFormats.FileDrop, new[] { file, folder }), System.Windows.DragDropKeyStates.None, System.Windows.DragDropEffects.Copy, null, new System.Windows.Point() }, null);

            window.ConversationMessageViewVM.DragDropHandler.OnDragDrop(this, drop);
            ConversationTests.WaitForJobs();
            var bubble = Assert.IsType<FileMessageBubble>(window.ConversationMessageViewVM.MessageListViewModel.Single());
            Assert.Equal("dropped.txt", bubble.FileName);
            Assert.Contains(Path.GetFileName(folder), ((ToastConfig)window.ToastConfig).ContentMsg);
        }

        [Fact]
        public void ImageViewer_OpenedFromAnImageBubble_StepsThroughTheConversationsImagesInOrder_AndGivesTheControlEachImage()
        {
            var window = Window("images@example.com");
            foreach (var (name, b) in new[] { ("a.png", 1), ("notes.txt", 2), ("b.jpg", 3), ("c.gif", 4) })
                window.ConversationInputViewVM.SendFile(TempFile(name, (byte)b));
            ConversationTests.WaitForJobs();
            var images = window.ConversationMessageViewVM.MessageListViewModel.OfType<ImageMessageBubble>().ToList();
            Assert.Equal(3, images.Count);

            // What the contents window that the bubble's click opens makes for the bubble.
            // The list may load before the window's constructor has returned.
            var contents = new ContentsWindowVM(UserContext.CurrentContext, images[1].ConversationId, images[1].MessageId, null, null);
            SignedIn.WaitFor(() => contents.ImageViewerViewVM?.ImageLocalFilePath);
            ImageViewerViewVM viewer = contents.ImageViewerViewVM;
            Assert.Same(viewer, contents.PresentViewModel);
            Assert.Equal(new byte[] { 3 }, File.ReadAllBytes(viewer.ImageLocalFilePath));

            viewer.NextButtonClicked();
            ConversationTests.WaitForJobs();
            Assert.Equal(images[2].MessageId, ((MediaEntity)viewer.CurrentMediaEntity).MessageId);
            Assert.Equal(new byte[] { 4 }, File.ReadAllBytes(viewer.ImageLocalFilePath));
            viewer.PrevButtonClicked();
            viewer.PrevButtonClicked();
            Assert.Equal(images[0].MessageId, ((MediaEntity)viewer.CurrentMediaEntity).MessageId);
            Assert.False(viewer.ImageViewerPreviousMediaButtonCanExecute());
        }

        [Fact]
        public void ForwardWindow_ForwardsTheMessageToThePickedConversationsOpenWindow_OrToTheUsersOwnChat()
        {
            var source = Window("forwarder@example.com", 77);
            var create = new TalkConversationCreateUseCase(UserContext.CurrentContext, new long[] { 77, 78 });
            create.ExecuteAsync().Wait();
            var target = new ConversationWindowVM(new ConversationModel(UserContext.CurrentContext, create.ConversationId, create.Type));
            source.ConversationInputViewVM.InputText = "look at this";
            source.ConversationInputViewVM.OnInputKeyDownCommand.Execute(null);
            ConversationTests.WaitForJobs();
            var message = source.ConversationMessageViewVM.MessageListViewModel.Single();

            var forward = GlobalApp.CreateForwardMessageWindowVM(UserContext.CurrentContext, message.ConversationId, message.MessageId, false);
            ConversationTests.WaitForJobs();
            Assert.False(forward.OkButtonCommand.CanExecute((int)ForwardMessageWindowVM.ForwardType.Conversation));
            forward.ConversationItemList.Single(c => c.Id == create.ConversationId).IsSelected = true;
            forward.OkButtonCommand.Execute((int)ForwardMessageWindowVM.ForwardType.Conversation);
            ConversationTests.WaitForJobs();
            ConversationTests.WaitForJobs();
            var copy = (TextBaseMessageBubble)target.ConversationMessageViewVM.MessageListViewModel.Single();
            Assert.Equal(("look at this", MessageDirection.Me), (copy.Text, copy.Direction));

            GlobalApp.CreateForwardMessageWindowVM(UserContext.CurrentContext, message.ConversationId, message.MessageId, true)
                .OkButtonCommand.Execute((int)ForwardMessageWindowVM.ForwardType.User);
            ConversationTests.WaitForJobs();
            long own = ChatService.Instance.GetConversations(UserContext.CurrentContext.UserId).Single(c => c.MemberCount == 1).ConversationId;
            Assert.Equal("look at this", ChatService.Instance.GetMessages(own, 0).Single().Message);
        }

        [Fact]
        public void ForwardWindow_SendsToThePickedConversation_EvenWithTheUserTabShown()
        {
            var message = Sent("tabs@example.com", "which tab");

            var forward = GlobalApp.CreateForwardMessageWindowVM(UserContext.CurrentContext, message.ConversationId, message.MessageId, false);
            ConversationTests.WaitForJobs();
            forward.ConversationItemList.Single(c => c.Id == message.ConversationId).IsSelected = true;
            forward.OkButtonCommand.Execute((int)ForwardMessageWindowVM.ForwardType.User);
            ConversationTests.WaitForJobs();
            Assert.Equal(new[] { "which tab", "which tab" }, ChatService.Instance.GetMessages(message.ConversationId, 0).Select(m => m.Message));
        }

        [Fact]
        public void ForwardWindow_OfAConversationOfAUserSignedInEarlier_WorksForThatUser()
        {
            var message = Sent("earlier@teamone.test", "mine");
            var earlier = UserContext.CurrentContext;
            SignedIn.As("later@teamtwo.test");

            var param = WindowParamBuilder.CreateForwardMessageWindow(message, false);
            Assert.Same(earlier, UserContextResolver.Resolve(param.Team.TeamId));
        }

        /// <summary>
        /// The bubble of a message that the user signed in by the email sent in a conversation's
        /// window.
        /// </summary>
        private static IMessageBubble Sent(string email, string text)
        {
            var source = Window(email, 77);
            source.ConversationInputViewVM.InputText = text;
            source.ConversationInputViewVM.OnInputKeyDownCommand.Execute(null);
            ConversationTests.WaitForJobs();
            return source.ConversationMessageViewVM.MessageListViewModel.Single();
        }

        internal static string TempFile(string name, params byte[] bytes)
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString(), name);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllBytes(path, bytes);
            return path;
        }
    }
}
