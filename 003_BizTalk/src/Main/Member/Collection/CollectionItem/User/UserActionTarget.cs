using System.Reactive.Linq;
using System.Reactive.Subjects;
using BizTalk.Connectivity.Util;
using BizTalk.Connectivity.Util.Service;
using BizTalk.Core.Event.EventArgs;
using BizTalk.Core.Extension;
using BizTalk.Core.Model.Entity.Interface;
using BizTalk.Core.Model.EnumType;
using BizTalk.Core.Model.Interface;
using BizTalk.Core.Profile.Member;
using BizTalk.Core.Repository.NetAccess.Member;
using BizTalk.Core.Rx.Scheduler;
using BizTalk.Core.UseCase.Chat;
using BizTalk.Core.UseCase.Chat.InputBoundary;
using BizTalk.Core.UseCase.Chat.OutputBoundary;
using BizTalk.Main.Member.Collection.CollectionItem.Interface;
using BizTalk.Main.Member.Collection.CollectionItem.User.UserAction.Interface;
using BizTalk.Main.Member.Collection.CollectionItem.User.UserAction.Tiara.Interface;
using BizTalk.Main.Member.Util.EventInvoker;
using BizTalk.Util;
using EpBase;
using EpBase.Extensions.Rx;
using EpBase.Rx;
using log4net;
using GalaSoft.MvvmLight.Messaging;
using BizTalk.Core.Event.EventArgs.Authentication;
using BizTalk.Core.Profile.Context.User;
using BizTalk.Util.Log.Tiara;

namespace BizTalk.Main.Member.Collection.CollectionItem.User
{
    /// <summary>
    /// Base for user input actions; subclasses implement Do and report whether it handled the
    /// input.
    /// </summary>
    public abstract class UserActionTarget : IInputHandler<IRxUserModel>, IUserInputHandler
    {
        #region Fields
        /// <summary>
        /// Tracking log shared with subclasses.
        /// </summary>
        protected readonly IInteractiveUserVMTiaraLog _tiaraLog;
        private ILog _log;

        #endregion

        #pragma warning disable

        #region Methods

        #region "Abstract Method"
        /// <summary>
        /// Returns true when the action ran.
        /// </summary>
        protected abstract bool Do(UserInputInfo userActionInfo, IInteractiveUserVM interactiveUserVM);
        #endregion

        #endregion

        #pragma warning restore
    }
}
