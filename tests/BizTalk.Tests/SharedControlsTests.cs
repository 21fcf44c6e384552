/*
 * Runs GeneralPatternStr.BanEmojiAndSpace through Regex.IsMatch: letters, digits, underscores,
 * Hangul and the empty string pass, while any whitespace or emoji fails, including an emoji
 * followed by a variation selector.
 */
using System.Text.RegularExpressions;
using Xunit;

namespace BizTalk.Tests
{
    public class SharedControlsTests
    {
        // The pattern TextBoxInputRegExBehaviour checks input against when none is bound.
        [Theory]
        [InlineData("biztalk_01", true)]
        [InlineData("한글이름", true)]
        [InlineData("", true)]
        [InlineData("two words", false)]
        [InlineData("tab\there", false)]
        [InlineData("smile\U0001F600", false)]
        [InlineData("sun\u2600", false)]
        [InlineData("heart\u2764\uFE0F", false)]
        public void BanEmojiAndSpace_RefusesSpacesAndEmoji(string input, bool accepted)
        {
            Assert.Equal(accepted, Regex.IsMatch(input, GeneralPatternStr.BanEmojiAndSpace));
        }
    }
}
