/*
 * A selectable row that is also a pick-list item, adding its id, the select button's template and
 * whether it was already selected when it was made.
 */
using System.Reactive.Disposables;
using System.Windows;
using BizTalk.Main.Member.Collection.CollectionItem.Interface;

namespace BizTalk.Main.Member.Collection.CollectionItem.User.ViewModel.Decorator.Interface
{
    public interface ISelectableUserDecorator : IInteractiveUserVM, IUserVMDecorator, IListItemPick, IAugmentedItemPickItem
    {
        long Id { get; }

        DataTemplate SelectButtonDataTemplate { get; }
        bool IsAlreadySelected { get; }
    }
}
