/*
 * Member picker for removing members from a conversation. Like the delegate-owner picker, it
 * builds on ConversationConfigOwnerDetailVM, which supplies the member rows and search, but it
 * lets any number of members be checked. A click only toggles the clicked row, a separate
 * select-all command covers the whole list, and the confirm and cancel commands are declared here
 * rather than in the base.
 */
using EpWpfBase.Properties;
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
using System.Windows.Input;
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

namespace BizTalk.Main.Conversation.Popups.Config.Owner {
    /// <summary>
    /// Keeps no field for the chosen members: which members are chosen lives in each row's
    /// IsSelected flag, so whatever reads the choice has to look at the rows.
    /// </summary>
    public class ConversationConfigKickMemberVM : ConversationConfigOwnerDetailVM {
        /// <summary>
        /// Select-all is a separate command from the per-row click handler below.
        /// </summary>
        private ICommand _onCheckBoxSelectAllCommand;
        private ICommand _onConfirmKickMembersCommand;
        private ICommand _onCancelKickMembersCommand;

        /// <summary>
        /// A click checks or unchecks the member for removal.
        /// </summary>
        protected override void OnListBoxItemClicked(BizTalk.Main.Member.Collection.CollectionItem.User.ViewModel.Decorator.SelectableUserDecorator vm)
        {
            // Flipping rather than setting lets repeated clicks check and uncheck the same row,
            // and having no rows checked is a valid state. Example: clicking A, then B, then A
            // leaves only B checked. A null vm throws NullReferenceException before anything
            // changes.
            vm.IsSelected = !vm.IsSelected;
        }
    }
}
