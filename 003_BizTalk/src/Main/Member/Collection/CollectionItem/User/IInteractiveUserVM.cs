using System.Windows;
using BizTalk.Core.Model.Entity.Interface;
using BizTalk.Main.Member.Collection.CollectionItem.Interface;

namespace BizTalk.Main.Member.Collection.CollectionItem.User
{
    /// <summary>
    /// User row that takes the user's input: clicks, keys and the context menu go to the handlers
    /// its factory gave it.
    /// </summary>
    public interface IInteractiveUserVM : IUserVM, IInteractiveUser, IInteractiveContextMenu, IDecoratable, IListBasedVM
    {
        IUserEntity BaseUser { get; }
        bool IsChatable { get; }

        /// <summary>
        /// Starts timing the handling of the next removal, logged when it is raised.
        /// </summary>
        void StartRxTimePerfLog();

        /// <summary>
        /// Tells the list that holds the row that its remove button was clicked in the window.
        /// </summary>
        void RaiseItemRemoveButtonClickedAction(Window sourceWindow);
    }
}
