/*
 * Base of bubbles sent by users, holding the sender's profile image, badge and icon visibilities,
 * send state, a dimmed filter flag, content outside the bubble, a link preview and draft data.
 * Nullable fields read as defaults until set: visibilities as Collapsed and the dimmed filter as
 * false. The bubble is a draft exactly while a draft model is set.
 */
using System.Reactive.Disposables;
using System.Windows.Input;
using GalaSoft.MvvmLight;
using System.Windows;
using BizTalk.Core.Extension;
using BizTalk.Core.Model.EnumType;
using BizTalk.Core.Model.Entity.Interface.BubbleContents;
using BizTalk.Core.Model.Entity.Interface;
using BizTalk.Core.Model.Interface;
using BizTalk.Core.Profile.Context.User;
using BizTalk.Main.Member.Collection.CollectionItem.User;
using BizTalk.Main.Conversation.LinkScrap;
using System.Windows.Media;
using GalaSoft.MvvmLight.Command;
using EpBase.Rx;
using EpBase.StringHelper;
using BizTalk.Main.Member.Collection.CollectionItem.User.UserAction.Interface;
using BizTalk.Core.Model.Entity.MessageBlock.Text.Inline;
using BizTalk.Main.Root.Window.Converter;

namespace BizTalk.Main.Conversation
{
	public abstract partial class UserMessageBubble : BaseBubble, IUserMessageBubble
	{
		IRxReadOnlyProperty<ImageSource> _rxProfileImage;
		Visibility? _gridMemberBadgeVisiblity;
		Visibility? _vacationIconVisiblity;
		Visibility? _externalMemberBadgeVisiblity;

		MessageState _state;
		bool? _useDimmedFilter;
		bool _hasNonBubbleContentSub;
		bool _hasNonBubbleContentMain;

		LinKScrapData _linKScrapData;
		IDraftMessageModel _draftModel;

		RelayCommand _onClickedSenderProfileImageCommand;
		RelayCommand<Window> _onClickLinkScrapCommand;

		bool _isLoaded;

		/// <summary>
		/// Reached from MessageBubble's parameterless constructor through TextBaseMessageBubble's;
		/// no user or message is given.
		/// </summary>
		protected UserMessageBubble()
		{
		}

		protected UserMessageBubble(IUserContext userContext, IMessageEntity message) : base(userContext, message)
		{
		}

		public override bool IsDraftMessage => _draftModel != null;
		/// <summary>
		/// Null when there is no draft model, so only drafts have a request id.
		/// </summary>
		public override string RequestId => _draftModel?.RequestId;
		public IRxReadOnlyProperty<ImageSource> RxProfileImage => _rxProfileImage;
		/// <summary>
		/// A null field gives Collapsed, and Visible stays Visible.
		/// </summary>
		public Visibility VacationIconVisiblity => _vacationIconVisiblity ?? Visibility.Collapsed;
		public Visibility GridMemberBadgeVisiblity => _gridMemberBadgeVisiblity ?? Visibility.Collapsed;
		public bool UseDimmedFilter => _useDimmedFilter ?? false;
		public bool HasNonBubbleContent_Sub => _hasNonBubbleContentSub;
		public bool HasNonBubbleContent_Main => _hasNonBubbleContentMain;
		public ICommand OnClickedSenderProfileImageCommand => _onClickedSenderProfileImageCommand;
	}
}
