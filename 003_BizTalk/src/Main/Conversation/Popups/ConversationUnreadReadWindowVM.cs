/*
 * View model of one message's read and unread lists: one collection of member rows made by
 * InteractiveUserVMFactory, two ListCollectionViews, and a tab index.
 */
using BizTalk.Core.Model.EnumType;
using BizTalk.Core.Model.Interface;
using BizTalk.Main.Member.Collection.CollectionItem.User;
using BizTalk.Main.Member.Collection.CollectionItem.User.Factory;
using BizTalk.MVVM;
using BizTalk.RestRequest;
using BizTalk.TransObject;
using BizTalk.TransObject.Components.ProcessFunction;
using BizTalk.Windows.ControlWindow;
using BizTalk.Windows.Template;
using GalaSoft.MvvmLight.Command;
using log4net;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Data;
using System.Windows.Input;

namespace BizTalk.Main.Conversation.Popups {
    public class ConversationUnreadReadWindowVM : BaseWindowViewModel {
        /// <summary>
        /// Readonly, so the window stays on the message it opened with.
        /// </summary>
        private readonly long _messageId;
        private readonly Window _window;
        private IConversationModel _myConversationModel;
        private InteractiveUserVMFactory _chatMemberUserVMFactory;
        private int _selectTabIndex;
        private readonly ObservableCollection<IInteractiveUserVM> _memberCollection;
        /// <summary>
        /// A ListCollectionView filters and sorts its source without copying items, so two views
        /// can show one collection in two ways.
        /// </summary>
        private readonly ListCollectionView _unreadMemberView;
        private readonly ListCollectionView _readMemberView;
        private ICommand _onLoadedCommand;
    }
}
