/*
 * View model of the input extension window. It holds the window and its parameter, the text being
 * written, the conversation's name and model, and whether the mention popup is shown. It also
 * holds commands for loading, mentions, drag and drop, paste, mouse over and sending.
 */
using BizTalk.Core.Model.Entity.Attachment;
using BizTalk.Core.Model.File;
using BizTalk.Core.Model.Interface;
using BizTalk.Core.Model.Mention;
using BizTalk.Core.Profile.Context.Talk;
using BizTalk.Core.UseCase;
using BizTalk.Main.Conversation.InternalCommand;
using BizTalk.MVVM;
using BizTalk.Resources.Controls.Toast;
using EpBase.StringHelper;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Ioc;
using GalaSoft.MvvmLight.Threading;
using System.Windows;
using System.Windows.Input;
using BizTalk.View.UIHelper;
using BizTalk.Windows.Template;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using BizTalk.Emoticon.Type;
using EpBase.Logger;
using EpBase.Rx;
using BizTalk.Core.Model;
using IDataObject = BizTalk.View.UIHelper.IDataObject;

namespace BizTalk.Main.Conversation.Popups
{
	public class ConversationInputExtensionWindowVM : BaseWindowViewModel
	{
		Window _self;
		WindowParam _param;

		string _inputText;
		string _conversationName;

		bool _isMentionPopup;
		IConversationModel _myConversationModel;

		RelayCommand<UIElement> _onLoadedCommand;
		RelayCommand _onMentionCommand;

		/// <summary>
		/// The three drag commands are typed as plain ICommand, while the other commands are
		/// RelayCommands.
		/// </summary>
		ICommand _onDragDropCommand;
		ICommand _onPreviewDragOverCommand;
		ICommand _onPreviewDragEnterCommand;
		RelayCommand _onPasteKeyCommand;
		RelayCommand<object> _onPreviewMouseOverCommand;

		RelayCommand _onSendMessageCommand;
	}
}
