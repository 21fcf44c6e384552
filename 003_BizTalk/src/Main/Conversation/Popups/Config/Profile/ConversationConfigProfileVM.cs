/*
 * View model of the profile page where a conversation's name and avatar are edited. It holds both
 * the live and the pre-conversation model, the conversation type and an owner flag, the original
 * and edited name and avatar, the avatar file limits, and UI state such as loading status, opacity
 * and enabled flags.
 */
using BizTalk.Core.Manager.Account;
using BizTalk.Core.Manager.Configuration;
using BizTalk.Core.Manager.LocalData;
using BizTalk.Helper.ProfileImage;
using BizTalk.Helper.Realm;
using BizTalk.Helper.SelectFile;
using BizTalk.Helper.Utils;
using BizTalk.MVVM;
using BizTalk.Properties;
using EpBase.Util;
using GalaSoft.MvvmLight.Command;
using Microsoft.Win32;
using System.Collections.ObjectModel;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Windows.Media;
using System.Windows.Resources;
using BizTalk.Commands;
using BizTalk.Core.Model.Entity;
using BizTalk.Core.Model.EnumType;
using BizTalk.Core.Model.Interface;
using BizTalk.Helper.Logger;
using BizTalk.Model.ProfileImage;
using BizTalk.SelectFile;
using Microsoft.WindowsAPICodePack.Dialogs;
using System.Windows;
using System.Windows.Input;
using Microsoft.WindowsAPICodePack.Shell;
using BizTalk.Core.Model.Vue;
using BizTalk.Core.Model.RealmData;
using BizTalk.Windows.Template;
using Microsoft.WindowsAPICodePack.Shell.PropertySystem;
using BizTalk.Main.Conversation.ViewModel;
using BizTalk.TransObject.Components.ProcessFunction;
using BizTalk.Core.Model;
using BizTalk.TransObject.TransData;
using BizTalk.Model;
using Realms;
using BizTalk.Helper.FileValidation;
using BizTalk.Windows;
using RealmFactory = BizTalk.Core.Model.Realm.RealmFactory;

namespace BizTalk.Main.Conversation.Popups.Config.Profile {
    public class ConversationConfigProfileVM : BaseViewModel {
        private IConversationModel _conversationModel;
        private PreConversationModel _preConversationModel;
        private ConversationType _convType;
        private bool _isOwner;
        /// <summary>
        /// The original path and name are kept next to the edited ones, so an edit can be compared
        /// with what was loaded.
        /// </summary>
        private string _originalAvatarPath;
        private string _avatarTargetPath;
        private IProfileImageCacheItem _conversationProfileImageItem;
        private readonly string _avatarDefaultExt;
        private readonly string _avatarFilter;
        /// <summary>
        /// Two separate size limits, both readonly, so they are fixed once construction ends.
        /// </summary>
        private readonly ByteSize _avatarFileSizeLimit;
        private readonly ByteSize _avatarConvertFileSizeLimit;
        private string _origDisplayName;
        /// <summary>
        /// Disposing this disposes every item added to it, and any item added afterwards is
        /// disposed at once.
        /// </summary>
        private readonly CompositeDisposable _disposablesForCleanup;
        private ObservableCollection<object> _avatarMenuList;
        private string _waterMarkLabel;
        private string _displayName;
        private ImageSource _avatarImage;
        private bool _isAllContextEnabled;
        private bool _isWindowEnabled;
        private double _windowOpacity;
        private LoadingStatus _loadingStatus;

        private ICommand _onChangeAvatarCommand;
        /// <summary>
        /// Separate save commands for the live path and the pre-config path.
        /// </summary>
        private ICommand _onSaveConfigCommand;
        private ICommand _onSavePreConfigCommand;
        private ICommand _onAvatarMenuCommand;
    }
}
