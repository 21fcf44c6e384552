using System;
using System.Collections.Generic;
using System.Reactive.Disposables;
using System.Reactive.Subjects;
using EpBase.Rx;

namespace BizTalk.Main.Conversation
{
    /// <summary>
    /// Receives dropped files, validates them and passes the accepted paths on through a subject;
    /// drops only count while drag-and-drop is enabled.
    /// </summary>
    public class ConversationDragDropHandler : IDisposable, IConversationDragDropHandler, IConversationDragDropResultHandler
    {
        private readonly CompositeDisposable _compositeDisposable;
        private readonly IConversationAttachFileValidator _attachFileValidator;
        private readonly IRxReadOnlyProperty<bool> _rxIsEnableDragDrop;
        private readonly Subject<List<string>> _subjectDragDropFiles;
    }
}
