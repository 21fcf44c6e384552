using System;
using System.IO;
using System.Linq;
using System.Windows.Threading;
using BizTalk.Main.Conversation;
using BizTalk.Main.Conversation.Popups;
using Xunit;

namespace BizTalk.Tests
{
    public class EmoticonTests
    {
        /// <summary>
        /// Picks the emoticon of a pack folder that holds the test's files in the selector of a
        /// conversation of the user signed in by the email, and waits until the emoticon's
        /// resource has run the bubble that the conversation's window shows for it.
        /// </summary>
        private static EmoticonMessageBubble PickedBubble(string email, string file)
        {
            string pack = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Emoticons", "TestPack");
            Directory.CreateDirectory(pack);
            try
            {
                File.Copy("data/animated.webp", Path.Combine(pack, "dance.webp"), true);
                File.WriteAllBytes(Path.Combine(pack, "broken.webp"), new byte[] { 0x52, 0x49, 0x46, 0x46, 1, 2, 3 });
                var conversation = ConversationTests.ListPageWithConversation(email).ConversationCollection.Single().ConversationModel;

                var list = new ConversationWindowVM(conversation).ConversationMessageViewVM.MessageListViewModel;
                EmoticonMessageBubble bubble = null;
                bool loaded = false;
                // Under Mono no answer is handed to a UI thread: the list makes the bubble on the
                // job's thread, whose dispatcher the emoticon's resource hands its load to, and
                // which is pumped here until it has.
                list.CollectionChanged += (sender, e) =>
                {
                    bubble = (EmoticonMessageBubble)e.NewItems[0];
                    var frame = new DispatcherFrame();
                    bubble.PropertyChanged += (s, args) =>
                    {
                        loaded = true;
                        frame.Continue = false;
                    };
                    var timeout = new DispatcherTimer(TimeSpan.FromSeconds(10), DispatcherPriority.Normal, (s, args) => frame.Continue = false, Dispatcher.CurrentDispatcher);
                    Dispatcher.PushFrame(frame);
                    timeout.Stop();
                };
                var selector = new EmoticonSelectorWindowVM(conversation.Id);
                GC.Collect();
                GC.WaitForPendingFinalizers();
                selector.OnEmoticonItemDoubleClickCommand.Execute(selector.EmoticonSetList.Single(set => set.SetName == "TestPack").EmoticonItems.Single(item => item.ResourceMeta.Id == "TestPack/" + file));
                ConversationTests.WaitForJobs();
                Assert.True(loaded);
                Assert.Equal(MessageDirection.Me, bubble.Direction);
                return bubble;
            }
            finally
            {
                Directory.Delete(Path.GetDirectoryName(pack), true);
            }
        }

        [Fact]
        public void EmoticonPickedInTheSelector_ShowsAsTheUsersBubble_PlayingTheFramesThatAnimationItemDecoded()
        {
            var bubble = PickedBubble("emoticon@example.com", "dance");

            Assert.True(bubble.IsEmoticonLoaded);
            Assert.True(bubble.CurrentFrame.Duration > 0);
            Assert.NotNull(bubble.CurrentFrame.BitmapImage);
        }

        [Fact]
        public void EmoticonBubble_OfAWebPThatDoesNotDecode_IsLeftWithoutAnimation()
        {
            var bubble = PickedBubble("broken.emoticon@example.com", "broken");

            Assert.False(bubble.IsEmoticonLoaded);
            Assert.Null(bubble.CurrentFrame);
        }
    }
}
