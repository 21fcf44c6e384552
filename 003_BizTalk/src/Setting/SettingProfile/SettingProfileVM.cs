/*
 * View model that SettingPageModel creates for the Profile page. It holds a read-only reactive
 * property with the current user's profile image, text for display name, formatted position and
 * work time with a flag for showing the work time, and a profile-edit command.
 */
using BizTalk.Main.BizTalkControl.Packets.Organization.Basic;
using BizTalk.MVVM;
using BizTalk.Util;
using System.Windows;
using System.Windows.Input;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Messaging;
using System.Windows.Media;
using BizTalk.Core.Profile.Context.User;
using EpBase.Rx;
using System.Reactive.Linq;
using BizTalk.Main.Member.Profile;

namespace BizTalk.Setting.SettingProfile
{
    public class SettingProfileVM : BaseViewModel
    {
        private readonly IRxReadOnlyProperty<ImageSource> _currentUserProfileImageSourceProperty;

        #region Property
        private string _displayName;
        private string _displayFormattedPosition;
        private string _workTime2;
        private bool _isVisible_WorkTime;
        #endregion

        #region Command

        private ICommand _noFunctionCommand;
        private ICommand _onProfileEditCommand;
        #endregion
    }
}
