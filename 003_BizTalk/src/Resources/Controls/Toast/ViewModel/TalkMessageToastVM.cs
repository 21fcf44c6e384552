/*
 * View model of a chat message toast shown outside windows. It keeps the conversation and user
 * ids, flags for hiding detail contents and the conversation title, and the conversation settings.
 * It also holds the message text, alarm state, a profile image cache item and an emoticon
 * thumbnail resource, plus reactive properties for image size, event time, message content,
 * emoticon image and selected conversation. Its style is the TalkMessageToastStyle resource, or
 * null when that resource is absent.
 */
using BizTalk.Resources.Controls.Toast.View;
using BizTalk.Core.Model.Entity.Interface;
using GalaSoft.MvvmLight.Command;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Resources;
using BizTalk.CBIntegration.ProfileImage;
using System.Reactive.Linq;
using BizTalk.CBIntegration;
using System.Windows;
using BizTalk.Core.Logger;
using BizTalk.Emoticon;
using System.Reactive.Disposables;
using System.Timers;
using BizTalk.Model.ProfileImage;
using BizTalk.Core.UseCase.Service;
using BizTalk.Resources.Controls.Toast.Controls.Converter;
using BizTalk.Model;
using BizTalk.Core.Model.Entity;
using BizTalk.Core.Model.Interface;
using BizTalk.CBIntegration.ViewModels;
using EpBase.Rx;
using EpWpfBase.Extension.Binding;
using GalaSoft.MvvmLight.Messaging;
using BizTalk.AsyncException;
using BizTalk.Core.UseCase;
using BizTalk.DataAcceccLayer.ExternalWeb.Operation;
using EpWpfBase.Rx.Extensions;
using EpWpfBase.Helper;
using System.Collections.Concurrent;
using BizTalk.Core.Extension;

namespace BizTalk.Resources.Controls.Toast.ViewModel
{
    public class TalkMessageToastVM : WindowOutsideToastVM
    {
        #region Fields

        /// <summary>
        /// The readonly ids, flags and settings are fixed once the constructor ends; the fields
        /// declared without readonly may be reassigned during the toast's life.
        /// </summary>
        private readonly long _conversationId;                
        private readonly long _userId;
        private readonly bool _isHideDetailContents;
        private readonly bool _isHideConversationTitle;

        private readonly ConversationSettings _conversationSettings;

        private TalkUseCase_HttpFileDownload _talkUseCase_HttpFileDownload = null;
        /// <summary>
        /// Gathers subscriptions so one Dispose call ends all of them.
        /// </summary>
        private readonly CompositeDisposable _disposables;

        private string _message;
        private bool _isAlarmOff;
        private IProfileImageCacheItem _profileImageCacheItem = null;
        private IEmoticonThumbnailResource _emoticonThumbResource = null;

        private readonly IRxReadOnlyProperty<double> _imageSize;
        private readonly IRxReadOnlyProperty<string> _eventTime;
        private System.Windows.Media.ImageSource _profileImage;
        private IRxReadOnlyProperty<string>   _messageContent;
        private RxProperty<ImageSource>       _emoticonImageContent;
        private RxProperty<IConversationModel> _selectedConversation;
        private string _imageSourceUri = null;
        private ICommand _onClickToastCommand;
        private ICommand _onCloseToastCommand;
        #endregion

        public override Style GetToastStyle()
        {
            return FindToastStyle("TalkMessageToastStyle");
        }
    }
}
