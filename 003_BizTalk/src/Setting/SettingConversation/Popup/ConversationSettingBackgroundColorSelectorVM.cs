/*
 * Extends the color selector view model with a conversation id and that conversation's settings
 * object.
 */
using BizTalk.Core.Data.Config;
using BizTalk.Model;
using BizTalk.Modules;
using BizTalk.Setting.SettingAlarm;
using System.Windows;

namespace BizTalk.Setting.SettingConversation.Popup
{
    public class ConversationSettingBackgroundColorSelectorVM : BackgroundColorSelectorWindowVM
    {
        private long _conversationId;
        private ConversationSettings _myCnversationSetting;
    }
}
