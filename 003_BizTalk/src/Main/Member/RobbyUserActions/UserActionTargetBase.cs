using BizTalk.Core.Model.Entity.Interface;
using BizTalk.Resources.Controls.Toast;
using BizTalk.Windows;
using log4net;
using System;
using BizTalk.Main.Member.Common.RobbyUserActions;
using EpBase.Rx;

namespace BizTalk.Main.Member.RobbyUserActions
{
    public abstract partial class UserActionTargetBase : IDisposable, IUserInputHandler, IUserActionTarget
    {
        private ILog _logger;
        private IRxReadOnlyProperty<bool> _rxCanExecute;
        private bool _disposed;

        /// <summary>
        /// Returns whether the action was handled; each subclass defines its own Do.
        /// </summary>
        protected abstract bool Do(UserInputInfo userActionInfo);
    }
}
