using BizTalk.Main;
using BizTalk.Setting;

namespace BizTalk
{
    public static partial class GlobalApp
    {
        /// <summary>
        /// Registers the windows of the settings.
        /// </summary>
        static GlobalApp()
        {
            WindowSystem.Register(WindowType.SettingWindow, param => new SettingWindow(param));
        }
    }
}
