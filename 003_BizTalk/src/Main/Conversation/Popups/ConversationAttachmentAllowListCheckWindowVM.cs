/*
 * View model of the allow list check popup: its parameter, a description, a collection of
 * FileItemVM rows, and return and confirm commands that each take the Window.
 */
using BizTalk.Core.UseCase;
using BizTalk.Main.Profile.Context.ToastContext;
using BizTalk.MVVM;
using BizTalk.Utility;
using EpBase.Logger;
using EpBase.Rx;
using GalaSoft.MvvmLight.Command;
using System.Collections.ObjectModel;
using System.Windows;

namespace BizTalk.Main.Conversation.Popups
{
	/// <summary>
	/// 대화방 첨부 파일 허용 목록 체크 윈도우 ViewModel
	/// </summary>
	public class ConversationAttachmentAllowListCheckWindowVM : BaseWindowViewModel
	{
		readonly WindowParam _param;

		readonly string _description;
		readonly ObservableCollection<FileItemVM> _zipFileItemsLeft;

		RelayCommand<Window> _onReturnCommand;
		RelayCommand<Window> _onConfirmCommand;
	}
}
