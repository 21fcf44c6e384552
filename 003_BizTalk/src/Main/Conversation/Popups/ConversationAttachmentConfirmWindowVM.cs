/*
 * View model of the attachment confirm popup: separate image and file lists, a description, flags
 * for a single image and for only one kind of list, and return, confirm and cancel commands that
 * take the Window.
 */
using BizTalk.Core.Model.Policy;
using BizTalk.MVVM;
using GalaSoft.MvvmLight.Command;
using System.Collections.ObjectModel;
using System.Windows;
using BizTalk.Core.Model.EnumType;

namespace BizTalk.Main.Conversation.Popups {
	public class ConversationAttachmentConfirmWindowVM : BaseWindowViewModel
	{
		WindowParam _param;

		readonly ObservableCollection<IAttachementItem> _imageItems;
		readonly ObservableCollection<IAttachementItem> _fileItems;
			
		string _description;

		bool _isSingleImage;
		bool _hasOnlyOneKindList;
		RelayCommand<Window> _onReturnCommand;
		RelayCommand<Window> _onConfirmCommand;
		RelayCommand<Window> _onCancelCommand;
	}
}
