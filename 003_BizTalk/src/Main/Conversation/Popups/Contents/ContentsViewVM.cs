/*
 * View model of the contents view, which lists the media and files shared in one conversation. It
 * keeps separate selected lists for media and files, the media and file list view models, the tab
 * index, the context-menu item collections, and commands to forward, jump to, select, clear,
 * download and open items. It also meets IToastableVM by exposing a toast configuration.
 */
using BizTalk.Commands;
using BizTalk.Core.Manager.Configuration;
using BizTalk.Core.Model.Entity.Interface;
using BizTalk.Core.Model.EnumType;
using BizTalk.Core.Model.Interface;
using BizTalk.Helper;
using BizTalk.Helper.ProfileImage;
using BizTalk.MVVM;
using BizTalk.Resources.Controls;
using BizTalk.Resources.Controls.Toast.ViewModel;
using BizTalk.RestRequest;
using BizTalk.SelectMember.Factory;
using BizTalk.SelectMember.SelectMemberPicker;
using BizTalk.Start;
using BizTalk.TransObject;
using BizTalk.TransObject.Components.ProcessFunction;
using BizTalk.Windows.Collection;
using BizTalk.Windows.ControlWindow;
using EpBase.Entity;
using EpBase.Rx;
using EpBase.Util;
using EpWpfBase.Helpers;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using log4net;
using Microsoft.WindowsAPICodePack.Dialogs;
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace BizTalk.Main.Conversation.Popups.Contents {
    public class ContentsViewVM : BaseViewModel, INotifyPropertyChanged, IToastableVM {
        /// <summary>
        /// Named after the declaring type, which is found by reflection on the current method, so
        /// the name follows a class rename.
        /// </summary>
        private static ILog Log = TxLogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Readonly and the only field the constructor sets, so an instance stays on one
        /// conversation.
        /// </summary>
        private readonly long _conversationId;
        private FileDownloadHelper _downloadHelper;
        private readonly IRxReadOnlyProperty<bool> _isMediaListEmpty;
        private readonly IRxReadOnlyProperty<bool> _isFileListEmpty;
        private IConversationModel _conversationModel;
        /// <summary>
        /// Media and files keep separate selections, each with its own select, right-click select,
        /// clear and download command below.
        /// </summary>
        private ObservableCollection<MediaEntity> _selectedMediaList;
        private ObservableCollection<FileEntity> _selectedFileList;
        private MediaListViewModel _mediaListModel;
        private FileListViewModel _fileListModel;
        private int _selectTabIndex;
        /// <summary>
        /// Context-menu items are held as object collections, so entries of different types can sit
        /// in one menu.
        /// </summary>
        private ObservableCollection<Object> _mediaListBoxMenuContextCollection;
        private ObservableCollection<Object> _fileListBoxMenuContextCollection;
        private IMediaEntity _scrollIntoViewMediaEntity;
        private bool isShowUsersCount;
        private BizTalk.Resources.Controls.Toast.IToastConfig _toastConfig;
        private ICommand _noFunctionCommand;
        private ICommand _onFileListBoxDoubleClickCommand;
        /// <summary>
        /// These six are RelayCommand rather than ICommand, so the class can call
        /// RaiseCanExecuteChanged on them.
        /// </summary>
        private RelayCommand _onMediaForwardCommand;
        private RelayCommand _onContextMenuMediaForwardCommand;
        private RelayCommand _onFileForwardCommand;
        private RelayCommand _onContextMenuFileForwardCommand;
        private RelayCommand _onMediaJumpCommand;
        private RelayCommand _onFileJumpCommand;
        private ICommand _selectMediaCommand;
        private ICommand _selectRightClickMediaCommand;
        private ICommand _clearSelectedMediaListCommand;
        private ICommand _selectFileCommand;
        private ICommand _selectRightClickFileCommand;
        private ICommand _clearSelectedFileListCommand;
        private ICommand _downloadSelectedMediaListCommand;
        private ICommand _downloadSelectedFileListCommand;
        private ICommand _contextMenuDownloadSelectedFileListCommand;
        private ICommand _viewSelectChatCommand;
        private ICommand _openFolderCommand;
        private ICommand _openFileCommand;
        private ICommand _onFileListBoxContextMenuOpenedCommand;
        private ICommand _onMediaListBoxContextMenuOpenedCommand;
        private ICommand _openImageViewerCommand;

        /// <summary>
        /// The media and files shared in the conversation.
        /// </summary>
        public ContentsViewVM(long conversationId) {
            _conversationId = conversationId;
        }

        /// <summary>
        /// Returns the field as it is; the constructor doesn't set it.
        /// </summary>
        public BizTalk.Resources.Controls.Toast.IToastConfig ToastConfig => _toastConfig;
    }
}
