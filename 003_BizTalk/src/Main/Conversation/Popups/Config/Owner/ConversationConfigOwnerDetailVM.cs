/*
 * Abstract base for the owner-page member pickers, the delegate-owner and kick-member view models.
 * It keeps the conversation ID, the member list model, and rows made by a
 * SelectableUserDecoratorFactory in two collections, all members and search results, plus a third
 * field for the list shown. Search text can be pushed through a Subject and consumed by a
 * separately held throttle subscription. The title, confirm button text and save-button flag are
 * per-picker state, and each subclass decides through OnListBoxItemClicked what a click on a row
 * does.
 */
using EpWpfBase.Properties;
using System;
using BizTalk.Core.Model.EnumType;
using Microsoft.WindowsAPICodePack.Dialogs;
using Microsoft.WindowsAPICodePack.Shell;
using BizTalk.Core.Model;
using BizTalk.Core.Model.Config;
using BizTalk.Core.Model.Interface;
using BizTalk.Properties;
using System.Windows;
using BizTalk.Windows.Template;
using BizTalk.Main.MessageBox;
using GalaSoft.MvvmLight.Command;
using BizTalk.Resources.Controls;
using EpWpfBase.Helpers;
using BizTalk.Commands;
using BizTalk.MVVM;
using BizTalk.Core.Model.Entity;
using BizTalk.Main.Member.Collection.CollectionItem.Base;
using log4net;
using BizTalk.Core.Manager.Account;
using BizTalk.Core.Manager.Configuration;
using BizTalk.Core.Manager.Processor;
using BizTalk.Core.Manager.ProfileImage;
using BizTalk.Core.Manager.RestRequest;
using BizTalk.Core.Manager.WebApi.Core;
using BizTalk.Core.Model.Manager;
using BizTalk.Core.Model.RealmData;
using BizTalk.Core.Model.Vue;
using BizTalk.Core.Model.Vue.Conversation;
using BizTalk.Core.Module;
using BizTalk.Core.Services;
using BizTalk.Helper.Realm;
using BizTalk.Helper.Realm.RealmExtension;
using BizTalk.Helper.Utils;
using BizTalk.Helper.Utils.Interface;
using BizTalk.Main.Common.Emoticon;
using BizTalk.Main.Content.ContentDetail;
using BizTalk.Main.Conversation.Contents;
using BizTalk.Main.Conversation.Popups;
using BizTalk.Main.Conversation.Popups.Contents;
using BizTalk.Main.Conversation.Popups.MenuEvent;
using BizTalk.Main.Conversation.Render.Conversation.ContextMenu;
using BizTalk.Main.Conversation.Render.Conversation.Message;
using BizTalk.Main.Conversation.Render.Conversation.Message.Bookmark;
using BizTalk.Main.Conversation.ViewModel;
using BizTalk.Main.Global;
using BizTalk.Main.Main.Conversation;
using BizTalk.Main.Main.MainBase;
using BizTalk.Main.Notification;
using BizTalk.Main.Notification.Pop;
using BizTalk.Main.Notification.View;
using BizTalk.Main.Profile;
using BizTalk.Model;
using BizTalk.MQ.Interface.Defaults;
using BizTalk.Platform;
using BizTalk.Receive.Interface.Defaults;
using BizTalk.Receive.Interface.Request;
using BizTalk.Resources;
using BizTalk.RestRequest;
using BizTalk.RxUI;
using BizTalk.Start;
using BizTalk.Support.Download;
using BizTalk.Support.FingerPrint;
using BizTalk.Support.FingerPrint.Interface;
using BizTalk.Support.HockeyApp;
using BizTalk.TransObject;
using BizTalk.TransObject.Components.ProcessFunction;
using BizTalk.TransObject.TransData;
using BizTalk.Windows.Collection;
using BizTalk.Windows.ControlWindow;
using EpWpfBase.Helpers.FunctionQueue;
using BizTalk.Helper.Utils.AvatarRunnable;
using BizTalk.Picker.SelectableCollection;
using BizTalk.SelectMember.SelectMemberPicker;
using BizTalk.Main.Member.Collection.CollectionItem.User.ViewModel.Decorator;
using BizTalk.Main.Member.Collection.CollectionItem.User.Factory;
using System.Reactive.Subjects;
using BizTalk.Helper.Logger;
using EpWpfBase.Components;
using System.Reactive.Disposables;
using BizTalk.Main.Member.Collection;

namespace BizTalk.Main.Conversation.Popups.Config.Owner {
    /// <summary>
    /// ConversationConfigOwnerVM types its popup field as this base, so either picker fits there.
    /// </summary>
    public abstract class ConversationConfigOwnerDetailVM : BaseWindowViewModel {
        /// <summary>
        /// Static and protected: one logger is shared by this class and both subclasses.
        /// </summary>
        protected static ILog _log;
        /// <summary>
        /// Subclasses can read the ID, but because it is readonly it is fixed once the constructor
        /// has run.
        /// </summary>
        protected readonly long _convId;
        private readonly IConversationMemberListModel _memberList;
        /// <summary>
        /// Disposing a CompositeDisposable disposes every item added to it, and items added after
        /// that are disposed at once.
        /// </summary>
        private readonly CompositeDisposable _disposables;
        /// <summary>
        /// A Subject is both observer and observable: query strings pushed into it reach whatever
        /// has subscribed to it.
        /// </summary>
        private readonly Subject<string> _querySubject;
        /// <summary>
        /// Not readonly and kept apart from _disposables, so this subscription can be disposed or
        /// replaced on its own.
        /// </summary>
        private IDisposable _queryThrottlerDisposable;
        protected SelectableUserDecoratorFactory _selectableUserFactory;
        /// <summary>
        /// Writable, unlike the two readonly collections below, so the shown list can be pointed at
        /// either one without rebuilding it.
        /// </summary>
        private SelectableObservableItemCollection<SelectableUserDecorator> _collection;
        private readonly SelectableObservableItemCollection<SelectableUserDecorator> _allMemberCollection;
        private readonly SelectableObservableItemCollection<SelectableUserDecorator> _searchResultCollection;
        private string _searchText;
        private bool _isSaveBtnEnabled;
        private string _title;
        private string _confirmButtonText;
        /// <summary>
        /// Each subclass defines what a row click does: the delegate-owner version keeps a single
        /// pick, and the kick-member version toggles the row.
        /// </summary>
        protected abstract void OnListBoxItemClicked(SelectableUserDecorator vm);
    }
}
