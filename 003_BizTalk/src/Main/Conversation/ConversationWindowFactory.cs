/*
 * A static factory for conversation windows; its state is static, so every caller in the process
 * shares it for the process's lifetime.
 */
using BizTalk.Common.Message;
using BizTalk.Core.Model;
using BizTalk.Core.Model.EnumType;
using BizTalk.Core.Model.Interface;
using BizTalk.Core.UseCase.Conversation;
using BizTalk.Extensions;
using BizTalk.Main.Conversation.ContextMenu;
using BizTalk.Main.Conversation.Popups.AttachImage;
using BizTalk.Main.Conversation.Popups.Contents;
using BizTalk.Main.Profile;
using BizTalk.Resources.Controls.Toast;
using BizTalk.Setting;
using BizTalk.Util;
using BizTalk.Util.Config;
using BizTalk.Util.Tiara;
using BizTalk.Windows;
using EpBase.Rx;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Interop;
using AppResources = BizTalk.Resources.Resources;
using BizTalk.Platform.Wpf.Native;
using System.Windows.Controls;
using BizTalk.Core.UseCase;
using BizTalk.Util.Tiara.Dto;
using BizTalk.Main.Alert.VM;
using BizTalk.Main.Conversation.Popups.Contents.DocumentContent;
using BizTalk.Main.Conversation.ContextMenuBuilder;
using BizTalk.Util.Constant;
using EpWpfBase;
using BizTalk.UseCase.Conversation;
using BizTalk.Main.Conversation.EmojiControl;
using System.Windows.Controls.Primitives;
using BizTalk.Main.Conversation.Popups;
using BizTalk.Main.Member.Collection.CollectionItem.User;
using BizTalk.Main.Member;
using BizTalk.Main.Member.Collection.CollectionItem.User.Factory;
using BizTalk.Util.Converter;
using BizTalk.Main.Member.Contents;
using BizTalk.Platform.Wpf;
using BizTalk.Media;
using BizTalk.Main.Member.Contents.Collection;
using BizTalk.Main.Conversation.Popups.Image;
using BizTalk.Core.Model.Entity.Interface;
using BizTalk.Core.Model.Entity;
using BizTalk.StyleContents;
using BizTalk.Talk.Extensions;
using BizTalk.Platform.Wpf.Native.Gdi;
using BizTalk.Talk.Common;
using BizTalk.UseCase.Local;
using BizTalk.Emoticon;
using BizTalk.Core.Model.Store;
using BizTalk.UseCase.Image;
using Microsoft.Win32;
using BizTalk.Setting.Config;
using BizTalk.Util.Helper;
using System.Collections.ObjectModel;
using BizTalk.UseCase.Message;
using BizTalk.Model;
using BizTalk.MVVM;
using BizTalk.Main.Member.Collection.Module;
using static BizTalk.Main.Member.Collection.Module.InviteSelectModule;
using BizTalk.Core.Model.Entity.Input;
using BizTalk.Main.Invite;
using BizTalk.Setting.Model;
using BizTalk.Core.UseCase.Contact;
using BizTalk.Util.Constant.TiaraTargetId;
using EpBase.Logger;
using BizTalk.Contents;

using static BizTalk.Util.Tiara.TiaraConversationHelper;
using static EpBase.Platform.ServiceLocator;

using BizTalk.Helper;
using BizTalk.Platform.PopupDialogWindow.ViewFactory;
using BizTalk.UseCase.AccountSquare;




namespace BizTalk.Main.Conversation
{
    /// <summary>
    /// 대화창 윈도우 팩터리 클래스 입니다....
    /// </summary>
    public static class ConversationWindowFactory
    {
        /// <summary>
        /// static readonly, so it can be assigned only in a static constructor and stays fixed
        /// after that.
        /// </summary>
        static readonly int WINDOW_HEIGHT;
        /// <summary>
        /// Same rule as WINDOW_HEIGHT.
        /// </summary>
        static readonly int TEMP_WIDTH;
        /// <summary>
        /// Maps a long key to an open Window. Dictionary keys are unique, so there is at most one
        /// window per key, and an entry stays until it is removed. The field is not readonly, so
        /// the map itself can be replaced.
        /// </summary>
        static Dictionary<long, Window> _dicPreDirectConversationWindows = new Dictionary<long, Window>();
    }
}
