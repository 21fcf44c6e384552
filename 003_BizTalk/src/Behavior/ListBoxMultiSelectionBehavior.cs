using GalaSoft.MvvmLight.Command;
using Microsoft.Xaml.Behaviors;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;

namespace BizTalk.Behavior
{
  // 출저 https://stackoverflow.com/questions/5371360/how-do-i-databind-the-selecteditems-property-of-a-listbox-in-wpf
//목록에서 곧바로 선택하는 목록의 Enumeration IEnumerable 형의 멤버에 선언하는 멤버에 Binding하는 Behavior. 
  public partial class ListBoxMultiSelectionBehavior : Behavior<ListBox>
  {
    /// <summary>
    /// Registered with Register, not RegisterAttached, so it is set on the behavior instance; every
    /// change runs OnSelectedItemsChanged.
    /// </summary>
    public static readonly DependencyProperty SelectedItemsProperty =
      DependencyProperty.Register (
        "SelectedItems",
        typeof( IEnumerable ),
        typeof( ListBoxMultiSelectionBehavior ),
        new PropertyMetadata( OnSelectedItemsChanged ) );

    /// <summary>
    /// The two flags mark updates in each direction separately, so the source and target can be
    /// told apart.
    /// </summary>
    private bool _isUpdatingSource;
    private bool _isUpdatingTarget;
  }
}
