/*
 * Holds the commands for a conversation window's keyboard shortcuts on an MVVM Light
 * ViewModelBase, each kept behind a private ICommand field so any command implementation can sit
 * behind a shortcut.
 */
using BizTalk.Core.Model.Interface;
using BizTalk.Main.Conversation.EmojiControl;
using BizTalk.Main.Conversation.Popups;
using BizTalk.Main.Conversation.Popups.Contents;
using BizTalk.Main.Conversation.Popups.Image;
using BizTalk.Main.Conversation.Popups.Voice;
using BizTalk.Main.Emoticon.Popups;
using BizTalk.Main.Invite;
using BizTalk.Main.Member.Contents.Collection;
using BizTalk.Resources.Controls.Toast;
using BizTalk.Talk.Common;
using BizTalk.UseCase.Local;
using BizTalk.Windows;
using EpWpfBase.Controls;

using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using System.Windows;
using System.Windows.Input;
using static BizTalk.Main.Conversation.Popups.AlertConfirmPopup;


namespace BizTalk.Main.Conversation
{
    public class ConversationWindowShortcutCommands : ViewModelBase
    {
        private ICommand _openSearchWindowCommand;
        private ICommand _pressEscKeyCommand;
        private ICommand _openEmoticonSelectorCommand;
        private ICommand _attachFilesCommand;
        private ICommand _inviteCommand;
        private ICommand _captureCommand;

    }
}
