/*
 * View model of a color-picking popup, built on MVVM Light's ViewModelBase rather than the app's
 * BaseViewModel. It keeps a list of ConversationBackgroundColor items, created empty with the
 * instance, and commands for loading, unloading and choosing a color.
 * ConversationSettingBackgroundColorSelectorVM derives from it.
 */
using BizTalk.Windows.ViewModel;
using System.Windows;
using System.Windows.Input;
using Hotkeyer;
using SeldaRex;
using Colormixed;
using System.Collections.ObjectModel;
using BizTalk.Core.Data.Config;
using BizTalk.Helper;
using BizTalk.Windows.Extension;
using BizTalk.Setting.SettingAlarm;
using BizTalk.Main.Common;
using BizTalk.Model;
using BizTalk.Modules;
using BizTalk.Main.Conversation.Preview;
using BizTalk.Resources.Controls.Toast;
using BizTalk.Main;
using GalaSoft.MvvmLight;
using BizTalk.Setting.App;

namespace BizTalk.Setting.SettingConversation.Popup
{
    public class BackgroundColorSelectorWindowVM : ViewModelBase
    {
        private ObservableCollection<ConversationBackgroundColor> _conversationBackgroundCollection = new ObservableCollection<ConversationBackgroundColor>();
        private ICommand _onLoadedCommand;
        private ICommand _onUnloadedCommand;
        private ICommand _selectedColorCommand;
    }
}
