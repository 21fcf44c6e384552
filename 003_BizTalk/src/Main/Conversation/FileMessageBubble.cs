/*
 * A file bubble. It inherits download handling from DownloadableMessageBubble and adds an upload
 * side: a local path, its own upload transfer state, and retry and stop commands. OnViewCommand
 * opens the bubble in the document window. The upload states are a nested enum, kept apart from
 * the download states.
 */
using BizTalk.Common.Message;
using BizTalk.Core.Model.Entity.Interface;
using BizTalk.Util.Constant;
using EpBase.Logger;
using System;
using System.Collections.Generic;
using System.Reactive;
using System.Reactive.Linq;
using System.Windows;
using System.Windows.Input;
using BizTalk.Extensions;
using BizTalk.Main.Conversation.ContextMenuBuilder;
using BizTalk.MVVM;
using BizTalk.Resources.Controls.Toast;
using BizTalk.Util.Config;
using BizTalk.Util.Converter;
using GalaSoft.MvvmLight.Command;
using BizTalk.Setting.Config;
using BizTalk.Util.Tiara;
using BizTalk.Core.Model.Interface;
using EpBase.Rx;
using BizTalk.Media;
using BizTalk.Contents;
using BizTalk.Core.Model;
using BizTalk.Core.Model.EnumType;
using BizTalk.Core.UseCase.Conversation;
using BizTalk.Main.Conversation.Popups.Contents;
using BizTalk.Main.Conversation.Popups.Contents.DocumentContent;
using BizTalk.Main.Profil;
using BizTalk.Util.Extension;
using EpBase.Util;
using System.Windows.Threading;
using static EpBase.Platform.ServiceLocator;
using AppResources = BizTalk.Resources.Resources;
using Error404Contents = BizTalk.Contents.SingleContents.Error404;
using BizTalk.Setting;

namespace BizTalk.Main.Conversation
{
    /// <summary> 파일 타입의 MessageBubble 클래스 </summary>
    public class FileMessageBubble : DownloadableMessageBubble, IUploadableBubble
    {
        IFileDraftMessageModel _fileDraftMessageModel;
        readonly InstanceFactory<DocumentModel> _documentModel = new InstanceFactory<DocumentModel>();
        string _filePath;
        UploadTransferStateType _uploadTransferState;
        readonly IRxReadOnlyProperty<bool> _rxIsMine;
        /// <summary>
        /// Collects disposables so they can be disposed together.
        /// </summary>
        readonly List<IDisposable> _disposeBag = new List<IDisposable>();
        RelayCommand _retryFileTransferCommand;
        RelayCommand _stopFileTransferCommand;
        ICommand _onViewCommand;

        /// <summary> 업로드 상태 ENUM </summary>
        public enum UploadTransferStateType
        {
            /// <summary> 업로드 안됨 </summary>
            Upload_None = 0,
            /// <summary> 업로드 중 </summary>
            Uploading,
            /// <summary> 업로드 실패 </summary>
            UploadFailed,
            /// <summary> 업로드 완료 </summary>
            UploadComplete,
        }

        /// <summary>
        /// Adds nothing to the base constructor, so the message must be a MessageEntity, as the
        /// base requires.
        /// </summary>
        public FileMessageBubble(BizTalk.Core.Profile.Context.User.IUserContext userContext, IMessageEntity message) : base(userContext, message)
        {
        }

        /// <summary>
        /// True only in the Uploading state; the default state is Upload_None, the enum's zero.
        /// </summary>
        public bool IsUploading => _uploadTransferState == UploadTransferStateType.Uploading;

        /// <summary>
        /// Opens the file in the document window.
        /// </summary>
        public ICommand OnViewCommand => _onViewCommand ?? (_onViewCommand = new RelayCommand(() =>
            GlobalApp.WindowSystem.ShowDialog(BizTalk.Windows.WindowParamBuilder.CreateDocumentWindow(this))));
    }
}
