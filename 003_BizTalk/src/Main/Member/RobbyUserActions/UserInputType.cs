/*
 * How a user action was triggered; Keyboard is zero, the default.
 */
namespace BizTalk.Main.Member.RobbyUserActions
{
    public enum UserInputType
    {
        Keyboard = 0,
        Mouse = 1,
        Menu = 2,
    }
}
