/*
 * A message block with header text, a header color and an accessory.
 */
using BizTalk.Common.Message;
using BizTalk.Setting.Model;
using BizTalk.Util.Constant;
using EpBase.Logger;

namespace BizTalk.Main.Conversation
{
    public class HeaderBlock : BaseBlock
    {
        string _headerText;
        HeaderColorType _headerColorType;
        IAccessory _accessory;
    }
}
