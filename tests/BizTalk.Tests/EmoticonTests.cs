using System;
using System.IO;
using System.Windows.Threading;
using BizTalk.Core.Profile.Context.User;
using BizTalk.Main.Conversation;
using Xunit;

namespace BizTalk.Tests
{
    public class EmoticonTests
    {
        private class Context : IUserContext
        {
            public long UserId => 3001;
            public long SpaceId => 1;
            public BizTalk.Core.Service.Interface.IUserModelProvider UserModelProvider => null;
        }

        /// <summary>
        /// The bubble of an emoticon of a pack folder that holds the test's files, once its
        /// resource has run the bubble's waiting handler.
        /// </summary>
        private static EmoticonMessageBubble LoadedBubble(string emoticonId)
        {
            string pack = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Emoticons", "TestPack");
            Directory.CreateDirectory(pack);
            try
            {
                File.Copy("data/animated.webp", Path.Combine(pack, "dance.webp"), true);
                File.WriteAllBytes(Path.Combine(pack, "broken.webp"), new byte[] { 0x52, 0x49, 0x46, 0x46, 1, 2, 3 });

                var bubble = new EmoticonMessageBubble(new Context(), emoticonId);
                bool loaded = false;
                bubble.PropertyChanged += (sender, e) => loaded = true;
                var frame = new DispatcherFrame();
                var deadline = DateTime.UtcNow.AddSeconds(10);
                var timer = new DispatcherTimer { Interval = TimeSpan.FromMilliseconds(20) };
                timer.Tick += (sender, e) => frame.Continue = !loaded && DateTime.UtcNow < deadline;
                timer.Start();
                Dispatcher.PushFrame(frame);
                timer.Stop();
                Assert.True(loaded);
                return bubble;
            }
            finally
            {
                Directory.Delete(Path.GetDirectoryName(pack), true);
            }
        }

        [Fact]
        public void EmoticonBubble_PlaysTheFramesThatAnimationItemDecodedFromThePacksWebP()
        {
            var bubble = LoadedBubble("TestPack/dance");

            Assert.True(bubble.IsEmoticonLoaded);
            Assert.True(bubble.CurrentFrame.Duration > 0);
            Assert.NotNull(bubble.CurrentFrame.BitmapImage);
        }

        [Fact]
        public void EmoticonBubble_OfAWebPThatDoesNotDecode_IsLeftWithoutAnimation()
        {
            var bubble = LoadedBubble("TestPack/broken");

            Assert.False(bubble.IsEmoticonLoaded);
            Assert.Null(bubble.CurrentFrame);
        }
    }
}
