/*
 * Lets a handler build a row's context menu in three steps: create the items once, update them on
 * each opening, then add items that need awaiting.
 */
using System.Collections.Generic;
using System.Reactive.Disposables;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using BizTalk.Core.Model.Interface;

namespace BizTalk.Main.Member.Collection.CollectionItem.User.UserAction.Interface
{
    /// <summary>
    /// UserItemModel에 대해 ContextMenu를 어떻게 구성할지 결정합니다.
    /// </summary>
    public interface IUserInputContextMenuHandler
    {
        ICollection<Control> CreateContextMenuItemsOrNull(Window sourceWindow, IInteractiveUserVM userVM, IRxUserModel rxUserModel, CompositeDisposable disposables); // 컨텍스트 메뉴 생성 시
        void UpdateContextMenuItems(Window sourceWindow, ICollection<Control> contextMenuItems, IInteractiveUserVM userVM); // 컨텍스트 메뉴가 열릴 때마다
        /// <summary>
        /// Runs after the update on each opening, and the caller awaits it, so items can be added
        /// once their data is ready.
        /// </summary>
        Task CreateAndAddAdditionalMenuItemsToAsync(Window sourceWindow, ICollection<Control> sourceMenuItems, IInteractiveUserVM userVM);
    }
}
