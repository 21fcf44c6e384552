/*
 * Lists a conversation's notices as the service reports them. The constructor subscribes to
 * GetNoticeList signals before sending the first request, so the reply is heard even if it comes
 * at once. Every successful reply for this conversation replaces the whole list. Opening a row
 * only records, in the app's UI state, the conversation and the notice's id as the place to jump
 * to. Removing a row sends a request to unset that notice, and the row stays until a GetNoticeList
 * signal brings a new list.
 */
using System;
using System.Collections.ObjectModel;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Windows;
using System.Windows.Input;
using GalaSoft.MvvmLight.Command;
using BizTalk.MVVM;
using BizTalk.Core.Model.EnumType;
using BizTalk.Core.Profile.Context.User;
using BizTalk.Core.Service.Common;
using BizTalk.Core.UseCase;
using BizTalk.Resources.Controls;
using BizTalk.Resources.Controls.PopUp.JLPopUp;
using BizTalk.Main.Member.Collection.CollectionItem.User;
using EpBase.Logger;
using EpBase.Rx;
using EpWpfBase.Window;
using BizTalk.Core.Model.Interface;
using BizTalk.Main.Member.Collection.CollectionItem.User.UserAction.Interface;
using BizTalk.Model;
using GalaSoft.MvvmLight;

namespace BizTalk.Main.Conversation.Popups
{
	public class ConversationNoticeWindowVM : BaseWindowViewModel
	{
		/// <summary>
		/// A weak reference, so this view model does not keep the window alive.
		/// </summary>
		WeakReference<Window> _window;
		IRxReadOnlyProperty<IConversationModel> _rxConversationModel;

		string _noticeCursor;

		/// <summary>
		/// 유저 VM 정책
		/// </summary>
		readonly IUserVMPolicy _userVmPolicy;

		/// <summary>
		/// 상호작용 유저 VM 핸들러
		/// </summary>
		readonly IInteractiveUserVMHandler _interactiveUserVMHandler;

		readonly ObservableCollection<Notice.ConversationNoticeItemVM> _conversationNoticeItemList;

		/// <summary>
		/// 공지가 로드되는 동안 로딩 바 표시
		/// </summary>
		bool _isLoading;

		NetworkErrorPageVM _networkError;

		bool _unloaded;

		ICommand _onLoadedCommand;
		RelayCommand<object> _onConversatioNoticeItemOpenCommand;
		RelayCommand<long> _onClickRemoveNoticeItemCommand;
		RelayCommand<bool> _onVisibleChangedCommand;
		RelayCommand _getNoticeListCommand;

		/// <summary>
		/// The user the window acts for, and the conversation whose notices it shows.
		/// </summary>
		readonly IUserContext _userContext;
		readonly long _conversationId;

		/// <summary>
		/// The notices of the conversation, as rows with the users who registered them and when;
		/// they follow the service.
		/// </summary>
		public ConversationNoticeWindowVM(IUserContext userContext, long conversationId)
		{
			_userContext = userContext;
			_conversationId = conversationId;
			// One policy and one handler are built per window and shared by all its rows.
			_userVmPolicy = new UserVMPolicyPrototype();
			_interactiveUserVMHandler = new Member.Collection.CollectionItem.User.Factory.InteractiveUserVMHandlerBuilder().SetUserInputHandlerRules().Build();
			_conversationNoticeItemList = new ObservableCollection<Notice.ConversationNoticeItemVM>();
			Disposables.Add(GlobalApp.Signal.SubscribeEvent<Core.ViewSignal.GetNoticeList>(signal =>
			{
				// Drops signals for other conversations, failed responses, and any signal arriving
				// after the view model's disposables were disposed, so a closed window's list is
				// left alone.
				if (signal.ConversationId != conversationId || !signal.Response.IsSuccess || Disposables.IsDisposed)
					return;

				// Old rows are disposed before Clear so they release what they hold. The list then
				// mirrors the signal: for example, two rows shown and three notices received
				// leaves three rows.
				foreach (var item in _conversationNoticeItemList)
					item.Dispose();
				_conversationNoticeItemList.Clear();
				// Each row gets the registrant, the shared policy and handler, and the notice's
				// id, message, registration time and sender; the last argument is false for every
				// row.
				foreach (var notice in signal.Notices)
					_conversationNoticeItemList.Add(new Notice.ConversationNoticeItemVM(userContext, notice.RegistrantId, _userVmPolicy, _interactiveUserVMHandler,
						conversationId, notice.Id, notice.Message, notice.RegisteredAt, notice.SenderId, false));
			}));
			_getNoticeListCommand = new RelayCommand(() => GlobalApp.Request.GetNoticeList(GlobalApp.JobManager.MainJobServer, _conversationId));
			// The parameter must be a ConversationNoticeItemVM; anything else throws
			// InvalidCastException at the cast.
			_onConversatioNoticeItemOpenCommand = new RelayCommand<object>(item =>
			{
				GlobalApp.UiState.Conversation.LastJumpToConversationId = _conversationId;
				GlobalApp.UiState.Conversation.LastJumpToMessageId = ((Notice.ConversationNoticeItemVM)item).NoticeId;
			});
			// Sends the notice's id with false for this user and conversation; the list itself is
			// not changed here.
			_onClickRemoveNoticeItemCommand = new RelayCommand<long>(noticeId => GlobalApp.Request.SetNotice(GlobalApp.JobManager.MainJobServer, _userContext, _conversationId, noticeId, false));
			// Sends the first request now that the subscription exists; the parameterless
			// RelayCommand ignores the null argument.
			_getNoticeListCommand.Execute(null);
		}

		public ObservableCollection<Notice.ConversationNoticeItemVM> ConversationNoticeItemList => _conversationNoticeItemList;

		public ICommand GetNoticeListCommand => _getNoticeListCommand;

		/// <summary>
		/// Goes to the notice's message in the conversation's window.
		/// </summary>
		public ICommand OnConversatioNoticeItemOpenCommand => _onConversatioNoticeItemOpenCommand;

		public ICommand OnClickRemoveNoticeItemCommand => _onClickRemoveNoticeItemCommand;
	}
}
