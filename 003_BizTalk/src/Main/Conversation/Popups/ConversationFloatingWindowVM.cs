/*
 * View model of the floating window: the conversation item, a badge count, a title and a command
 * to open the conversation.
 */
using GalaSoft.MvvmLight;
using System.Windows;
using GalaSoft.MvvmLight.Messaging;
using BizTalk.MVVM;
using GalaSoft.MvvmLight.Command;

namespace BizTalk.Main.Conversation.Popups
{
	public class ConversationFloatingWindowVM : BaseWindowViewModel
	{
		ConversationItemVM _conversationItemVMData;
		int _badge;
		string _conversationTitle;
		private RelayCommand _onOpenConversationWindow;
	}
}
