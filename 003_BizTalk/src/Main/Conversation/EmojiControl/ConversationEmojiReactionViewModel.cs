/*
 * Holds the state of the emoji reaction popup: the conversation and message it is shown for,
 * whether the pointer is over it, its Border and ContentControl, three dispatcher timers, its
 * margin, opacity and visibility, and the commands its view binds to.
 */
using Microsoft.Xaml.Behaviors;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using BizTalk.MVVM;
using BizTalk.Core.Model.EnumType;
using BizTalk.Core.Model.Interface;
using BizTalk.Core.Profile.Context.User;
using BizTalk.Main.Conversation.EmojiControl.Extension;
using System.Reactive.Linq;
using System.Reactive.Disposables;
using EpBase.Logger;
using EpBase.Rx;
using System.Reactive.Subjects;
using GalaSoft.MvvmLight;

namespace BizTalk.Main.Conversation.EmojiControl {
	public class ConversationEmojiReactionViewModel : BaseViewModel
	{
		long _emojiPopupConversationId;
		long _emojiPopupMessageId;
		bool _isEmojiPopupMouseOver;

		Border _emojiPopupBorder;
		ContentControl _popupContentControl;

		/// <summary>
		/// DispatcherTimer ticks run on the dispatcher's thread, so tick handlers can change the
		/// popup's Border and ContentControl without marshalling.
		/// </summary>
		DispatcherTimer _openDelayTimer;
		DispatcherTimer _decreaseOpacityTimer;
		DispatcherTimer _increaseOpacityTimer;

		readonly ICommand _replyCommand;
		readonly IRxReadOnlyProperty<IConversationModel> _rxConversationModel;

		// popup
		readonly IRxProperty<bool> _rxIsEmojiPopupBorderMouseOver;

		// backing-field.
		bool _isEmojiPopupBorderHasEmoticon;
		bool _isEmojiPopupVisibility;
		Thickness _emojiPopupMargin;
		double _emojiPopupOpacity;

		RxCommand _onEmojiPopupCloseCommand;
		RxCommand<string> _onEmojiSelectCommand;
		RxCommand<ContentControl> _onPopupContentLoadedCommand;
		RxCommand<string> _onEmojiMouseEnterCommand;
		RxCommand<Border> _onEmojiPopupBorderLoadedCommand;
		RxCommand<string> _onEmojiMouseLeaveCommand;
	}
}
