/*
 * Declares toast positions, move directions and kinds, and a manager that shows toasts. ShowToast
 * runs on the dispatcher the manager was created on. It finds the overlay window owned by the
 * given window, or creates and registers one, then adds the content to that overlay's toast
 * control and shows it. A static list shared by all managers holds the overlays; a closed overlay
 * removes itself, so the next toast for that owner gets a new one.
 */
using BizTalk.Resources.Controls.Toast.View;
using BizTalk.Resources.Controls.Toast.ViewModel;
using EpWpfBase.Extension.Binding;
using System.Collections.Generic;
using System.Security.Permissions;
using System.Windows.Threading;
using System.Windows;
using BizTalk.Core.Logger;
using System.Reactive.Disposables;
using BizTalk.MVVM;
using BizTalk.Core.Profile.Context.User;

namespace BizTalk.Resources.Controls.Toast
{
    public enum ToastPosition
    {
        TopCenter = 1,
        BottomCenter,
        Center
    }

    /// <summary>
    /// ToastPosition plus BottomRightPopup, with the same numbers for the names they share,
    /// starting at 1.
    /// </summary>
    public enum ToastPositionEx
    {
        TopCenter = 1,
        BottomCenter,
        Center,
        BottomRightPopup
    }

    public enum ToastMoveDirection
    {
        DontMove = 1,
        TopToBottom,
        BottomToTop
    }

    public enum ToastType
    {
        Alert = 1,
        SmallAlert,
        Forward,
        NewMessage,
        FileSave,
        NormalNotification,
    }

    public class ToastManager : IToastManager
    {
        #region Fields

        private static readonly ToastManager _instance;
        /// <summary>
        /// Captured when the manager is built. ShowToast therefore runs its work on that
        /// dispatcher's thread whatever thread calls it, and Invoke waits for the work to finish.
        /// </summary>
        private readonly Dispatcher _dispatcher = System.Windows.Threading.Dispatcher.CurrentDispatcher;
        /// <summary>
        /// Static, so every manager shares one overlay list.
        /// </summary>
        private static List<ToastOverlayWindow> _windows = new List<ToastOverlayWindow>();
        private System.Windows.Media.ImageSource _messageIconImageSource = null;
        private IUserContext _host = null;
        #endregion Fields     

        /// <summary>
        /// Shows the content as a toast over the owner window, on the overlay that window already
        /// has or on a new one.
        /// </summary>
        public void ShowToast(ToastType type, object content, Window owner, IUserContext context)
        {
            _dispatcher.Invoke(() =>
            {
                // Keeps the latest context; each call overwrites it.
                _host = context;
                // Reuses the overlay this owner already has, if any. A null owner matches an
                // overlay whose Owner is null.
                var window = _windows.Find(w => w.Owner == owner);
                if (window == null)
                {
                    window = new ToastOverlayWindow(context) { Owner = owner };
                    // A closed WPF window cannot be shown again, so dropping it here keeps Find
                    // from returning it for a later toast.
                    window.Closed += (s, e) => _windows.Remove((ToastOverlayWindow)s);
                    _windows.Add(window);
                }

                window.ToastControl.AddToast(content);
                window.Show();
            });
        }
    }
}
