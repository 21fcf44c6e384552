/*
 * Window model for a list of conversation rows tied to one user. It keeps that user's id and
 * status, the bindable rows with the selected row, a toast setting, and commands for loading and
 * showing the list.
 */
using BizTalk.Core.Model.Entity.Interface;
using BizTalk.Core.Profile.Context.User;
using BizTalk.Main.Conversation;
using BizTalk.MVVM;
using BizTalk.MVVM.Utils;
using BizTalk.Resources.Controls.Toast;
using BizTalk.Windows;
using GalaSoft.MvvmLight.Command;
using System.Collections.ObjectModel;
using System.Windows.Input;
using EpBase.Rx;

namespace BizTalk.Main.Member.Profile.Popups
{
    public class ConversationListWithVM : BaseWindowViewModel
    {
        private readonly long _userId;
        /// <summary>
        /// Nullable, so the department id may be absent.
        /// </summary>
        private readonly long? _deptId;
        private readonly UserStatus _status;
        private ObservableCollection<ConversationItemVM> _conversationListCollection;
        private ConversationItemVM _listBoxSelectedItem;
        private IToastConfig _toastConfig;
        private ICommand _onLoadedCommand;
        private ICommand _onShowListWithCommand;
    }
}
