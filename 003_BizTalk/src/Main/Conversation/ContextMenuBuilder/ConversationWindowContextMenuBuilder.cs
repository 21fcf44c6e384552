/*
 * Builds the context menu of an open conversation's window. A handler carries out each row, and
 * the conversation's settings decide the label of one row. The constructor only stores its four
 * arguments. MenuItems is expression-bodied, so it builds a new array of seven rows on every read.
 * When IsNotificationOff is true, the notification row offers to turn notifications on; otherwise
 * it offers to turn them off. Three rows use the handler's commands as they are, and the other
 * four wrap its void methods in RelayCommands with keepTargetAlive set, so each of those commands
 * holds the handler strongly.
 */
using BizTalk.Core.Framework.Repository.Cache;
using BizTalk.Core.Model.Interface;
using BizTalk.Core.Profile.Context.User;
using BizTalk.Main.Member.Collection.CollectionItem.User;
using BizTalk.Model;
using EpBase.Rx;
using EpWpfBase.ContextMenuFactory;
using EpWpfBase.ViewModel.ContextMenuFactory;
using EpWpfControl.Menu;

namespace BizTalk.Main.Conversation.ContextMenuBuilder {
	public partial class ConversationWindowContextMenuBuilder : IContextMenuBuilder<object>
	{
		private readonly IUserContext _userContext;
		private readonly IConversationModel _conversationModel;
		/// <summary>
		/// Read on every build of MenuItems, so a change to IsNotificationOff shows in the next
		/// menu built, not in one already open.
		/// </summary>
		private readonly ConversationSettings _conversationSettings;
		/// <summary>
		/// Stands behind every row, and MenuItems dereferences it for each one, so it must not be
		/// null when the menu is read.
		/// </summary>
		private readonly IConversationWindowContextMenuHandler _contextMenuHandler;

		/// <summary>
		/// The menu of the conversation's window for the user of userContext.
		/// </summary>
		public ConversationWindowContextMenuBuilder(IUserContext userContext, IConversationModel conversationModel, ConversationSettings conversationSettings, IConversationWindowContextMenuHandler contextMenuHandler)
		{
			_userContext = userContext;
			_conversationModel = conversationModel;
			_conversationSettings = conversationSettings;
			_contextMenuHandler = contextMenuHandler;
		}

		/// <summary>
		/// The rows of the menu, each running the handler's action.
		/// </summary>
		public System.Collections.Generic.IReadOnlyList<EpWpfBase.Models.MenuModel.IMenuModel> MenuItems => new EpWpfBase.Models.MenuModel.IMenuModel[]
		{
			new Popups.Config.Model.ButtonConfigModel("대화상대 초대", _contextMenuHandler.OnInviteCommand),
			new Popups.Config.Model.ButtonConfigModel("항상 위에 표시", _contextMenuHandler.OnAlwaysOnTopCommand),
			new Popups.Config.Model.ButtonConfigModel(_conversationSettings.IsNotificationOff ? "알림 켜기" : "알림 끄기", _contextMenuHandler.OnChangedNotificationCommand),
			new Popups.Config.Model.ButtonConfigModel("공지", new GalaSoft.MvvmLight.Command.RelayCommand(_contextMenuHandler.OnShowNoticeHandler, true)),
			new Popups.Config.Model.ButtonConfigModel("사진 모아보기", new GalaSoft.MvvmLight.Command.RelayCommand(_contextMenuHandler.OnImageCollectionViewHandler, true)),
			new Popups.Config.Model.ButtonConfigModel("파일 모아보기", new GalaSoft.MvvmLight.Command.RelayCommand(_contextMenuHandler.OnFileCollectionViewHandler, true)),
			new Popups.Config.Model.ButtonConfigModel("대화방 나가기", new GalaSoft.MvvmLight.Command.RelayCommand(_contextMenuHandler.OnExitConversationHandler, true)),
		};
	}
}
