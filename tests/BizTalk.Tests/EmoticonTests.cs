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
        /// Picks the emoticon of the id (a pack folder holding the test's files is beside the
        /// program's own) in the selector of a conversation of the user signed in by the email, and
        /// waits until the emoticon's resource has run the bubble that the conversation's window
        /// shows for it and the bubble has shown 8 frames or stopped; shown counts the frames shown.
        /// </summary>
        private static EmoticonMessageBubble PickedBubble(string email, string id, out int shown)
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
                int frames = 0;
                // Under Mono no answer is handed to a UI thread: the list makes the bubble on the
                // job's thread, whose dispatcher the emoticon's resource hands its load and the
                // bubble its frames to, and which is pumped here until the bubble is quiet for a
                // second.
                list.CollectionChanged += (sender, e) =>
                {
                    bubble = (EmoticonMessageBubble)e.NewItems[0];
                    var frame = new DispatcherFrame();
                    var quiet = new DispatcherTimer(DispatcherPriority.Normal, Dispatcher.CurrentDispatcher) { Interval = TimeSpan.FromSeconds(1) };
                    quiet.Tick += (s, args) => frame.Continue = false;
                    bubble.PropertyChanged += (s, args) =>
                    {
                        loaded = true;
                        if (args.PropertyName == nameof(EmoticonMessageBubble.CurrentFrame) && ++frames == 8)
                            frame.Continue = false;
                        quiet.Stop();
                        quiet.Start();
                    };
                    var timeout = new DispatcherTimer(TimeSpan.FromSeconds(10), DispatcherPriority.Normal, (s, args) => frame.Continue = false, Dispatcher.CurrentDispatcher);
                    Dispatcher.PushFrame(frame);
                    timeout.Stop();
                    quiet.Stop();
                };
                var selector = new EmoticonSelectorWindowVM(conversation.UserContext, conversation.Id);
                string packName = id.Split('/')[0];
                GC.Collect();
                GC.WaitForPendingFinalizers();
                selector.OnEmoticonItemDoubleClickCommand.Execute(selector.EmoticonSetList.Single(set => set.SetName == packName).EmoticonItems.Single(item => item.ResourceMeta.Id == id));
                ConversationTests.WaitForJobs();
                Assert.True(loaded);
                Assert.Equal(MessageDirection.Me, bubble.Direction);
                shown = frames;
                return bubble;
            }
            finally
            {
                Directory.Delete(pack, true);
            }
        }

        [Fact]
        public void EmoticonPickedInTheSelector_ShowsAsTheUsersBubble_PlayingTheFramesThatAnimationItemDecoded_AsManyTimesAsItsRepeatCount()
        {
            // The test's WebP has 2 frames and plays 3 times.
            var bubble = PickedBubble("emoticon@example.com", "TestPack/dance", out int shown);

            Assert.True(bubble.IsEmoticonLoaded);
            Assert.Equal(6, shown);
            Assert.True(bubble.CurrentFrame.Duration > 0);
            Assert.NotNull(bubble.CurrentFrame.BitmapImage);
        }

        [Fact]
        public void ShippedPack_ListsInTheSelector_AndItsEmoticonPlaysForEver()
        {
            var bubble = PickedBubble("shipped.emoticon@example.com", "기본/blank", out int shown);

            Assert.True(bubble.IsEmoticonLoaded);
            Assert.Equal(8, shown);
        }

        [Fact]
        public void EmoticonBubble_OfAWebPThatDoesNotDecode_IsLeftWithoutAnimation()
        {
            var bubble = PickedBubble("broken.emoticon@example.com", "TestPack/broken", out _);

            Assert.False(bubble.IsEmoticonLoaded);
            Assert.Null(bubble.CurrentFrame);
        }
    }
}
