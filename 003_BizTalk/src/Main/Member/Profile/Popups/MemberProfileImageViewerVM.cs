/*
 * Image viewer model for a member's profile picture, built on the shared image viewer base. It
 * keeps the profile being shown, the original decoded frame and a busy flag, and it reports the
 * watermark as off.
 */
using BizTalk.Core;
using BizTalk.Core.Model.Interface;
using BizTalk.Main.Conversation.Popups.Contents.ViewModel;
using BizTalk.MVVM;
using BizTalk.MVVM.Logging;
using BizTalk.MVVM.Utils;
using BizTalk.Resources.Controls.Toast;
using BizTalk.Resources.Extentions;
using BizTalk.Windows;
using GalaSoft.MvvmLight.Command;
using log4net;
using System.Windows.Media.Imaging;
using EpBase.Rx;

namespace BizTalk.Main.Member.Profile.Popups
{
    public class MemberProfileImageViewerVM : BaseImageViewerVM
    {
        private bool _doing_Cleanup;
        private IProfileModel _profileModel;
        private BitmapFrame _originalImage;
        private readonly IRxReadOnlyProperty<bool> RxIsBusy;

        /// <summary>
        /// A single static property with the value false, created once and shared by every viewer,
        /// and exposed only through its read-only interface.
        /// </summary>
        private static readonly IRxReadOnlyProperty<bool> _noWaterMark = new RxProperty<bool>(false);

        /// <summary>
        /// A profile image is shown without the watermark that guards shared files.
        /// </summary>
        public override IRxReadOnlyProperty<bool> RxIsEnableWaterMark => _noWaterMark;
    }
}
