/*
 * Carries the window and the kind of an input to a handler. A default value has a null window and
 * the type Unknown, since Unknown is the enum's first member, with the value zero.
 */
using System.Windows;

namespace BizTalk.Main.Member.Collection.CollectionItem.User.UserAction.Interface
{
    public struct UserInputInfo
    {
        private readonly Window _sourceWindow;
        private readonly UserInputType _userInputType;

        public UserInputInfo(Window sourceWindow, UserInputType userInputType)
        {
            _sourceWindow = sourceWindow;
            _userInputType = userInputType;
        }

        /// <summary>
        /// The window where the input happened; null when it is not known.
        /// </summary>
        public Window SourceWindow => _sourceWindow;
        public UserInputType UserInputType => _userInputType;
    }

    public enum UserInputType
    {
        Unknown,
        Keyboard,
        Mouse,
        Menu
    }
}
