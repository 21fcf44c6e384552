using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using BizTalk.Main.Member.Collection.CollectionItem.Interface;
using BizTalk.Resources.ObjectModels;

namespace BizTalk.Main.Member.Collection
{
    /// <summary>
    /// Observable collection that also follows its items: it knows when one of its pick rows is
    /// picked or dropped, and picks or drops them all at once.
    /// </summary>
    public class ObservableItemCollection<T> : ItemObservableCollection<T> where T : INotifyPropertyChanged
    {
        private bool _hasPickableSelected;

        public ObservableItemCollection()
        {
        }

        public ObservableItemCollection(IEnumerable<T> items)
        {
            foreach (var item in items)
                Add(item);
        }

        /// <summary>
        /// The pick rows that can be picked here: not already in the selection, not dimmed.
        /// </summary>
        private IEnumerable<IListItemPick> PickableItems => Items.OfType<IListItemPick>().Where(item => !item.IsAlreadySelected && !item.IsListBoxItemDimmed);

        /// <summary>
        /// True while at least one pickable row is picked.
        /// </summary>
        public bool HasPickableSelected
        {
            get => _hasPickableSelected;
            private set
            {
                if (_hasPickableSelected == value)
                    return;
                _hasPickableSelected = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(HasPickableSelected)));
            }
        }

        /// <summary>
        /// Picks or drops every pickable row.
        /// </summary>
        public void SelectAll(bool isSelected)
        {
            foreach (var item in PickableItems.ToList())
                item.IsSelected = isSelected;
        }

        /// <summary>
        /// Picks every pickable row, or drops them all when all are already picked.
        /// </summary>
        public void ToggleSelected()
        {
            SelectAll(!PickableItems.All(item => item.IsSelected));
        }

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            item.PropertyChanged += Item_PropertyChanged;
            UpdateHasPickableSelected();
        }

        protected override void SetItem(int index, T item)
        {
            this[index].PropertyChanged -= Item_PropertyChanged;
            base.SetItem(index, item);
            item.PropertyChanged += Item_PropertyChanged;
            UpdateHasPickableSelected();
        }

        protected override void RemoveItem(int index)
        {
            this[index].PropertyChanged -= Item_PropertyChanged;
            base.RemoveItem(index);
            UpdateHasPickableSelected();
        }

        protected override void ClearItems()
        {
            foreach (var item in Items)
                item.PropertyChanged -= Item_PropertyChanged;
            base.ClearItems();
            UpdateHasPickableSelected();
        }

        private void Item_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (string.IsNullOrEmpty(e.PropertyName) || e.PropertyName == nameof(IListItemPick.IsSelected))
                UpdateHasPickableSelected();
        }

        private void UpdateHasPickableSelected()
        {
            HasPickableSelected = PickableItems.Any(item => item.IsSelected);
        }
    }

    /// <summary>
    /// Collection of pick rows only.
    /// </summary>
    public class SelectableObservableItemCollection<T> : ObservableItemCollection<T> where T : IListItemPick
    {
        public SelectableObservableItemCollection(IEnumerable<T> items) : base(items)
        {
        }
    }
}
