namespace BizTalk
{
    /// <summary>
    /// Regular expressions that input is checked against.
    /// </summary>
    public static partial class GeneralPatternStr
    {
        /// <summary>
        /// Text with no white space and no emoji: no surrogate pair (most emoji), no other symbol
        /// (☀, ✂...), no emoji joiner or presentation selector.
        /// </summary>
        public const string BanEmojiAndSpace = @"^[^\s\p{Cs}\p{So}\u200D\uFE0F]*$";
    }
}
