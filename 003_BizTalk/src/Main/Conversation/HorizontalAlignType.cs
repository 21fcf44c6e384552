using BizTalk.Util.Constant;
using BizTalk.Common.Message;

namespace BizTalk.Main.Conversation
{
    /// <summary> HorizontalAlignament와 VerticalAlignment를 합친 enum </summary>
    public enum HorizontalAlignType
    {
        /* common */
        Left = 0,
        /// <summary>
        /// The first three values are shared; the Vertical values apply to header blocks only.
        /// </summary>
        Center,
        Right,

        /* header block */
        VerticalTop,
        VerticalCenter,
        VerticalBottom,
    }
}
