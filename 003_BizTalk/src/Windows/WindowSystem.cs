using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using BizTalk.Main;
using BizTalk.Resources.Controls.Toast;
using BizTalk.Resources.Controls.Toast.View;

namespace BizTalk.Windows
{
    /// <summary>
    /// Opens the windows that window params ask for: a toaster is shown by the toast system of
    /// the window it is for, every other kind by the factory registered for it.
    /// </summary>
    public class WindowSystem
    {
        private readonly Dictionary<WindowType, Func<IWindowParam, IWindow>> _factories = new Dictionary<WindowType, Func<IWindowParam, IWindow>>();

        public void Register(WindowType windowType, Func<IWindowParam, IWindow> factory)
        {
            _factories[windowType] = factory;
        }

        /// <summary>
        /// Shows the window the param asks for; false when no window could show it.
        /// </summary>
        public bool ShowDialog(IWindowParam param)
        {
            if (param.WindowType == WindowType.ToasterWindow)
                return ShowToast(param);

            if (!_factories.TryGetValue(param.WindowType, out var factory))
                return false;

            factory(param).Show();
            return true;
        }

        /// <summary>
        /// A method of its own, so the other kinds open where WPF's application is not loaded.
        /// </summary>
        private static bool ShowToast(IWindowParam param)
        {
            var owner = param.Owner ?? Application.Current?.Windows.OfType<Window>().FirstOrDefault(w => w.IsActive);
            if (!(owner is IToastableView toastableView) || !(param.OptionalParam is IToastConfig toastConfig))
                return false;

            toastableView.ShowToast(toastConfig);
            return true;
        }
    }
}
