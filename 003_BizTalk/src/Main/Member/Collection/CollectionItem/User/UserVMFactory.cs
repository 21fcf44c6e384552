/*
 * Holds a user context and a user row policy for making user rows.
 */
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Windows;
using BizTalk.Connectivity.Util.Service;
using BizTalk.Core.Global.DataBroker;
using BizTalk.Core.Model.Entity.Interface;
using BizTalk.Core.Model.Entity.Interface.ChatMember;
using BizTalk.Core.Model.EnumType;
using BizTalk.Core.Model.Interface;
using BizTalk.Core.Profile.Context.User;
using BizTalk.Main.Member.Collection.CollectionItem.User.UserAction.Interface;
using BizTalk.MVVM;
using BizTalk.Util;
using BizTalk.Util.Log.Tiara.DdlProvider;
using BizTalk.Util.Str;
using EpBase;
using EpBase.Extensions.Reflect;
using EpBase.Extensions.Rx;
using EpBase.Rx.Combine;
using Peltevio.QuillSDK.QuillManager;

namespace BizTalk.Main.Member.Collection.CollectionItem.User
{
    public class UserVMFactory
    {
        #region Fields

        private readonly IUserContext _userContext;
        private readonly IUserVMPolicy _userVMPolicy;
        #endregion
    }
}
