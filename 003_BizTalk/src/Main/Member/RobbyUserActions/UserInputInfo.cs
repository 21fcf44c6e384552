/*
 * Immutable pair of the window that had focus and the kind of input, handed to user actions.
 */
using System.Windows;

namespace BizTalk.Main.Member.RobbyUserActions
{
    public struct UserInputInfo
    {
        private readonly Window _focusWindow;
        private readonly UserInputType _inputType;

        public UserInputInfo(Window focusWindow, UserInputType inputType)
        {
            _focusWindow = focusWindow;
            _inputType = inputType;
        }

        /// <summary>
        /// Null when no window had the focus.
        /// </summary>
        public Window FocusWindow => _focusWindow;
        /// <summary>
        /// A default-constructed value reads Keyboard, the enum's zero member.
        /// </summary>
        public UserInputType InputType => _inputType;
    }
}
