/*
 * The drag events a conversation view routes to a handler. The result variant also reports each
 * accepted drop as a list of strings, which ConversationWindowVM sends as files.
 */
using System;
using System.Windows;

namespace BizTalk.Main.Conversation
{
    public interface IConversationDragDropHandler
    {
        void OnPreviewDragOver(Object sender, DragEventArgs e);

        void OnPreviewDragEnter(Object sender, DragEventArgs e);

        void OnDragDrop(Object sender, DragEventArgs e);
    }

    public interface IConversationDragDropResultHandler : IConversationDragDropHandler
    {
        System.IObservable<System.Collections.Generic.List<string>> ObservableDragDropFileList { get; }
    }
}
