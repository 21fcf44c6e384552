/*
 * View model of the create-task window for a message in a conversation. It holds the task text,
 * the assignees as task-user rows, the room name, the due day, and flags about the text and about
 * saving. It also has commands for load, unload, picking assignees, creating the task, resetting
 * the due day, cancelling and jumping to the room.
 */
using BizTalk.Commands;
using BizTalk.Core.Model.EnumType;
using BizTalk.Main.Conversation.Input.Render;
using BizTalk.Main.Member.Collection.CollectionItem.User;
using BizTalk.Main.Member.Collection.CollectionItem.User.Factory;
using BizTalk.Main.Member.Collection.CollectionItem.User.ViewModel.Decorator.Interface;
using BizTalk.MVVM;
using BizTalk.Popups;
using BizTalk.RestRequest;
using BizTalk.TransObject;
using BizTalk.TransObject.Components.ProcessFunction;
using BizTalk.Windows.Collection;
using BizTalk.Windows.ControlWindow;
using BizTalk.Windows.Template;
using GalaSoft.MvvmLight.Command;
using log4net;
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Input;
using XamlReader = System.Windows.Markup.XamlReader;

namespace BizTalk.Main.Conversation.Popups {
    public class CreateTaskWindowVM : BaseWindowViewModel {
        private readonly long _messageId;
        private readonly long _conversationId;
        private readonly Window _window;
        /// <summary>
        /// Readonly and fixed at construction, while _taskMessage below holds the editable text.
        /// </summary>
        private readonly string _message;
        private readonly ILog _log;
        private readonly TaskUserVMFactory _taskUserVMFactory;
        private bool _isMessageText;
        private readonly ObservableCollection<ITaskUserDecorator> _assignees;
        private string _taskMessage;
        private string _conversationRoomName;
        /// <summary>
        /// The due day is kept twice, as a DateTime and as a string.
        /// </summary>
        private DateTime _dueDay;
        private string _dueDayString;
        private bool _isRequestSave;
        private bool _isMessageChanged;
        /// <summary>
        /// Too long and empty are separate flags, so the two cases can be told apart.
        /// </summary>
        private bool _isMessageOverLength;
        private bool _isMessageLengthZero;
        private RelayCommand _onLoadedCommand;
        private RelayCommand _onUnloadedCommand;
        private RelayCommand _openSelectedAssigneeWindowCommand;
        private RelayCommand _createTaskCommand;
        private RelayCommand _dueDayInitCommand;
        private RelayCommand _onCancelCommand;
        private ICommand _jumpConversationRoomCommand;
        private ICommand _clickCalendarOpenCommand;
        private ICommand _taskContentClickCommand;
    }
}
