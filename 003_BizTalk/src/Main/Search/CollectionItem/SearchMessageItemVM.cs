/*
 * Search result row for one message. It keeps the search entity, the conversation, the sender as
 * an interactive user view model, the send time and the matched title parts, plus two readonly
 * flags for the text and Rtx text kinds. Like the attachment row, it exposes tiara info and a
 * double-click command and cleans up when unloaded.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reactive.Disposables;
using System.Windows.Input;
using BizTalk.Core.Management;
using BizTalk.Core.Model.Entity;
using BizTalk.Core.Model.Entity.Interface;
using BizTalk.Core.Model.Interface;
using BizTalk.Core.Profile.Context.ReferrerTiara;
using BizTalk.Core.Profile.Context.User;
using BizTalk.Main.Conversation;
using BizTalk.Main.Member.Collection.CollectionItem.Interface;
using BizTalk.Main.Member.Collection.CollectionItem.User;
using BizTalk.Main.Search.CollectionItem.Interface;
using BizTalk.MVVM;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using BizTalk.Resources.Util.Converter;

namespace BizTalk.Main.Search.CollectionItem
{
    public partial class SearchMessageItemVM : BaseViewModel, INotifyPropertyChanged, IVirtualizingViewModel, GalaSoft.MvvmLight.ICleanup, ISearchTiaraInfo, ISearchListItem, IClickable, IListBasedVM
    {
        private IUserContext _userContext;
        private IConversationModel _convModel;
        private ISearchMessageEntity _searchMessageEntity;
        private readonly IInteractiveUserVM _senderVm;
        private IEnumerable<string> _matchedTitle;
        private DateTime _searchSendDateTime;
        /// <summary>
        /// Readonly, so the message kind is fixed once the row is built.
        /// </summary>
        private readonly bool _isTextMessage;
        private readonly bool _isRtxTextMessage;
        private ITiaraInfo _tiaraInfo;
        private ICommand _onItemDoubleClickedCommand;

        /// <summary>
        /// No change notice is raised, so setting this later leaves bindings unchanged.
        /// </summary>
        public ITiaraInfo TiaraInfo { get => _tiaraInfo; set => _tiaraInfo = value; }

        public IEnumerable<string> MatchedTitle => _matchedTitle;

        public ICommand OnItemDoubleClickedCommand => _onItemDoubleClickedCommand;

        /// <summary>
        /// A row scrolled out of the list drops what it registered for while shown.
        /// </summary>
        public void Virtualizing_Unload()
        {
            // Uses the same method as ICleanup, so scrolling away and final cleanup behave alike.
            Cleanup();
        }
    }
}
