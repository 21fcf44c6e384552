/*
 * A user row the view can act on. It has commands for double click, profile click and the space
 * key, and handlers for left clicks and mouse-up.
 */
using System.Windows;
using BizTalk.Main.Member.Collection.CollectionItem.Interface;
using System.Windows.Input;

namespace BizTalk.Main.Member.Collection.CollectionItem.User
{
    public interface IInteractiveUser : IClickable
    {
        #region Properties

        ICommand OnItemProfileClickedCommand { get; }
        ICommand OnItemSpaceKeyPressedCommand { get; }
       
        #endregion

        #region Methods

        void OnItemLButtonClicked(Window sourceWindow);
        void OnPreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e);        
        #endregion

    }
}
