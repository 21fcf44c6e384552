/*
 * Keeps a list box's selection and a bound collection in step, in both directions. On attach it
 * listens to the list box's SelectionChanged and copies the bound collection into the selection.
 * When SelectedItems is replaced, its CollectionChanged subscription moves from the old collection
 * to the new one and the copy runs again. What the user selects flows back only when the
 * collection is an IList, by removing the items taken out and adding the new ones. The flags
 * _isUpdatingSource and _isUpdatingTarget are shared by both paths, so a change written in one
 * direction does not echo back in the other.
 */
using GalaSoft.MvvmLight.Command;
using Microsoft.Xaml.Behaviors;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Collections.Specialized;

namespace BizTalk.Behavior
{
  // 출저 https://stackoverflow.com/questions/5371360/how-do-i-databind-the-selecteditems-property-of-a-listbox-in-wpf
//목록에서 곧바로 선택하는 목록의 Enumeration IEnumerable 형의 멤버에 선언하는 멤버에 Binding하는 Behavior. 
  public partial class ListBoxMultiSelectionBehavior : Microsoft.Xaml.Behaviors.Behavior<ListBox>
  {
    /// <summary>
    /// Bind an IEnumerable here. For the user's selection to flow back it must also be an IList,
    /// and for edits to the collection to reach the list box it must raise
    /// INotifyCollectionChanged.
    /// </summary>
    public static readonly DependencyProperty SelectedItemsProperty =
      DependencyProperty.Register (
        "SelectedItems",
        typeof( IEnumerable ),
        typeof( ListBoxMultiSelectionBehavior ),
        new PropertyMetadata( OnSelectedItemsChanged ) );

    /// <summary>
    /// Set while the bound collection is written from the list box. UpdateTarget returns early
    /// then; otherwise each Add would clear and refill the selection partway through the loop.
    /// </summary>
    private bool _isUpdatingSource;
    /// <summary>
    /// Set while the selection is rebuilt, so the SelectionChanged events raised by Clear and Add
    /// do not write the collection again.
    /// </summary>
    private bool _isUpdatingTarget;

    public IEnumerable SelectedItems
    {
      get { return ( IEnumerable )GetValue( SelectedItemsProperty ); }
      set { SetValue( SelectedItemsProperty, value ); }
    }

    protected override void OnAttached()
    {
      base.OnAttached();
      AssociatedObject.SelectionChanged += ListBox_SelectionChanged;
      // SelectedItems may be bound before the behavior is attached, when UpdateTarget still
      // returned on a null AssociatedObject, so the first copy is made here.
      UpdateTarget();
    }

    protected override void OnDetaching()
    {
      AssociatedObject.SelectionChanged -= ListBox_SelectionChanged;
      base.OnDetaching();
    }

    /// <summary>
    /// The list box selects what the bound collection holds, now and each time the collection
    /// changes.
    /// </summary>
    private static void OnSelectedItemsChanged( DependencyObject d, DependencyPropertyChangedEventArgs e )
    {
      var behavior = ( ListBoxMultiSelectionBehavior )d;
      if ( e.OldValue is INotifyCollectionChanged oldCollection )
        oldCollection.CollectionChanged -= behavior.SelectedItems_CollectionChanged;
      if ( e.NewValue is INotifyCollectionChanged newCollection )
        newCollection.CollectionChanged += behavior.SelectedItems_CollectionChanged;

      behavior.UpdateTarget();
    }

    private void SelectedItems_CollectionChanged( object sender, NotifyCollectionChangedEventArgs e )
    {
      UpdateTarget();
    }

    private void UpdateTarget()
    {
      if ( _isUpdatingSource || AssociatedObject == null )
        return;

      _isUpdatingTarget = true;
      try
      {
        // The selection is rebuilt from scratch, and a null collection leaves nothing selected.
        // Example: source {A, C} with A and B selected ends with A and C selected.
        AssociatedObject.SelectedItems.Clear();
        if ( SelectedItems != null )
          foreach ( object item in SelectedItems )
            AssociatedObject.SelectedItems.Add( item );
      }
      finally
      {
        _isUpdatingTarget = false;
      }
    }

    /// <summary>
    /// What the user selects or unselects goes into the bound collection, when it is a list.
    /// </summary>
    private void ListBox_SelectionChanged( object sender, SelectionChangedEventArgs e )
    {
      // A source that is only an IEnumerable, or is null, is never written to.
      if ( _isUpdatingTarget || !( SelectedItems is IList source ) )
        return;

      _isUpdatingSource = true;
      try
      {
        foreach ( object item in e.RemovedItems )
          source.Remove( item );
        // The Contains check keeps an item the source already holds from being added twice.
        foreach ( object item in e.AddedItems )
          if ( !source.Contains( item ) )
            source.Add( item );
      }
      finally
      {
        _isUpdatingSource = false;
      }
    }
  }
}
