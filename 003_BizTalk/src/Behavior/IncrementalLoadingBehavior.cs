using EpBase;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace BizTalk.Behavior
{
    /// <summary>
    /// A list whose items load page by page: scrolled to its end, it runs its load-more command
    /// while its items (ISupportIncrementalLoading) have more to give.
    /// </summary>
    public static class IncrementalLoadingBehavior
    {
        public static readonly DependencyProperty LoadMoreCommandProperty = DependencyProperty.RegisterAttached(
            "LoadMoreCommand", typeof(ICommand), typeof(IncrementalLoadingBehavior), new PropertyMetadata(null, OnLoadMoreCommandChanged));

        public static ICommand GetLoadMoreCommand(DependencyObject element)
        {
            return (ICommand)element.GetValue(LoadMoreCommandProperty);
        }

        public static void SetLoadMoreCommand(DependencyObject element, ICommand value)
        {
            element.SetValue(LoadMoreCommandProperty, value);
        }

        private static void OnLoadMoreCommandChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (!(d is ListBox listBox))
                return;

            listBox.RemoveHandler(ScrollViewer.ScrollChangedEvent, new ScrollChangedEventHandler(OnScrollChanged));
            if (e.NewValue != null)
                listBox.AddHandler(ScrollViewer.ScrollChangedEvent, new ScrollChangedEventHandler(OnScrollChanged));
        }

        /// <summary>
        /// The end is reached when the rows shown reach the last one, also when a page does not
        /// fill the list.
        /// </summary>
        private static void OnScrollChanged(object sender, ScrollChangedEventArgs e)
        {
            var listBox = (ListBox)sender;
            var command = GetLoadMoreCommand(listBox);
            if (e.VerticalOffset + e.ViewportHeight >= e.ExtentHeight && listBox.ItemsSource is ISupportIncrementalLoading source && source.HasMoreItems && command.CanExecute(null))
                command.Execute(null);
        }
    }
}
