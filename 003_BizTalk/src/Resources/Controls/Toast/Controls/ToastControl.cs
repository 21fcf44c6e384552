/*
 * Keeps the list of toasts one control shows, oldest first. Toasts arrive through AddToast, called
 * directly or when the bound view model raises a change of its ToastConfig. After each add, and
 * whenever MaxItems changes, the oldest are dropped until the count fits. A toast content
 * control's bubbling ToastClosed event removes the item held in its DataContext. Dispose detaches
 * from the view model, empties the list, and makes later adds do nothing.
 */
using BizTalk.Resources.Controls.Toast.View;
using BizTalk.Resources.Controls.Toast.ViewModel;
using BizTalk.Core.Logger;
using EpBase.Capistream.Extension;
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace BizTalk.Resources.Controls.Toast.Controls
{
    // AlertControl & ToastControl
    public partial class ToastControl : Control, IDisposable
    {
        #region Field 

        /// <summary>
        /// An ObservableCollection behind the IList, so a bound items control sees each add and
        /// removal.
        /// </summary>
        private IList _items = null;

        /// <summary>
        /// Where the toasts appear; TopCenter unless set.
        /// </summary>
        public static readonly DependencyProperty PositionProperty = DependencyProperty.Register(nameof(Position), typeof(ToastPositionEx), typeof(ToastControl), new PropertyMetadata(ToastPositionEx.TopCenter));
        /// <summary>
        /// The default of int.MaxValue means no practical limit. Changing the value trims the list
        /// at once through OnMaxItemsChanged.
        /// </summary>
        public static readonly DependencyProperty MaxItemsProperty = DependencyProperty.Register(nameof(MaxItems), typeof(int), typeof(ToastControl), new PropertyMetadata(int.MaxValue, OnMaxItemsChanged));
        /// <summary>
        /// Changing it moves the PropertyChanged subscription from the old view model to the new
        /// one.
        /// </summary>
        public static readonly DependencyProperty ToastViewModelProperty = DependencyProperty.Register(nameof(ToastViewModel), typeof(IToastableVM), typeof(ToastControl), new PropertyMetadata(null, OnToastViewModel));

        /// <summary>
        /// Once true, AddToast ignores new toasts and a second Dispose returns at once.
        /// </summary>
        private bool isDisposed = false;
        #endregion

        public ToastControl()
        {
            _items = new ObservableCollection<object>();
            // A closed toast's event bubbles up to here. Its OriginalSource is the element whose
            // DataContext is the entry in _items, so removing that DataContext takes the toast
            // out. Removing an item that is not in the list has no effect.
            AddHandler(ToastContentControl.ToastClosedEvent, new RoutedEventHandler((s, e) => _items.Remove(((FrameworkElement)e.OriginalSource).DataContext)));
        }

        public ToastPositionEx Position
        {
            get { return (ToastPositionEx)GetValue(PositionProperty); }
            set { SetValue(PositionProperty, value); }
        }

        public int MaxItems
        {
            get { return (int)GetValue(MaxItemsProperty); }
            set { SetValue(MaxItemsProperty, value); }
        }

        /// <summary>
        /// Each toast config this view model sets is shown.
        /// </summary>
        public IToastableVM ToastViewModel
        {
            get { return (IToastableVM)GetValue(ToastViewModelProperty); }
            set { SetValue(ToastViewModelProperty, value); }
        }

        /// <summary>
        /// The toasts shown, oldest first.
        /// </summary>
        public IList Items => _items;

        /// <summary>
        /// Shows the toast until its time is up; past MaxItems the oldest toasts make room.
        /// </summary>
        public void AddToast(object toast)
        {
            // Null is skipped, so a view model that clears its ToastConfig adds no empty entry.
            if (isDisposed || toast == null)
                return;

            _items.Add(toast);
            // Trimming after the add keeps the newest. With MaxItems 3 and A, B, C shown, adding D
            // leaves B, C, D.
            TrimItems();
        }

        private void TrimItems()
        {
            // Max(0, …) makes a negative MaxItems act as 0. The loop then stops at an empty list
            // instead of calling RemoveAt on it.
            while (_items.Count > Math.Max(0, MaxItems))
                _items.RemoveAt(0);
        }

        private static void OnMaxItemsChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((ToastControl)d).TrimItems();
        }

        private static void OnToastViewModel(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var control = (ToastControl)d;
            // The type patterns skip null on either side. Setting the property from null only
            // subscribes, and setting it to null only unsubscribes.
            if (e.OldValue is IToastableVM oldViewModel)
                oldViewModel.PropertyChanged -= control.ToastViewModel_PropertyChanged;
            if (e.NewValue is IToastableVM newViewModel)
                newViewModel.PropertyChanged += control.ToastViewModel_PropertyChanged;
        }

        private void ToastViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Other property changes are ignored. The same config raised twice is added twice.
            if (e.PropertyName == nameof(IToastableVM.ToastConfig))
                AddToast(((IToastableVM)sender).ToastConfig);
        }

        public void Dispose()
        {
            if (isDisposed)
                return;

            isDisposed = true;
            // After detaching, a view model that outlives the control no longer reaches it through
            // this handler.
            if (ToastViewModel != null)
                ToastViewModel.PropertyChanged -= ToastViewModel_PropertyChanged;
            _items.Clear();
        }
    }
}
