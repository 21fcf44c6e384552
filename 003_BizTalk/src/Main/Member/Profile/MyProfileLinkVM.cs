/*
 * Holds, as fields, the state of the shared profile link window: loading and network-error state,
 * what is shown of the user, the link and its remaining time, the link entity, and six commands.
 */
using BizTalk.Core.Exception.Retry;
using BizTalk.Core.Model.Entity.Interface;
using BizTalk.Core.Model.EnumType;
using BizTalk.Core.Model.Interface;
using BizTalk.Core.UseCase;
using BizTalk.Core.UseCase.QRCode;
using BizTalk.Log;
using BizTalk.Main.Member.Profile.Model;
using BizTalk.Model.ProfileImage;
using BizTalk.MVVM;
using BizTalk.Resources.Controls;
using BizTalk.Resources.Controls.Toast;
using BizTalk.Strings.MemberNames.Profile;
using EpBase.Rx;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;

namespace BizTalk.Main.Member.Profile
{
    public class MyProfileLinkVM : BaseWindowViewModel
    {
        private LoadingStatus _loadingStatus;
        private readonly NetworkErrorPageVM _networkErrorPageVM;
        private ImageSource _profileImage;
        private bool _isDeletedLink;
        private string _linkUrl;
        private string _displayRemainTime;
        /// <summary>
        /// A DispatcherTimer raises Tick on its dispatcher's thread, so a tick handler can set
        /// bound text directly.
        /// </summary>
        private DispatcherTimer _remainTimer;
        private string _displayFormattedPosition;
        private string _displayName;
        /// <summary>
        /// The shared link the window shows.
        /// </summary>
        private ISharedProfileLinkEntity _profileLinkEntity;
        #region Command
        private ICommand _copyLinkUrlCommand;
        private ICommand _shareTheLinkByEmailCommand;
        private ICommand _confirmCommand;
        private ICommand _closeCommand;
        private ICommand _deleteProfileLinkCommand;
        private ICommand _createProfileLinkCommand;
        #endregion
        /// <summary>
        /// Settings for the toast the window shows.
        /// </summary>
        private IToastConfig _toastConfig;
    }
}
