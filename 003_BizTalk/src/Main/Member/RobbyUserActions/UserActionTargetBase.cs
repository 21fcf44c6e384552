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

        protected UserActionTargetBase(IRxReadOnlyProperty<bool> rxCanExecute)
        {
            _logger = LogManager.GetLogger(GetType());
            _rxCanExecute = rxCanExecute;
        }

        public IRxReadOnlyProperty<bool> RxCanExecute => _rxCanExecute;

        /// <summary>
        /// Runs the action while it can run and is not disposed.
        /// </summary>
        public void Execute(UserInputInfo userActionInfo)
        {
            if (_disposed || !_rxCanExecute.Value)
            {
                _logger.Debug($"{GetType().Name} cannot run now");
                return;
            }

            if (!Do(userActionInfo))
                _logger.Debug($"{GetType().Name} did not handle the input");
        }

        /// <summary>
        /// The action runs no more; the can-execute property is its own and goes with it.
        /// </summary>
        public void Dispose()
        {
            if (_disposed)
                return;

            _disposed = true;
            _rxCanExecute.Dispose();
        }
    }
}
