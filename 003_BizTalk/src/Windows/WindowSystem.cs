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
        /// Shows the window the param asks for, owned by the active window when the param names
        /// no owner; false when no window could show it.
        /// </summary>
        public bool ShowDialog(IWindowParam param)
        {
            param.Owner = param.Owner ?? Application.Current?.Windows.OfType<Window>().FirstOrDefault(w => w.IsActive);
            if (param.WindowType == WindowType.ToasterWindow)
            {
                if (!(param.Owner is IToastableView toastableView) || !(param.OptionalParam is IToastConfig toastConfig))
                    return false;

                toastableView.ShowToast(toastConfig);
                return true;
            }

            if (!_factories.TryGetValue(param.WindowType, out var factory))
                return false;

            factory(param).Show();
            return true;
        }
    }
}
