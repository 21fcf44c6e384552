/*
 * View model of the manage page. It reads conversation, user and app settings and exposes the chat
 * background color, a notification sound list with the chosen sound, and the hide-block-input
 * option, each with the command that changes it.
 */
using BizTalk.Core.Manager.Account;
using BizTalk.Core.Manager.Configuration;
using BizTalk.Core.Manager.LocalData;
using BizTalk.Helper.Realm;
using BizTalk.Main.Conversation.ViewModel;
using BizTalk.MVVM;
using BizTalk.Properties;
using BizTalk.Windows.Template;
using EpBase.Util;
using GalaSoft.MvvmLight.Command;
using System.Collections.ObjectModel;
using BizTalk.Commands;
using BizTalk.Core.Model.Interface;
using BizTalk.Model;
using System.Reactive.Linq;
using System.Reactive.Disposables;
using BizTalk.TransObject.Components.ProcessFunction;
using System.Windows.Input;
using BizTalk.Core.Model.Config;

namespace BizTalk.Main.Conversation.Popups.Config.Manage {
    public class ConversationConfigManageVM : BaseViewModel {
        private bool _isLoaded;
        private ConversationSettings _conversationSettings;
        private UserSettings _userSettings;
        private AppSettings _appSettings;
        private string _conversationBackgroundColor;
        private ObservableCollection<AlarmSoundItem> _notifySoundList;
        private AlarmSoundItem _selectedNoitfySound;
        private bool _hideBlockConversationInputMenu;
        /// <summary>
        /// Readonly, so the page stays bound to the conversation it was built for.
        /// </summary>
        private readonly IConversationModel _conversationModel;
        private ICommand _openColorSelectorWindowCommand;
        private ICommand _initConversationBackgroundColorCommand;
        /// <summary>
        /// Two commands are RelayCommand instead of ICommand, so the class can call
        /// RaiseCanExecuteChanged on them.
        /// </summary>
        private RelayCommand _onLoadedCommand;
        private ICommand _onCheckBlockConversationInputCommand;
        private ICommand _onSoundComboBoxItemClickCommand;
        private RelayCommand _onDropDownOpenedCommand;
    }
}
