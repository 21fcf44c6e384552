/*
 * Base of user row actions: a subclass supplies Do and may narrow GetCanExecute. Execute checks
 * GetCanExecute first and runs Do only when it allows. It logs at debug level when the action is
 * unavailable or Do reports false. The can-execute stream is always true, so the command stays
 * enabled and the check happens on each execution. OpenConversation is a ready-made Do body for
 * subclasses.
 */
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
using System;
using BizTalk.Main.Member.Collection.CollectionItem.User.UserAction;

namespace BizTalk.Main.Member.Collection.CollectionItem.User
{
    public abstract class UserActionTarget : IInputHandler<IRxUserModel>, IUserInputHandler
    {
        #region Fields
        protected readonly IInteractiveUserVMTiaraLog _tiaraLog;
        private ILog _log;

        #endregion

        protected UserActionTarget()
        {
            // The logger is named after the concrete subclass, so debug lines show which action
            // ran.
            _log = LogManager.GetLogger(GetType());
        }

        #pragma warning disable

        #region Methods

        #region "Abstract Method"
        /// <summary>
        /// Returns whether the input was handled; false only leads to a debug log line.
        /// </summary>
        protected abstract bool Do(UserInputInfo userActionInfo, IInteractiveUserVM interactiveUserVM);
        #endregion

        /// <summary>
        /// Whether the action may run for the row; any row, unless a subclass narrows it.
        /// </summary>
        protected virtual bool GetCanExecute(IInteractiveUserVM userVM)
        {
            return true;
        }

        /// <summary>
        /// Public entry to the subclass's rule, for callers that check before executing.
        /// </summary>
        public bool CanExecute(IInteractiveUserVM userVM)
        {
            return GetCanExecute(userVM);
        }

        /// <summary>
        /// The command stays on for every user; whether the action runs for a row is decided by
        /// GetCanExecute when it is executed.
        /// </summary>
        public IObservable<bool> ObservableCanExecute(IRxUserModel userModel)
        {
            return Observable.Return(true);
        }

        public void Execute(UserInputInfo userInputInfo, IInteractiveUserVM user)
        {
            if (!GetCanExecute(user))
            {
                // The action is skipped with only this log line; the caller is not told.
                _log.Debug($"{GetType().Name} is not available for user {user.Id}");
                return;
            }

            if (!Do(userInputInfo, user))
                _log.Debug($"{GetType().Name} did not handle the input for user {user.Id}");
        }

        /// <summary>
        /// Asks the window that opens conversations for the conversation with the row's user.
        /// </summary>
        protected bool OpenConversation(UserInputInfo userInputInfo, IInteractiveUserVM userVM)
        {
            // Sends on the default messenger with the row's context, user id and source window.
            // True is returned whatever becomes of the message.
            Messenger.Default.Send(new OpenConversationMessage(userVM.UserContext, userVM.Id, userInputInfo.SourceWindow));
            return true;
        }

        #endregion

        #pragma warning restore
    }
}
