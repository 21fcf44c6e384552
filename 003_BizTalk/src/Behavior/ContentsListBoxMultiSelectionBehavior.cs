/*
 * Declares a ListBox behavior with a SelectedItems dependency property and two flags for target
 * and source updates, both starting false.
 */
using System.Windows;
using System.Windows.Controls;
using Microsoft.Xaml.Behaviors;

namespace BizTalk.Behavior
{
    /// <summary>
    /// 컨텐츠 리스트 박스 다중 선택 동작
    /// </summary>
    public class ContentsListBoxMultiSelectionBehavior : Microsoft.Xaml.Behaviors.Behavior<ListBox>
    {
        private bool _isUpdatingTarget = false;
        private bool _isUpdatingSource = false;

        public static readonly DependencyProperty SelectedItemsProperty;
    }
}
