/*
 * A WPF window base that ties each window's life to its view model, routes shortcut keys, dims
 * itself under modal popups, plays zoom animations on show and close, and places toasts over
 * registered components. The constructor's DataContextChanged, Loaded and Closed handlers call
 * ViewLoaded and ViewUnloaded on the BaseViewModel and forward Window_* hooks to an
 * IWindowViewModel. The overrides move _currentState from Created through Initialized,
 * SourceInitialized and Closing to Closed. Released keys go through the shortcut table, then to
 * GetCommand on the focused element and each element above it. DimByModalPopup counts requesters,
 * and AdjustDimmed, which also runs on each activation, applies the dim.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Shell;
using BizTalk.AVEngines.Audio;
using BizTalk.MVVM;
using BizTalk.Resources.Behaviors;
using BizTalk.Resources.Controls;
using BizTalk.Resources.Controls.Toast;
using BizTalk.Resources.Controls.Toast.View;
using BizTalk.Resources.Messages;
using BizTalk.Shortcut;
using BizTalk.Switch;
using BizTalk.Talk.Utility;
using BizTalk.Talk.Utility.Extension;
using BizTalk.Talk.Win32.WinAPI;
using BizTalk.ViewModel;
using BizTalk.Views;
using EmoticonOverlay;
using GalaSoft.MvvmLight.Messaging;
using System.Windows.Media;
using BizTalk.Talk.Utility.Converter;
using BizTalk.Resources.CLRExtension;
using EpBase;
using EpBase.Rx;
using BizTalk.Resources;
using BizTalk.FunctionHook.WinAPI;
using BizTalk.Emoticon;
using BizTalk.Business;
using System.Dynamic;
using CyvaRa;
using CyvaRa.WPF;
using CyvaRa.Effects;
using System.ComponentModel.Design;
using System.Windows.Media.Animation;
using System.Collections.Generic;
using BizTalk.Resources.Commands;
using System.Windows.Interop;
using EpWpfBase;
using BizTalk.Core.ViewModels;
using BizTalk.Resources.Controls.Services;
using System.Threading.Tasks;
using BizTalk.FunctionHook;
using BizTalk.Resources.Controls.Components.Characters.Tinies;
using IToastableView = BizTalk.Resources.Controls.Toast.View.IToastableView;
using System.Linq;
using System.Reactive.Disposables;
using BizTalk.Resources.Controls.BlockingMessageBox;

namespace BizTalk.Windows.Template
{
    public partial class BaseWindow : Window, INotifyPropertyChanged, IShortcutCommandSupportable, IViewPresenter, IRootViewPresenter, IWindowTitleBarDelegate, IToastableView
    {
        /// <summary>
        /// Values after LEFT_TOP count up from 1, so LEFT_VCENTER is 2 and TOP_RIGHT is 13;
        /// NOT_SPECIFIED is -1 and is the value _placementMode starts with.
        /// </summary>
        public enum PlacementMode { NOT_SPECIFIED = -1, LEFT_TOP = 1, LEFT_VCENTER, LEFT_BOTTOM, RIGHT_TOP, RIGHT_VCENTER, RIGHT_BOTTOM, CENTER_VCENTER,
                                    BOTTOM_LEFT, BOTTOM_CENTER, BOTTOM_RIGHT, TOP_LEFT, TOP_CENTER, TOP_RIGHT };

        private PropertyChangedEventHandler _propertyChanged;
        /// <summary>
        /// The numeric order of BaseWindowState matters: CloseWindow compares against Closing to
        /// refuse a second close.
        /// </summary>
        private BaseWindowState _currentState = BaseWindowState.Created;

        /// <summary>
        /// Both chromes are static and shared by every BaseWindow; the disabled one has no glass
        /// frame and a zero caption height, so no part of the window drags it.
        /// </summary>
        private static readonly WindowChrome _enabledWindowChrome = new WindowChrome { CornerRadius = new CornerRadius(0), GlassFrameThickness = new Thickness(0.5) };
        private static readonly WindowChrome _disabledWindowChrome = new WindowChrome { CornerRadius = new CornerRadius(0), GlassFrameThickness = new Thickness(0.0), CaptionHeight = 0 };

        /// <summary>
        /// Read only by DoLayout_AsSpecificType, so a change takes effect at the next state change
        /// or source initialization.
        /// </summary>
        public static readonly DependencyProperty ShowTitleProperty = DependencyProperty.Register("ShowTitle", typeof(bool), typeof(BaseWindow), new PropertyMetadata(true));

        /// <summary>
        /// Defaults to true; GetCommand answers the Esc shortcut with a close only while this is
        /// set, otherwise the view model is asked.
        /// </summary>
        public static readonly DependencyProperty CloseIfEscButtonPressedProperty = DependencyProperty.Register("CloseIfEscButtonPressed", typeof(bool), typeof(BaseWindow), new PropertyMetadata(true));

        public static readonly DependencyProperty CloseIfAltF4ButtonPressedProperty = DependencyProperty.Register("CloseIfAltF4ButtonPressed", typeof(bool), typeof(BaseWindow), new PropertyMetadata(true));

        public static readonly DependencyProperty UseGlobalHotkeyProperty = DependencyProperty.Register("UseGlobalHotkey", typeof(bool), typeof(BaseWindow), new PropertyMetadata(false));

        public static readonly DependencyProperty BorderColorProperty =
            DependencyProperty.Register("BorderColor", typeof(SolidColorBrush), typeof(BaseWindow), new PropertyMetadata(default(SolidColorBrush)));

        public static readonly DependencyProperty UserContextProperty =
            DependencyProperty.Register("UserContext", typeof(IUserRelationResolver), typeof(BaseWindow), new PropertyMetadata(null));

        /// <summary>
        /// The DataContext as a BaseViewModel, kept so the previous one can get ViewUnloaded when
        /// DataContext changes or the window closes.
        /// </summary>
        private BaseViewModel _baseViewModel;

        /// <summary>
        /// Zero until OnSourceInitialized, where the native handle first exists.
        /// </summary>
        private nint _hwnd = IntPtr.Zero;

        private int _lastMontior = -1;
        private double _lastScaleFactor;
        private bool _doContentZoom = false;
        private bool _checkPos = false;
        /// <summary>
        /// Whether the last layout saw the window maximized; it makes the border thickness be saved
        /// once on entering maximized and restored once on leaving.
        /// </summary>
        private bool _bStateFlag;

        /// <summary>
        /// The dim actually applied to the content, compared with _bDimmedByModalPopup so that
        /// opacity and hit testing change only on a transition.
        /// </summary>
        private bool _bDimmed;
        /// <summary>
        /// Static, so it holds the most recently activated BaseWindow across all windows.
        /// </summary>
        private static RxProperty<BaseWindow> _lLastActivatedWindow = new RxProperty<BaseWindow>(null);

        private Visibility _visibilityBeforeLockMode;
        private bool _bDimmedByModalPopup;
        /// <summary>
        /// Created on the first DimByModalPopup; the last entry is the most recently added
        /// requester, which AdjustDimmed activates.
        /// </summary>
        private List<object> _dim_requestObject = null;

        /// <summary>
        /// Records this window as the last activated, pulls an off-screen position back, reapplies
        /// the dim and plays the activation animation.
        /// </summary>
        protected override void OnActivated(EventArgs e)
        {
            base.OnActivated(e);

            _lLastActivatedWindow.CurrentValue = this;

            // Either coordinate below zero resets both; Left -20 with Top 300 becomes 0, 0.
            if (Left < 0 || Top < 0)
                Left = Top = 0;

            AdjustDimmed();
            RequestToPlay(nameof(BaseAniPlayer.WndActCommand));
        }

        private bool _bRestoreCanResize;

        private void DoCloseAni()
        {
            DoCloseAni(null);
        }

        /// <summary>
        /// A maximized window is hidden at once and afterMotion runs about 100 ms later; otherwise
        /// a zoom-out runs, ending in afterMotion or, by default, Hide for an owned window and
        /// Close for an unowned one.
        /// </summary>
        private void DoCloseAni(Action afterMotion)
        {
            _LogTrace($"{GetType()}{((_myWindowLabelID == "") ? "" : $"(Wnd:{_myWindowLabelID})")}.DoCloseAni(afterMotion)");

            if (WindowState == WindowState.Maximized)
            {
                // very strange but WPF does not maintain maximized state sometimes
                // thus, close the window with normal state.. by just hiding

                if (afterMotion != null)
                    Task.Delay(100).ContinueWith(x => Dispatcher.BeginInvoke(afterMotion));

                Hide();
                return;
            }

            var tempMotion = new ZoomOutAnimation();

            // An owned window zooms toward its owner over 500 ms.
            if (Owner != null)
            {
                tempMotion.CurrentWindow = this;
                tempMotion.RootWindow = Owner;
                tempMotion.Duration = TimeSpan.FromMilliseconds(500);
                tempMotion.CloseAction = afterMotion ?? (()=> Hide());
                tempMotion.Start();
            }
            else
            {
                // An unowned window animates itself over 250 ms.
                tempMotion.CurrentWindow = null;
                tempMotion.RootWindow = this;
                tempMotion.Duration = TimeSpan.FromMilliseconds(250);
                tempMotion.CloseAction = afterMotion ?? (() => Close());
                tempMotion.Start();
            }
        }

        /// <summary>
        /// Runs each time the window becomes visible, including a show after Hide, with the same
        /// owner-based durations as the close animation.
        /// </summary>
        private void DoShowAni()
        {
            _LogTrace($"{GetType()}{((_myWindowLabelID == "") ? "" : $"(Wnd:{_myWindowLabelID})")}.DoShowAni()");
            var tempMotion = new ZoomInAnimation();
            tempMotion.CurrentWindow = this;

            if (Owner != null)
            {
                tempMotion.RootWindow = Owner;
                tempMotion.Duration = TimeSpan.FromMilliseconds(500);
            }
            else
            {
                tempMotion.RootWindow = this;
                tempMotion.Duration = TimeSpan.FromMilliseconds(250);
            }

            tempMotion.Start();
        }

        #region Derived Properties

        public bool ShowTitle
        {
            get { return (bool)GetValue(ShowTitleProperty); }
            set { SetValue(ShowTitleProperty, value); }
        }

        public bool CloseIfEscButtonPressed
        {
            get { return (bool)GetValue(CloseIfEscButtonPressedProperty); }
            set { SetValue(CloseIfEscButtonPressedProperty, value); }
        }

        public bool CloseIfAltF4ButtonPressed
        {
            get { return (bool)GetValue(CloseIfAltF4ButtonPressedProperty); }
            set { SetValue(CloseIfAltF4ButtonPressedProperty, value); }
        }

        public bool UseGlobalHotkey
        {
            get { return (bool)GetValue(UseGlobalHotkeyProperty); }
            set { SetValue(UseGlobalHotkeyProperty, value); }
        }

        public IUserRelationResolver UserContext
        {
            get { return (IUserRelationResolver)GetValue(UserContextProperty); }
            set { SetValue(UserContextProperty, value); }
        }

        public SolidColorBrush BorderColor
        {
            get { return (SolidColorBrush)GetValue(BorderColorProperty); }
            set { SetValue(BorderColorProperty, value); }
        }

        #endregion

        #region UI Manipulation by ViewModel

        /// <summary>
        /// Created in the constructor and never replaced.
        /// </summary>
        private readonly ShortcutCommandManager _scMgr;

        private bool _bActiveFlag;
        private bool _bUseGlobalHotkey;
        
        /// <summary>
        /// Raised in the shown code only for WindowTitleBarVM, when DataContext changes.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }

        #endregion

        #region IShortcutCommandSupportable

        public ShortcutCommandManager ShortcutCommandManager => _scMgr;

        /// <summary>
        /// Hooks key release to BaseWindow_PreviewKeyUp; SuspendShortcutCommandManager removes the
        /// same handler.
        /// </summary>
        public void AttachShortcutCommandManager(ShortcutCommandManager commandManager)
        {
            this.PreviewKeyUp += BaseWindow_PreviewKeyUp;
        }

        public void SuspendShortcutCommandManager()
        {
            this.PreviewKeyUp -= BaseWindow_PreviewKeyUp;
        }

        /// <summary>
        /// Hotkey messages are reported handled; anything else returns false, so WndProc leaves
        /// handled as it was.
        /// </summary>
        private bool HandleNotifyWindow(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam)
        {
            if (msg == (int)WinMsg.HOTKEY)
                return true;

            return false;
        }

        #endregion

        #region Inner Operation

        private void _bizTalkWindowStyleMap_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            WindowStyleHelper.CommandBindings_Executed(this, sender, e);
        }

        private void _bizTalkWindowStyleMap_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            WindowStyleHelper.CommandBindings_CanExecute(this, sender, e);
        }

        /// <summary>
        /// The constructor binds the five system window commands to this pair; WindowStyleHelper
        /// gets the window to act on.
        /// </summary>
        private void _commandBindings_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            WindowStyleHelper.CommandBindings_Executed(this, sender, e);
        }

        private void _commandBindings_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            WindowStyleHelper.CommandBindings_CanExecute(this, sender, e);
        }

        private void _maximizeBinding_MouseUp(object sender, MouseButtonEventArgs e)
        {
            this._doContentZoom = true;
        }

        private void _maximizeBinding_MouseDown(object sender, MouseButtonEventArgs e)
        {
            this._doContentZoom = true;
        }

        #endregion

        #region ViewModel of WindowTitleBar
        /// <summary>
        /// Created on first read of WindowTitleBarVM, only when DataContext provides none, and then
        /// kept.
        /// </summary>
        private WindowTitleBarVM _myWindowTitleBarVM;

        /// <summary>
        /// The title bar's view model: the one the window's view model gives, or the window's own,
        /// whose buttons act on the window, when its view model has none.
        /// </summary>
        public WindowTitleBarVM WindowTitleBarVM => (DataContext as IWindowTitleBarViewModelProvider)?.WindowTitleBarVM ?? _myWindowTitleBarVM ?? (_myWindowTitleBarVM = new WindowTitleBarVM(this));
        #endregion

        #region Manage Top-based, Bottom-based Components
        /// <summary>
        /// One list per toast position; ShowToast uses the last visible element of the list for the
        /// toast's position.
        /// </summary>
        private readonly List<FrameworkElement> _topBasedComponents = new List<FrameworkElement>();
        private readonly List<FrameworkElement> _bottomBasedComponents = new List<FrameworkElement>();
        private readonly List<FrameworkElement> _centerBasedComponents = new List<FrameworkElement>();
        #endregion
        #region Toast

        /// <summary>
        /// Created by the first ShowToast, owned by this window and closed in the Closed handler.
        /// </summary>
        private ToastOverlayWindow _toastWnd;

        #endregion

        #region Attached Property       
        private SolidColorBrush _standardFocusedWindowBorderColor;

        #endregion

        #region Min Max restore

        /// <summary>
        /// Re-runs layout so chrome and border follow maximize, restore and minimize.
        /// </summary>
        protected override void OnStateChanged(EventArgs e)
        {
            base.OnStateChanged(e);

            DoLayout_AsSpecificType();
        }
        #endregion
        
        private PlacementMode _placementMode = PlacementMode.NOT_SPECIFIED;

        #region Construction and view model

        /// <summary>
        /// Builds the window's command bindings and attaches the shortcut table, so every window
        /// answers the system window commands and its shortcuts.
        /// </summary>
        public BaseWindow()
        {
            _scMgr = new ShortcutCommandManager();

            foreach (var command in new[] { SystemCommands.CloseWindowCommand, SystemCommands.MinimizeWindowCommand, SystemCommands.MaximizeWindowCommand, SystemCommands.RestoreWindowCommand, SystemCommands.ShowSystemMenuCommand })
                CommandBindings.Add(new CommandBinding(command, _commandBindings_Executed, _commandBindings_CanExecute));

            AttachShortcutCommandManager(_scMgr);

            // The old view model is unloaded first; the new one is loaded here only if the window
            // is already loaded, otherwise the Loaded handler does it.
            DataContextChanged += (s, e) =>
            {
                _baseViewModel?.ViewUnloaded(this);
                _baseViewModel = e.NewValue as BaseViewModel;
                if (IsLoaded)
                    _baseViewModel?.ViewLoaded(this);
                // WindowTitleBarVM depends on DataContext, so bindings to it are told to refresh.
                _propertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(WindowTitleBarVM)));
            };
            Loaded += (s, e) => _baseViewModel?.ViewLoaded(this);
            IsVisibleChanged += (s, e) =>
            {
                if (IsVisible)
                    DoShowAni();
            };
            SizeChanged += (s, e) => (DataContext as IWindowViewModel)?.Window_SizeChanged();
            // Marks the window closed, closes the toast overlay, unloads the view model, notifies
            // it and disposes everything added to Disposables.
            Closed += (s, e) =>
            {
                _currentState = BaseWindowState.Closed;
                _toastWnd?.Close();
                _baseViewModel?.ViewUnloaded(this);
                (DataContext as IWindowViewModel)?.Window_OnClosed(this);
                _disposables.Dispose();
            };
        }

        private readonly CompositeDisposable _disposables = new CompositeDisposable();

        /// <summary>
        /// Disposed when the window closes.
        /// </summary>
        public CompositeDisposable Disposables => _disposables;

        /// <summary>
        /// The shared default messenger, not one per window.
        /// </summary>
        public IMessenger MessengerInstance => Messenger.Default;

        public BaseWindowState CurrentState => _currentState;

        protected override void OnInitialized(EventArgs e)
        {
            base.OnInitialized(e);
            _currentState = BaseWindowState.Initialized;
            (DataContext as IWindowViewModel)?.Window_OnInitialized();
        }

        /// <summary>
        /// The native handle exists from here on, so the hook, the trace label and the first layout
        /// all wait for this step.
        /// </summary>
        protected override void OnSourceInitialized(EventArgs e)
        {
            base.OnSourceInitialized(e);
            _currentState = BaseWindowState.SourceInitialized;
            _hwnd = new WindowInteropHelper(this).Handle;
            // The label is the handle in upper-case hex; a handle of 0x1A2B traces as
            // "(Wnd:1A2B)".
            _myWindowLabelID = _hwnd.ToString("X");
            HwndSource.FromHwnd(_hwnd)?.AddHook(WndProc);
            DoLayout_AsSpecificType();
            (DataContext as IWindowViewModel)?.Window_OnSourceInitialized(this);
        }

        /// <summary>
        /// The base call raises Closing first; the view model is asked only if no handler
        /// cancelled, and the state becomes Closing only when the close goes ahead.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            base.OnClosing(e);
            if (!e.Cancel && DataContext is IWindowViewModel windowViewModel)
            {
                windowViewModel.Window_OnClosing(this, out bool cancel);
                e.Cancel = cancel;
            }
            if (!e.Cancel)
                _currentState = BaseWindowState.Closing;
        }

        /// <summary>
        /// Always returns zero; only the handled flag varies.
        /// </summary>
        private nint WndProc(nint hwnd, int msg, nint wParam, nint lParam, ref bool handled)
        {
            if (HandleNotifyWindow(hwnd, msg, wParam, lParam))
                handled = true;
            return IntPtr.Zero;
        }

        #endregion

        #region Trace

        private string _myWindowLabelID = "";

        private static void _LogTrace(string message)
        {
            System.Diagnostics.Trace.WriteLine(message);
        }

        #endregion

        #region Dim and animation

        /// <summary>
        /// Shows the content dimmed and unreachable while a modal popup dims the window. An
        /// activated window that is dimmed hands the activation on to the popup that dims it.
        /// </summary>
        private void AdjustDimmed()
        {
            // When a popup dims the window, _bDimmedByModalPopup turns true while _bDimmed is
            // false, so the content drops to 0.5 opacity and stops taking the mouse.
            if (Content is UIElement content && _bDimmed != _bDimmedByModalPopup)
            {
                _bDimmed = _bDimmedByModalPopup;
                content.Opacity = _bDimmed ? 0.5 : 1.0;
                content.IsHitTestVisible = !_bDimmed;
            }

            // Activation is passed to the newest requester when it is a visible Window, keeping
            // the popup in front of the window it dims.
            if (_bDimmed && _dim_requestObject?.LastOrDefault() is Window popup && popup.IsVisible)
                popup.Activate();
        }

        /// <summary>
        /// Runs, on every animation player in the window, the command named by commandName.
        /// </summary>
        private void RequestToPlay(string commandName)
        {
            // The command is found by reflection on each player's runtime type; players without
            // that property, or whose command refuses, are skipped, and the window is the
            // parameter.
            foreach (var player in FindPlayers(this))
            {
                if (player.GetType().GetProperty(commandName)?.GetValue(player) is ICommand command && command.CanExecute(this))
                    command.Execute(this);
            }
        }

        /// <summary>
        /// A depth-first walk of the logical tree that also yields players nested inside other
        /// players.
        /// </summary>
        private static IEnumerable<BaseAniPlayer> FindPlayers(DependencyObject parent)
        {
            foreach (var child in LogicalTreeHelper.GetChildren(parent).OfType<DependencyObject>())
            {
                if (child is BaseAniPlayer player)
                    yield return player;
                foreach (var nested in FindPlayers(child))
                    yield return nested;
            }
        }

        #endregion

        #region Layout

        private Thickness _normalBorderThickness;

        /// <summary>
        /// Sets the chrome for the window's state: a window that shows its title keeps the thin
        /// frame and its caption, one that does not has neither. A maximized window keeps its
        /// content inside the screen edge that the frame would cover, and gets its own border
        /// back when restored.
        /// </summary>
        protected virtual void DoLayout_AsSpecificType()
        {
            // Minimized counts as not maximized, so minimizing from maximized also restores the
            // saved border.
            bool maximized = WindowState == WindowState.Maximized;
            WindowChrome.SetWindowChrome(this, ShowTitle ? _enabledWindowChrome : _disabledWindowChrome);

            // Entering maximized saves the current border, for example 1, and uses the system
            // resize border thickness so the content stays inside the screen edge.
            if (maximized && !_bStateFlag)
            {
                _normalBorderThickness = BorderThickness;
                BorderThickness = SystemParameters.WindowResizeBorderThickness;
            }
            else if (!maximized && _bStateFlag)
            {
                BorderThickness = _normalBorderThickness;
            }
            _bStateFlag = maximized;
        }

        #endregion

        #region IShortcutCommandSupportable

        /// <summary>
        /// The window answers the close shortcuts that are switched on for it; any other shortcut
        /// goes to its view model when that supports shortcuts.
        /// </summary>
        public virtual CommandInformation GetCommand(ShortcutCommandType type)
        {
            // The when guards mean a disabled Esc or Alt+F4 case falls through to the view model;
            // Ctrl+W always closes.
            switch (type)
            {
                case ShortcutCommandType.CloseWindowWithESC when CloseIfEscButtonPressed:
                case ShortcutCommandType.CloseWindowWithAltF4 when CloseIfAltF4ButtonPressed:
                case ShortcutCommandType.CloseWindowWithCtrlW:
                    return new CommandInformation { Command = SystemCommands.CloseWindowCommand, Parameter = this };
            }

            return (DataContext as IShortcutCommandSupportable)?.GetCommand(type);
        }

        /// <summary>
        /// Looks the released key chord up in the shortcut table, then asks the focused element
        /// and each element above it, up to the window, for the command; the first one that can
        /// run it handles the key.
        /// </summary>
        private void BaseWindow_PreviewKeyUp(object sender, KeyEventArgs e)
        {
            // Alt chords arrive as Key.System with the real key in SystemKey; Alt+F4 gives
            // Key.System and SystemKey F4.
            var key = e.Key == Key.System ? e.SystemKey : e.Key;
            foreach (var type in _scMgr.FindCommandTypes(key, Keyboard.Modifiers))
            {
                // Each shortcut type is tried on the whole chain before the next type. The chain
                // starts at the focused element, or the window when none has focus, climbs the
                // visual parent, else the logical one, and stops after the window.
                for (var element = FocusManager.GetFocusedElement(this) as DependencyObject ?? this; element != null; element = element == this ? null : VisualTreeHelper.GetParent(element) ?? LogicalTreeHelper.GetParent(element))
                {
                    // An element counts through itself or through its DataContext.
                    var supportable = element as IShortcutCommandSupportable ?? (element as FrameworkElement)?.DataContext as IShortcutCommandSupportable;
                    var info = supportable?.GetCommand(type);
                    if (info?.Command == null)
                        continue;

                    // A routed command is checked and run with the window as target, so the system
                    // command bindings added in the constructor are reached.
                    if (info.Command is RoutedCommand routed ? routed.CanExecute(info.Parameter, this) : info.Command.CanExecute(info.Parameter))
                    {
                        if (info.Command is RoutedCommand routedCommand)
                            routedCommand.Execute(info.Parameter, this);
                        else
                            info.Command.Execute(info.Parameter);
                        e.Handled = true;
                        return;
                    }
                }
            }
        }

        #endregion

        #region IViewPresenter, IRootViewPresenter

        /// <summary>
        /// Only the view model currently bound is dropped; any other is ignored.
        /// </summary>
        public void ForceUnbindViewModel(NonDisposableBaseViewModel baseViewModel)
        {
            if (DataContext == baseViewModel)
                DataContext = null;
        }

        /// <summary>
        /// Any state before Closing allows the close; after that, repeated calls do nothing. The
        /// close itself is queued on the dispatcher once the animation ends.
        /// </summary>
        public void CloseWindow(NonDisposableBaseViewModel source, bool bByKeyboardInput)
        {
            if (_currentState < BaseWindowState.Closing)
                DoCloseAni(() => Dispatcher.BeginInvoke(new Action(Close)));
        }

        public bool DimmedByModalPopup => _bDimmedByModalPopup;

        /// <summary>
        /// Each requester dims the window once; the window stays dimmed until every requester has
        /// taken its dim back.
        /// </summary>
        public void DimByModalPopup(object requestObject, bool bDim)
        {
            // Remove then Add keeps each requester once: A dimming twice leaves [A]. With A and B
            // both dimming, A's release leaves [B], so the window stays dimmed.
            _dim_requestObject = _dim_requestObject ?? new List<object>();
            _dim_requestObject.Remove(requestObject);
            if (bDim)
                _dim_requestObject.Add(requestObject);

            _bDimmedByModalPopup = _dim_requestObject.Count > 0;
            AdjustDimmed();
        }

        public Window GetWindow(NonDisposableBaseViewModel source)
        {
            return this;
        }

        public IRootViewPresenter RootViewPresenter => this;

        public void ShowMessageBox(NonDisposableBaseViewModel source, ButtonType btnType, string title, string subTitle, string msg, Action<MessageBoxResult> callback = null)
        {
            // A subtitle goes on the line above the message; btnType is cast directly, so its
            // numbers must match MessageBoxButton.
            string text = string.IsNullOrEmpty(subTitle) ? msg : subTitle + System.Environment.NewLine + msg;
            // Blocks until the box closes; the callback then gets the result on the same call.
            var result = MessageBox.Show(this, text, title, (MessageBoxButton)btnType);
            callback?.Invoke(result);
        }

        public void WindowMinimize(NonDisposableBaseViewModel source)
        {
            WindowState = WindowState.Minimized;
        }

        public void WindowAdjustSize(NonDisposableBaseViewModel source)
        {
            // Any state other than maximized, minimized included, goes to maximized.
            WindowState = WindowState == WindowState.Maximized ? WindowState.Normal : WindowState.Maximized;
        }

        #endregion

        #region IToastableView

        /// <summary>
        /// Shows the toast on an overlay over the component registered for its position, or over
        /// the whole window when none is.
        /// </summary>
        public void ShowToast(IToastConfig toastVM)
        {
            if (_toastWnd == null)
            {
                _toastWnd = new ToastOverlayWindow(null) { Owner = this };
            }

            // TopCenter and Center pick their own lists; every other position uses the bottom
            // list, and the last visible element registered wins.
            FrameworkElement basis = (toastVM.Position == ToastPositionEx.TopCenter ? _topBasedComponents : toastVM.Position == ToastPositionEx.Center ? _centerBasedComponents : _bottomBasedComponents).LastOrDefault(c => c.IsVisible);
            // PointToScreen needs the element to be connected to a presentation source, so an
            // unconnected element falls back to the window's bounds.
            Rect area = basis != null && PresentationSource.FromVisual(basis) != null
                ? new Rect(basis.PointToScreen(new Point(0, 0)), basis.PointToScreen(new Point(basis.ActualWidth, basis.ActualHeight)))
                : new Rect(Left, Top, ActualWidth, ActualHeight);
            _toastWnd.Left = area.Left;
            _toastWnd.Top = area.Top;
            _toastWnd.Width = area.Width;
            _toastWnd.Height = area.Height;
            _toastWnd.ToastControl.Position = toastVM.Position;
            _toastWnd.ToastControl.AddToast(toastVM);
            _toastWnd.Show();
        }

        /// <summary>
        /// Keeps each element once per list, so a repeated registration does not change which
        /// element is last.
        /// </summary>
        public void SetToastBasedComponent(FrameworkElement frameworkElement, ToastPosition position)
        {
            var components = ToastBasedComponents(position);
            if (!components.Contains(frameworkElement))
                components.Add(frameworkElement);
        }

        public void ReleaseToastBasedComponent(FrameworkElement frameworkElement, ToastPosition position)
        {
            ToastBasedComponents(position).Remove(frameworkElement);
        }

        /// <summary>
        /// Same mapping as ShowToast, on ToastPosition: TopCenter, Center, and all others to the
        /// bottom list.
        /// </summary>
        private List<FrameworkElement> ToastBasedComponents(ToastPosition position)
        {
            return position == ToastPosition.TopCenter ? _topBasedComponents : position == ToastPosition.Center ? _centerBasedComponents : _bottomBasedComponents;
        }

        #endregion
    }
}
