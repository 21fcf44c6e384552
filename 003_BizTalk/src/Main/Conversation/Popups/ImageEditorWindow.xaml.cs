/*
 * Modal popup image editor with undo, redo, copy-to-clipboard, save-as and forward commands;
 * forwarding passes a window and a string to a stored callback.
 */
using BizTalk.MVVM;
using BizTalk.Resources.Controls;
using BizTalk.RxUI;
using BizTalk.Windows.Template;
using System;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Input;

namespace BizTalk.Main.Conversation.Popups {
    public partial class ImageEditorWindow : PopupModalWindow, System.Windows.Markup.IComponentConnector, IWindow {
        private bool _bClose;
        private Action<Window, string> _forwardCallback;
        /// <summary>
        /// A Func, so the path is read when it is needed rather than fixed at construction.
        /// </summary>
        private Func<string> _filePathProvider;
        private readonly BizTalk.Model.AppSettings _appSettings;
        private IWindowParam _param;
        private ICommand _onUndoCommand;
        private ICommand _onRedoCommand;
        private ICommand _onCopyToClipboardCommand;
        private ICommand _onSaveAsFilePathCommand;
        private ICommand _onForwardCommand;

        public IWindowParam Param => _param;
    }
}
