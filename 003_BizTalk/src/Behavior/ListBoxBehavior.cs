/*
 * Maps each ListBox in a static dictionary to a disposable Capture that holds the list box and a
 * collection-change source. Disposing a Capture removes its list box from that dictionary, so the
 * dictionary stops referring to the list box.
 */
namespace BizTalk.Behavior
{
    using System;
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using System.Windows;
    using System.Windows.Controls;
    using GalaSoft.MvvmLight.Command;

    public partial class ListBoxBehavior
    {
        private static readonly Dictionary<ListBox, Capture> Associations;
        public static readonly DependencyProperty ScrollOnNewItemProperty;

        private partial class Capture : IDisposable
        {
            private readonly ListBox listBox;
            private readonly INotifyCollectionChanged incc;
            private bool isDisposed;

            /// <summary>
            /// Lets go of the list box; a second call does nothing.
            /// </summary>
            public void Dispose()
            {
                // The flag makes Dispose run once; later calls return before touching the
                // dictionary.
                if (isDisposed)
                    return;

                isDisposed = true;
                // When Associations is null, the null-conditional call skips the removal instead
                // of throwing.
                if (listBox != null)
                    Associations?.Remove(listBox);
            }
        }
    }
}
