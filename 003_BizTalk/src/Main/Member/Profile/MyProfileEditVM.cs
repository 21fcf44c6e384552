/*
 * Edit state for the signed-in user's profile. The constructor reads the user's record from the
 * member directory and builds one ProfileEditInfoListModel per entry of ProfileEditFieldInfo.All,
 * seeded with the stored text or null. It then listens to every entry's property changes. When an
 * entry's IsError changes, the save command re-queries whether it can run; saving is allowed only
 * while no entry is in error. Save sends each field's first entry to TalkEditProfileUseCase, keyed
 * by the field type's name, and closes the window when the use case succeeds.
 */
using BizTalk.Core.Model.Collection.Department.Client;
using BizTalk.Core.Model.DataStore;
using BizTalk.Core.Model.Entity.Interface;
using BizTalk.Core.Model.EnumType;
using BizTalk.Core.Model.Interface;
using BizTalk.Core.Model.ProfileImage.Managed;
using BizTalk.Core.Model.ProfileImage.UI;
using BizTalk.Core.Statistics;
using BizTalk.Core.UseCase;
using BizTalk.Log;
using BizTalk.Main.Member.Profile.Model;
using BizTalk.Main.Member.Profile.Model.Interface;
using BizTalk.Main.Member.Profile.Sketch.Factory;
using BizTalk.Model.ProfileImage;
using BizTalk.MVVM;
using BizTalk.Resources.Controls;
using BizTalk.Resources.Controls.Toast;
using BizTalk.Wpf.Helper;
using EpBase.Rx;
using EpBase.Util;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using BizTalk.Core.Profile.Context.User;
using System.Reactive.Disposables;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace BizTalk.Main.Member.Profile
{
    public class MyProfileEditVM : BaseWindowViewModel
    {
        private WeakReference<Window> _self;
        /// <summary>
        /// Replaced with a new use case on each save.
        /// </summary>
        private TalkEditProfileUseCase _talkEditProfileUseCase;
        private GetProfileEditableUseCase _getProfileEditableUseCase;
        private readonly string _avatarDefaultExt;
        private readonly string _avatarFilter;
        private readonly ByteSize _avatarFileSizeLimit;
        private readonly ByteSize _avatarConvertFileSizeLimit;

        private readonly CompositeDisposable _disposablesForCleanup;
        private bool _bViewVisible;
        private IProfileEditableEntity _profileEditableEntity;
        private readonly IRxProperty<IProfileModel> _rxMyProfileModel;
        private IProfileImageCacheItem _profileImageCacheItem;
        private RxProperty<BitmapSource> _selectedProfileImage;
        private ImageSource _profileImage;
        private readonly RxProperty<ProfileAvatarEditState> _rxProfileAvatarEditState;
        private string _selectedProfileImagePath;
        private bool _isModify;
        private bool _isPrivacy;
        private bool _isAvatarEditAble;
        /// <summary>
        /// One list per field, in the order of All.
        /// </summary>
        private ObservableCollection<ProfileEditInfoListModel> _detailProfileCollection;
        private ObservableCollection<object> _originalProfileModels;
        private NetworkErrorPageVM _networkErrorPageVM;
        private LoadingStatus _loadingStatus;
        #region OnLoadedCommand
        private ICommand _onLoadedCommand;
        #endregion
        #region BnClickCommands
        private ICommand _onButtonSaveCommand;
        private ICommand _onButtonCancelCommand;
        private ICommand _closeWindowAlertCommand;
        private ICommand _onEditAvatarSelectCommand;
        private ICommand _onEditAvatarDefaultCommand;
        #endregion

        /// <summary>
        /// Gives the user ID for reading the record and for the save request.
        /// </summary>
        private readonly IUserContext _userContext;

        /// <summary>
        /// The fields of the signed-in user's profile as the directory holds them, one list per
        /// field of the table.
        /// </summary>
        public MyProfileEditVM(IUserContext userContext)
        {
            _userContext = userContext;
            // The same directory record that MemberProfileVM reads, keyed by field-type names.
            var profile = global::SignIn.MemberDirectoryService.Instance.GetMember(userContext.UserId).Profile;
            // A field missing from the profile starts with null text.
            _detailProfileCollection = new ObservableCollection<ProfileEditInfoListModel>(ProfileEditFieldInfo.All
                .Select(field => new ProfileEditInfoListModel(field, profile.TryGetValue(field.Type.ToString(), out var text) ? text : null)));
            // SelectMany flattens every list's entries; only the entries present now are
            // subscribed.
            foreach (var entry in _detailProfileCollection.SelectMany(list => list.BodyCollection))
                entry.PropertyChanged += OnEntryChanged;
        }

        public ObservableCollection<ProfileEditInfoListModel> DetailProfileCollection => _detailProfileCollection;

        /// <summary>
        /// Saves while no entry is in error, then closes the window.
        /// </summary>
        public ICommand OnButtonSaveCommand => _onButtonSaveCommand ?? (_onButtonSaveCommand = new GalaSoft.MvvmLight.Command.RelayCommand(Save,
            () => _detailProfileCollection.All(list => list.BodyCollection.All(entry => !entry.IsError))));

        /// <summary>
        /// Closes without saving.
        /// </summary>
        public ICommand OnButtonCancelCommand => _onButtonCancelCommand ?? (_onButtonCancelCommand = new GalaSoft.MvvmLight.Command.RelayCommand(CloseWindows));

        /// <summary>
        /// Save turns off while an entry is in error, and on again when none is.
        /// </summary>
        private void OnEntryChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Only IsError changes matter. The cast gives null until the save command has been
            // read once, and the `?.` skips the notice in that case.
            if (e.PropertyName == nameof(IProfileEditContentModel.IsError))
                (_onButtonSaveCommand as GalaSoft.MvvmLight.Command.RelayCommand)?.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// async void: the command does not wait for it, and an exception from the use case is
        /// raised on the calling context.
        /// </summary>
        private async void Save()
        {
            // Checked again because the command can be invoked without a CanExecute query first.
            if (!OnButtonSaveCommand.CanExecute(null))
                return;

            // Keyed by enum name, for example "Tels". The types in All are distinct, so
            // ToDictionary meets no duplicate key. Only BodyCollection[0] is sent, so every list
            // must hold at least one entry.
            _talkEditProfileUseCase = new TalkEditProfileUseCase(_userContext.UserId, _detailProfileCollection
                .ToDictionary(list => list.Type.ToString(), list => list.BodyCollection[0].Display));
            // On failure the window stays open with the entries as they are.
            if ((await _talkEditProfileUseCase.ExecuteAsync()).IsSuccess)
                CloseWindows();
        }

        public enum ProfileAvatarEditState
        {
            SERVER,
            DEFAULT,
            USER
        }
    }
}
