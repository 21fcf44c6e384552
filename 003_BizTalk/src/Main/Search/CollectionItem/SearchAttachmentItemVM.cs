/*
 * Search result row for an attachment. It keeps the attachment and search entities, the
 * conversation, an optional linked message id, the sender's user view model, the send time, a
 * preview image and the matched title parts. As a virtualized row it cleans up when unloaded, and
 * like every search row it carries tiara info and a double-click command.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Reactive.Disposables;
using System.Windows;
using System.Windows.Input;
using BizTalk.Core.Management;
using BizTalk.Core.Model.Entity;
using BizTalk.Core.Model.Entity.Interface;
using BizTalk.Core.Model.Interface;
using BizTalk.Core.Profile.Context.ReferrerTiara;
using BizTalk.Core.Profile.Context.User;
using BizTalk.Core.UseCase;
using BizTalk.Core.UseCase.Params;
using BizTalk.Main.Conversation;
using BizTalk.Main.Member.Collection.CollectionItem.Factory;
using BizTalk.Main.Member.Collection.CollectionItem.Interface;
using BizTalk.Main.Member.Collection.CollectionItem.Setting;
using BizTalk.Main.Member.Collection.CollectionItem.User;
using BizTalk.Main.Member.Collection.CollectionItem.User.UserAction.Interface;
using BizTalk.Main.Search.CollectionItem.Interface;
using BizTalk.MVVM;
using BizTalk.MVVM.Events;
using BizTalk.MVVM.Utils;
using BizTalk.Resources;
using BizTalk.Resources.Resx.Message;
using BizTalk.Resources.Resx.MessageBox;
using BizTalk.Resources.Util;
using BizTalk.Resources.Util.Converter;
using BizTalk.Resources.WebMediaViewer;
using BizTalk.Windows;
using EpBase;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Messaging;
using log4net;
using Microsoft.Win32;
using Path = System.IO.Path;
using EpFramework.UI.Behaviors.Util;

namespace BizTalk.Main.Search.CollectionItem
{
    public partial class SearchAttachmentItemVM : ViewModelBase, INotifyPropertyChanged, IVirtualizingViewModel, GalaSoft.MvvmLight.ICleanup, ISearchTiaraInfo, ISearchListItem, IClickable, IListBasedVM
    {
        private IUserContext _userContext;
        private IMediaAttachmentEntity _mediaAttachmentEntity;
        private IConversationModel _convModel;
        /// <summary>
        /// Nullable, so the row may have no linked message.
        /// </summary>
        private long? _linkMessageId;
        private ISearchAttachmentEntity _searchAttachmentEntity;
        private readonly IUserVM _senderVm;
        private DateTime _searchSendDateTime;
        private object _imageSource;
        private IEnumerable<string> _matchedTitle;
        private ITiaraInfo _tiaraInfo;
        private ICommand _onItemDoubleClickedCommand;

        /// <summary>
        /// No change notice is raised, so a view bound to TiaraInfo won't see later assignments.
        /// </summary>
        public ITiaraInfo TiaraInfo { get => _tiaraInfo; set => _tiaraInfo = value; }

        public IEnumerable<string> MatchedTitle => _matchedTitle;

        public ICommand OnItemDoubleClickedCommand => _onItemDoubleClickedCommand;

        /// <summary>
        /// A row scrolled out of the list drops what it registered for while shown.
        /// </summary>
        public void Virtualizing_Unload()
        {
            // Calls the same Cleanup the row offers as an ICleanup, so unloading and final cleanup
            // run one method.
            Cleanup();
        }
    }
}
