/*
 * Contracts for list view models that expose an observable collection of property-notifying rows
 * and fill it from an id. Two of them fix the row type, and the selectable one adds a select-all
 * toggle.
 */
using BizTalk.Main.Member.Collection;
using BizTalk.Main.Member.Collection.CollectionItem.Interface;
using System.ComponentModel;

namespace BizTalk.SelectMember.SelectMemberPicker.SelectableList.Interface
{
    public interface IListViewVM<T> where T : INotifyPropertyChanged
    {
        ObservableItemCollection<T> MemberListCollection { get; }

        void InitialLoad(long id);
    }

    public interface ISelectableListViewVM : IListViewVM<IListItemPick>
    {
        void ToggleSelectAll();
    }

    /// <summary>
    /// List of member rows of the organization window.
    /// </summary>
    public interface IListBasedViewVM : IListViewVM<IListBasedVM>
    {
    }
}
