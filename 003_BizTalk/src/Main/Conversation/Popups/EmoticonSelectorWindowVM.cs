/*
 * View model of the emoticon picker: it groups the user's emoticons into packs and, on
 * double-click, sends the chosen one to the conversation. It also holds the pack and item
 * selection, the window title, a network error page, and the Obnenix account link state.
 */
using BizTalk.Commands;
using BizTalk.Helper;
using BizTalk.Helper.ObnenixAccount;
using BizTalk.Helper.Utils;
using BizTalk.Main.Conversation.Input.Render;
using BizTalk.MVVM;
using BizTalk.Resources.Controls;
using EpBase;
using EpBase.NetUtil;
using EpBase.Util;
using EpWpfBase.Converters;
using GalaSoft.MvvmLight.Command;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using BizTalk.Emoticon;

namespace BizTalk.Main.Conversation.Popups {
    public class EmoticonSelectorWindowVM : BaseWindowViewModel {
        private EmoticonSelectorWindow _self;
        private const int _obnenixAccountLink = 0;
        private IObnenixAccountWebBrowser _obnenixAccountWebBrowser;
        private EmoticonResourceManager _emoticonResourceManager;
        private IDisposable _tokenRefreshSubscribing;
        private string _windowTitle;
        private readonly ObservableCollection<EmoticonSetModel> _emoticonSetList;
        private ObservableCollection<EmoticonItemModel> _selectedItemContainer;
        private EmoticonSetModel _selectedSetItem;
        private ObservableEmoticonItemResource _selectedResourceItem;
        private bool _isShowObnenixAccount;
        private bool _isLinkAccountStarted;
        private NetworkErrorPageVM _networkErrorPageVM;
        private RelayCommand<UIElement> _onLoadedCommand;
        private RelayCommand _onEnterKeyDownCommand;
        private RelayCommand<object> _onEmoticonItemDoubleClickCommand;
        private RelayCommand _onObnenixAccountLink;

        /// <summary>
        /// The emoticon packs of the user whose conversation it is; a picked emoticon is sent to the
        /// conversation as that user's.
        /// </summary>
        public EmoticonSelectorWindowVM(Core.Profile.Context.User.IUserContext userContext, long conversationId)
        {
            // Fetched for the given user context; the pack list below is built from it once, at
            // construction.
            _emoticonResourceManager = EmoticonResourceManager.Get(userContext);
            // GroupBy keeps packs in the order in which their first emoticon appears. Example:
            // emoticons in packs A, B, A give two sets, A with two items and B with one.
            _emoticonSetList = new ObservableCollection<EmoticonSetModel>(_emoticonResourceManager.Emoticons.GroupBy(meta => meta.PackName)
                .Select(pack => new EmoticonSetModel(pack.Key, pack.Select(meta => new EmoticonItemModel(userContext, meta)))));
            // The parameter is cast to EmoticonItemModel, so any other type throws.
            // keepTargetAlive holds the lambda strongly; otherwise MvvmLight would keep only a
            // weak reference, and this closure over userContext and conversationId could be
            // collected.
            _onEmoticonItemDoubleClickCommand = new RelayCommand<object>(item =>
                GlobalApp.Request.SendEmoticon(GlobalApp.JobManager.MainJobServer, userContext, conversationId, ((EmoticonItemModel)item).ResourceMeta.Id), keepTargetAlive: true);
        }

        public ObservableCollection<EmoticonSetModel> EmoticonSetList => _emoticonSetList;
        public RelayCommand<object> OnEmoticonItemDoubleClickCommand => _onEmoticonItemDoubleClickCommand;
    }
}
