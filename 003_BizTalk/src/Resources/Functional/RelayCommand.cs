using System;

namespace BizTalk.Resources.Functional
{
    /// <summary>
    /// MvvmLight's command, made with the action it runs and whether it may run.
    /// </summary>
    public class RelayCommand : GalaSoft.MvvmLight.Command.RelayCommand
    {
        public RelayCommand(Action commandExecute, Func<bool> canExecute) : base(commandExecute, canExecute)
        {
        }
    }
}
