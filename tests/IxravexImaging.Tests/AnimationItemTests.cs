/*
 * Checks AnimationItem's WebP loading. LoadImageResource decodes a file into Frames with per-frame
 * durations and a repeat count. UnloadImageResource empties the list and disposes each frame's
 * bitmap, and the item can still load again afterwards. Dispose leaves Frames null and makes later
 * loads fail.
 */
using System.Drawing;
using System.Linq;
using Ixravex.Imaging;
using Xunit;

namespace IxravexImaging.Tests
{
    public class AnimationItemTests
    {
        [Fact]
        public void LoadsAnimatedWebPIntoFramesWithDurationsAndLoopCount()
        {
            using (AnimationItem item = new AnimationItem("data/animated.webp"))
            {
                Assert.True(item.LoadImageResource());
                // The test WebP has two frames with durations 100 and 300 and a repeat count of 3.
                // Its second frame is 6 by 4, with a lime pixel at (3, 2).
                Assert.Equal(new[] { 100, 300 }, item.Frames.Select(f => f.Duration));
                Assert.Equal(3, item.RepeatCount);
                Assert.Equal(new Size(6, 4), item.Frames[1].BitmapImage.Size);
                Assert.Equal(Color.Lime.ToArgb(), item.Frames[1].BitmapImage.GetPixel(3, 2).ToArgb());
            }
        }

        [Fact]
        public void UnloadDisposesFramesAndReloadDecodesAgain()
        {
            using (AnimationItem item = new AnimationItem("data/animated.webp"))
            {
                item.LoadImageResource();
                AnimationFrame first = item.Frames[0];
                item.UnloadImageResource();
                Assert.Empty(item.Frames);
                // The frame object taken before unloading has its BitmapImage cleared.
                Assert.Null(first.BitmapImage);

                Assert.True(item.LoadImageResource());
                Assert.Equal(2, item.Frames.Count);
            }
        }

        [Fact]
        public void DisposedItemNoLongerLoads()
        {
            AnimationItem item = new AnimationItem("data/animated.webp");
            item.LoadImageResource();
            item.Dispose();
            Assert.Null(item.Frames);
            Assert.False(item.LoadImageResource());
        }

        /// <summary>
        /// An empty path, a missing file and a GIF each make the load return false and leave Frames
        /// empty rather than null.
        /// </summary>
        [Theory]
        [InlineData("")]
        [InlineData("data/missing.webp")]
        [InlineData("data/animated.gif")]
        public void PathThatIsNotAWebPFileLoadsNoFrames(string path)
        {
            using (AnimationItem item = new AnimationItem(path))
            {
                Assert.False(item.LoadImageResource());
                Assert.Empty(item.Frames);
            }
        }
    }
}
