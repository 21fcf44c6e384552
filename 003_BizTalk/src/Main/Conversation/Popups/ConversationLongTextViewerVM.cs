/*
 * View model of the long text viewer. It takes the text and file name from the window parameter,
 * and it holds a title, progress, a state, a toast config, a network error page, and load, save
 * and forward commands.
 */
using BizTalk.Core.UseCase;
using BizTalk.Main.Profile.Context.ToastContext;
using BizTalk.Main.Profile.Context.ToastContext.Type;
using BizTalk.MVVM;
using BizTalk.Resources.Controls;
using BizTalk.Resources.Controls.Toast;
using BizTalk.Resources.Controls.Toast.ViewModel;
using BizTalk.Resources.Controls.Toast.View;
using BizTalk.Utility;
using EpBase.Logger;
using EpBase.Rx;
using EpBase.StringHelper;
using GalaSoft.MvvmLight.Command;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Windows;
using BizTalk.Model;

namespace BizTalk.Main.Conversation.Popups
{
	/// <summary>
	/// 대화방 긴글 보기 VM
	/// </summary>
	public partial class ConversationLongTextViewerVM : BaseWindowViewModel, INotifyPropertyChanged, IToastableVM
	{
		Window _self;
		WindowParam _param;

		readonly IRxReadOnlyProperty<IList<string>> _rxVmText;
		readonly IRxReadOnlyProperty<bool> _rxParsedLongText;

		string _longText;
		string _fileName;
		string _title;
		int _progressValue;
		ConversationLongTextViewerState _state;
		IToastConfig _toastConfig;
		NetworkErrorPageVM _networkError;

		RelayCommand<UIElement> _onLoadedCommand;

		RelayCommand _onSaveCommand;
		RelayCommand _onForwardCommand;

		/// <summary>
		/// Takes the text from the long text model that the param carries.
		/// </summary>
		public ConversationLongTextViewerVM(WindowParam param)
		{
			_param = param;
			// The as cast gives null when OptionalParam is not an IConversationLongTextModel, and
			// the ?. reads then leave both fields null instead of throwing. A
			// TextBaseMessageBubble passed as the parameter gives its message text and its file
			// name.
			var longTextModel = param.OptionalParam as IConversationLongTextModel;
			_longText = longTextModel?.LongText;
			_fileName = longTextModel?.FileName;
		}

		public IToastConfig ToastConfig => _toastConfig;

		public string LongText => _longText;

		public string FileName => _fileName;
	}
}
