using BizTalk.Core.Model.Entity.Interface;
using System;
using System.Windows.Input;
using BizTalk.Core.Helper;
using BizTalk.Core.Model.Entity;
using BizTalk.Core.Model.Interface;
using BizTalk.Core.Model.Private;
using BizTalk.Core.Profile.Context.User;
using BizTalk.Core.UseCase;
using BizTalk.Event;
using BizTalk.ApiDefs;
using BizTalk.Main.Member.Collection.CollectionItem.User.ViewModel;
using BizTalk.Main.Member.Popups;
using log4net;
using EpBase.Rx;
using BizTalk.Main.SignIn;
using GalaSoft.MvvmLight.CommandWpf;
using System.Reactive.Linq;
using BizTalk.Main.Resources;
using BizTalk.NetworkHandler;
using BizTalk.Core.Profile.Context.Team;
using BizTalk.Resources;
using EpWpfBase.Rx;
using BizTalk.Persistence;

namespace BizTalk.Main.Conversation.Popups.Notice
{
    /// <summary>
    /// 대화방 공지 리스트 아이템 뷰모델
    /// </summary>
    public class ConversationNoticeItemVM : InteractiveUserVM
    {
        #region Private Member Variables

        /// <summary>
        /// Nullable, because a notice may have no source message author.
        /// </summary>
        readonly long? _sourceMessageUserId;
        bool _isShowDeleteButton;
        readonly long _pnConvId;
        readonly string _pContent;
        readonly DateTime _pInsertedTime;
        readonly long _pNoticeId;
        /// <summary>
        /// Managers can be shown the delete button along with the author.
        /// </summary>
        readonly bool _isManager;
        IRxUserModel _rxUserModel;
        string _bottomText;
        ICommand _deleteNoticeCommand;
        ICommand _openNoticeCommand;

        #endregion 

        /// <summary>
        /// The row of a notice of a conversation, shown with its writer. The writer and the
        /// conversation's managers may delete it.
        /// </summary>
        public ConversationNoticeItemVM(IUserContext userContext, long writerId, BizTalk.Main.Member.Collection.CollectionItem.User.IUserVMPolicy userVMPolicy, BizTalk.Main.Member.Collection.CollectionItem.User.UserAction.Interface.IInteractiveUserVMHandler inputHandlers,
            long convId, long noticeId, string content, DateTime insertedTime, long? sourceMessageUserId, bool isManager)
            : base(userContext, writerId, userVMPolicy, inputHandlers)
        {
            _pnConvId = convId;
            _pNoticeId = noticeId;
            _pContent = content;
            _pInsertedTime = insertedTime;
            _sourceMessageUserId = sourceMessageUserId;
            _isManager = isManager;
            _rxUserModel = UserModel;

            IsShowDeleteButton = _isManager || writerId == userContext.UserId;
            BottomText = _pInsertedTime.ToString("g");
        }

        public long NoticeId => _pNoticeId;
        public string Content => _pContent;

        #region Properties

        /// <summary>
        /// Whether or not to show the delete notification button.
        /// </summary>
        public bool IsShowDeleteButton
        {
            get => _isShowDeleteButton;
            // Private setter, so only this view model decides whether deletion is offered.
            private set => SetProperty(ref _isShowDeleteButton, value);
        }

        /// <summary>
        /// Bottom Display Text
        /// </summary>
        public string BottomText
        {
            get => _bottomText;
            private set => SetProperty(ref _bottomText, value);
        }
        #endregion

        /// <summary>
        /// Stores the value and raises PropertyChanged when it differs, as view models do through
        /// SetProperty.
        /// </summary>
        private bool SetProperty<T>(ref T field, T value, [System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            return Set(ref field, value, propertyName);
        }
    }
}
