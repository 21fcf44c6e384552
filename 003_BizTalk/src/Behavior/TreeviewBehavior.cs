/*
 * A TreeView behavior with a SelectedItem dependency property. It also keeps a reflected property
 * and two reflected methods in static fields shared by every instance.
 */
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Xaml.Behaviors;

namespace BizTalk.Behavior
{
  /// <summary>
  /// https://stackoverflow.com/questions/183636/is-there-a-two-way-binding-for-the-selecteditem-property-on-a-wpf-treeview?rq=1
  /// </summary>
  public class TreeviewBehavior : Microsoft.Xaml.Behaviors.Behavior<TreeView>
  {
    public static readonly DependencyProperty SelectedItemProperty;
    private static readonly PropertyInfo ItemsHostPropertyInfo;
    private static readonly MethodInfo EnsureGeneratorMethodInfo;
    private static readonly MethodInfo BringIndexIntoViewMethodInfo;
  }
}
