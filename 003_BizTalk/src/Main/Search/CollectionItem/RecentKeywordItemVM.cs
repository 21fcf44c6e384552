/*
 * One recent search keyword in a suggestion list, with the user context, a close command, and a
 * double-click command backed by an action taking a string.
 */
using System;
using System.Windows;
using System.Windows.Input;
using BizTalk.Core.Profile.Context.User;
using BizTalk.MVVM.Events;
using BizTalk.Resources.Util.Saver;
using BizTalk.Windows;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Messaging;
using log4net;

namespace BizTalk.Main.Search.CollectionItem
{
    public class RecentKeywordItemVM : ViewModelBase
    {
        private IUserContext _userContext;
        private Action<string> _onItemDoubleClickedAction;
        private string _keyword;
        private ICommand _onCloseCommand;
        private ICommand _onItemDoubleClickedCommand;
    }
}
