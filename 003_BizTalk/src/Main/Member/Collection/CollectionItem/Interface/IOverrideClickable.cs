/*
 * A row whose double-click action a list can replace with its own.
 */
using System;
using System.Windows;

namespace BizTalk.Main.Member.Collection.CollectionItem.Interface
{
    public interface IOverrideClickable
    {
        #region Public Methods

        void OverrideItemDoubleClickedCommand(Action<Window> command);

        #endregion
    }
}
