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
using BizTalk.Environment.Service;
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
    }
}
