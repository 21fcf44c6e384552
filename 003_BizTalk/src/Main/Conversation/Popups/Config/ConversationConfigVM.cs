/*
 * Settings window view model for an existing conversation: it inherits the page views, menu and
 * page switching from ConversationConfigBaseVM and adds the IConversationModel the pages work on.
 */
using System.Windows;
using BizTalk.Commands;
using EpBase.Util;
using BizTalk.Model;
using BizTalk.Core.Manager.LocalData;
using BizTalk.Windows.Template;
using EpWpfBase.Helpers;
using BizTalk.Core.Model.Entity;
using BizTalk.Core.Model.RealmData;
using BizTalk.Core.Model.Config;
using BizTalk.Helper.Utils;
using BizTalk.Main.Conversation.ViewModel;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using GalaSoft.MvvmLight.Command;
using BizTalk.TransObject.Components.ProcessFunction;
using BizTalk.Core.Manager.Account;
using BizTalk.Main.Member.Collection.CollectionItem.Base;
using BizTalk.Core.Model.Interface;
using BizTalk.Resources.Controls;
using BizTalk.Core.Model.EnumType;
using BizTalk.Main.Conversation.Popups.Config.Profile;
using BizTalk.Main.Conversation.Popups.Config.Space;
using BizTalk.Main.Conversation.Popups.Config.Manage;

namespace BizTalk.Main.Conversation.Popups.Config {
    public class ConversationConfigVM : ConversationConfigBaseVM {
        /// <summary>
        /// ConversationPreConfigVM holds a PreConversationModel here instead; that is the only
        /// field where the two differ.
        /// </summary>
        private IConversationModel _model;
    }
}
