/*
 * Carries out the five system window commands on the given window and decides when each may run.
 * Both handlers set Handled only for those five commands, so any other command keeps routing to
 * other bindings.
 */
using System.Windows;
using System.Windows.Input;

namespace BizTalk.Windows.Template
{
    /// <summary>
    /// Carries out the system window commands (close, minimize, maximize, restore, system menu)
    /// for the window whose command bindings received them.
    /// </summary>
    public static class WindowStyleHelper
    {
        public static void CommandBindings_Executed(BaseWindow window, object sender, ExecutedRoutedEventArgs e)
        {
            // Close goes through the window's own CloseWindow; the other four commands go through
            // SystemCommands.
            if (e.Command == SystemCommands.CloseWindowCommand)
                window.CloseWindow(null, false);
            else if (e.Command == SystemCommands.MinimizeWindowCommand)
                SystemCommands.MinimizeWindow(window);
            else if (e.Command == SystemCommands.MaximizeWindowCommand)
                SystemCommands.MaximizeWindow(window);
            else if (e.Command == SystemCommands.RestoreWindowCommand)
                SystemCommands.RestoreWindow(window);
            else if (e.Command == SystemCommands.ShowSystemMenuCommand)
                SystemCommands.ShowSystemMenu(window, window.PointToScreen(Mouse.GetPosition(window)));
            else
                return;

            e.Handled = true;
        }

        public static void CommandBindings_CanExecute(BaseWindow window, object sender, CanExecuteRoutedEventArgs e)
        {
            // Minimize is allowed in every mode except NoResize, including CanMinimize. Maximize
            // also needs a resizable mode and a window that is not already maximized, so under
            // CanMinimize minimize stays enabled while maximize is off. Restore is enabled
            // whenever the window is not Normal, whether it is minimized or maximized.
            bool resizable = window.ResizeMode == ResizeMode.CanResize || window.ResizeMode == ResizeMode.CanResizeWithGrip;

            if (e.Command == SystemCommands.CloseWindowCommand || e.Command == SystemCommands.ShowSystemMenuCommand)
                e.CanExecute = true;
            else if (e.Command == SystemCommands.MinimizeWindowCommand)
                e.CanExecute = window.ResizeMode != ResizeMode.NoResize;
            else if (e.Command == SystemCommands.MaximizeWindowCommand)
                e.CanExecute = resizable && window.WindowState != WindowState.Maximized;
            else if (e.Command == SystemCommands.RestoreWindowCommand)
                e.CanExecute = window.WindowState != WindowState.Normal;
            else
                return;

            e.Handled = true;
        }
    }
}
