using System;
using BizTalk.Main.Member.Collection.CollectionItem.User.UserAction.Interface;

namespace BizTalk.Main.Member.Collection.CollectionItem.User
{
    /// <summary>
    /// How the rows of a cloned policy act: an unavailable row is dimmed and a click on it runs
    /// the clicked action instead of its own handler.
    /// </summary>
    public class UserVMPolicyAction
    {
        private readonly bool _isAvailable;
        private readonly Func<IInteractiveUserVM, Action<UserInputInfo>> _clickedAction;
        private readonly bool _isAlreadySelected;
        private readonly bool _useDimmedFilter;

        public UserVMPolicyAction(bool isAvailable, Func<IInteractiveUserVM, Action<UserInputInfo>> clickedAction, bool isAlreadySelected, bool useDimmedFilter)
        {
            _isAvailable = isAvailable;
            _clickedAction = clickedAction;
            _isAlreadySelected = isAlreadySelected;
            _useDimmedFilter = useDimmedFilter;
        }

        public bool IsAvailable => _isAvailable;

        /// <summary>
        /// Given the clicked row, the action to run with the input.
        /// </summary>
        public Func<IInteractiveUserVM, Action<UserInputInfo>> ClickedAction => _clickedAction;

        /// <summary>
        /// A selectable row starts picked and stays so.
        /// </summary>
        public bool IsAlreadySelected => _isAlreadySelected;

        /// <summary>
        /// The row's image is dimmed.
        /// </summary>
        public bool UseDimmedFilter => _useDimmedFilter;
    }
}
