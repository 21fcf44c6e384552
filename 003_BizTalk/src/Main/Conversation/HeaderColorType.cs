using BizTalk.Common.Message;

namespace BizTalk.Main.Conversation
{
    /// <summary> Header color </summary>
    public enum HeaderColorType
    {
        /// <summary>
        /// Blue is the zero value, so it is the default color.
        /// </summary>
        Blue = 0,
        Red,
        Yellow,
    }
}
