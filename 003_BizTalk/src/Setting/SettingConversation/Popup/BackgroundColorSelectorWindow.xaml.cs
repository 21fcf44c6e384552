/*
 * A temporary popup window implementing IWindow; Param hands out its WindowParam field through the
 * IWindowParam interface.
 */
using BizTalk.Core.Data.Config;
using BizTalk.Main;
using BizTalk.Setting.SettingAlarm;
using BizTalk.Setting.SettingConversation.ConversationListThemeList;
using BizTalk.Resources.Controls.Toast.View;
using System.Windows;
using System.Windows.Controls;
using BizTalk.Windows.Template;

namespace BizTalk.Setting.SettingConversation.Popup
{
    public partial class BackgroundColorSelectorWindow : PopupTemporaryWindow, IWindow
    {
        private WindowParam _param;

        public IWindowParam Param => _param;
    }
}
