/*
 * Turns file drops on a conversation into two streams: the files that pass the attachment
 * validator, and the names the validator refused. Drag enter and drag over only set the cursor
 * effect. A drop is taken only while the enable property is true and the data holds a file list.
 * Dispose ends the enable property together with both subjects.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Disposables;
using System.Reactive.Subjects;
using System.Windows;
using EpBase.Rx;

namespace BizTalk.Main.Conversation
{
    public class ConversationDragDropHandler : IDisposable, IConversationDragDropHandler, IConversationDragDropResultHandler
    {
        private readonly CompositeDisposable _compositeDisposable;
        private readonly IConversationAttachFileValidator _attachFileValidator;
        private readonly IRxReadOnlyProperty<bool> _rxIsEnableDragDrop;
        private readonly Subject<List<string>> _subjectDragDropFiles;
        /// <summary>
        /// The names of the dropped files that the validator refused.
        /// </summary>
        private readonly Subject<List<string>> _subjectRefusedFiles;

        /// <summary>
        /// Drops count while rxIsEnableDragDrop is true, which the handler disposes with itself.
        /// </summary>
        public ConversationDragDropHandler(IConversationAttachFileValidator attachFileValidator, IRxReadOnlyProperty<bool> rxIsEnableDragDrop)
        {
            _attachFileValidator = attachFileValidator;
            _rxIsEnableDragDrop = rxIsEnableDragDrop;
            // The enable property is placed in the composite, so it is disposed with the handler
            // and the caller must not keep using it afterwards.
            _compositeDisposable = new CompositeDisposable { rxIsEnableDragDrop };
            _subjectDragDropFiles = new Subject<List<string>>();
            _subjectRefusedFiles = new Subject<List<string>>();
        }

        public IObservable<List<string>> ObservableDragDropFileList => _subjectDragDropFiles;

        public IObservable<List<string>> ObservableRefusedFileList => _subjectRefusedFiles;

        public void OnPreviewDragOver(object sender, DragEventArgs e)
        {
            // Enter and over share one check, so the cursor shows Copy exactly when a drop would
            // be taken.
            ShowDropEffect(e);
        }

        public void OnPreviewDragEnter(object sender, DragEventArgs e)
        {
            ShowDropEffect(e);
        }

        /// <summary>
        /// Hands on the dropped files that pass validation, and the names of the others; the
        /// validator names the others by path or by file name.
        /// </summary>
        public void OnDragDrop(object sender, DragEventArgs e)
        {
            // A drop while disabled, or of data that holds no files, is left unhandled for other
            // handlers to take.
            if (!CanDrop(e))
                return;

            // Marked handled before the files are read, so the event does not bubble on even when
            // every file is refused.
            e.Handled = true;
            // FileDrop data is a string array of full paths.
            var files = ((string[])e.Data.GetData(DataFormats.FileDrop)).ToList();
            var invalidFiles = _attachFileValidator.ValidateAttachmentFiles(files);
            // A file is accepted when its path and its file name are both absent from the refused
            // list. For example, with the drop ["a\x.png", "b\y.exe"] and the validator returning
            // ["y.exe"], only "a\x.png" is accepted and ["y.exe"] is reported as refused.
            var acceptedFiles = files.Where(f => !invalidFiles.Contains(f) && !invalidFiles.Contains(System.IO.Path.GetFileName(f))).ToList();
            // An empty result is not pushed, so subscribers see only drops that carry at least one
            // file.
            if (acceptedFiles.Count > 0)
                _subjectDragDropFiles.OnNext(acceptedFiles);
            // The refused list goes out exactly as the validator returned it, whether by path or
            // by file name.
            if (invalidFiles.Count > 0)
                _subjectRefusedFiles.OnNext(invalidFiles);
        }

        private bool CanDrop(DragEventArgs e)
        {
            // Both a true enable value and file data are needed.
            return _rxIsEnableDragDrop.Value && e.Data.GetDataPresent(DataFormats.FileDrop);
        }

        private void ShowDropEffect(DragEventArgs e)
        {
            e.Effects = CanDrop(e) ? DragDropEffects.Copy : DragDropEffects.None;
            // Marked handled so no other handler replaces the effect that was set here.
            e.Handled = true;
        }

        public void Dispose()
        {
            // The composite, and with it the enable property, is disposed first, then the two
            // subjects, whose subscribers are released.
            _compositeDisposable.Dispose();
            _subjectDragDropFiles.Dispose();
            _subjectRefusedFiles.Dispose();
        }
    }
}
