/*
 * One color choice: its color string and whether it is the current color.
 */
using BizTalk.Setting.SettingAlarm;
using GalaSoft.MvvmLight;
using BizTalk.Main.Common;

namespace BizTalk.Setting.SettingConversation.Popup
{
    public class ConversationBackgroundColor : ViewModelBase
    {
        private string _color;
        private bool _isCurrentColor;
    }
}
