/*
 * An InkCanvas that also raises property-change notifications. It holds editing state: two stacks
 * of canvas commands, a flag for undo or redo in progress, the stroke being drawn, an optional
 * start point, its own edit mode, a background image, and callbacks for undo/redo state, strokes,
 * added elements, color, edit start and edit end.
 */
using System;
using System.ComponentModel;
using System.Windows.Shapes;
using System.Windows.Media;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows;
using BizTalk.Resources.Controls.InkCanvases.Thumbs;
using BizTalk.Resources.Controls.InkCanvases;
using BizTalk.Resources.Controls.InkCanvases.Chrome;
using System.Windows.Interop;
using BizTalk.Helper;
using System.Windows.Threading;

using BizTalk.Resources.Controls.InkCanvases.Model;

namespace BizTalk.Resources.Controls.InkCanvases
{
    public class InkCanvasEx : InkCanvas, INotifyPropertyChanged
    {
        #region Fields

    public enum UndoRedo
        {
            Undo, Redo
        }

        public enum EditMode
        {
            Pen,
            Highlight,

            Text,
            Ellipse,
            Rect,

            Mask,

            Select,

            Line,
            Arrow,
        }

        public enum StrokeType
        {
            Pen = 0,
            Highlight = 1,

            Ellipse = 3,
            Rect = 4,

            Line = 7,
            Arrow = 8,

            None = 99
        }

        private bool _bUndoRedoProcessing = false;
        private TextBox _lastUndoByLostFocusedTextBox = null;
        /// <summary>
        /// Nullable, so "no point yet" differs from a point at (0, 0).
        /// </summary>
        private Point? _iniP = null;
        private Stroke _onDrawingStroke = null;

        private readonly SafeStack<BaseInkCanvasCommand> _doneQueue;
        private readonly SafeStack<BaseInkCanvasCommand> _savedQueue;

        private Action<bool> _onUndoRedoStateChanged;
        private Action<StrokeCollection> _onStrokesChanged;
        private Action<UIElement> _onElementAdded;
        private Action<Color> _onColorSelected;
        private Action _onEditStarted;
        private Action _onEditCompleted;
        private EditMode _customEditMode;
        private Image _backgroundImage;

        public event PropertyChangedEventHandler PropertyChanged;
        #endregion
    }
}
