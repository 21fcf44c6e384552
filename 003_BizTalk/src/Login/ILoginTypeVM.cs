/*
 * What each sign-in way gives the shared page: its texts, the bound input and its validity, a
 * confirm command, and the next way.
 */
using System.Windows.Input;

namespace BizTalk.Login
{
    public interface ILoginTypeVM
    {
        string Title { get; }
        string SubTitle { get; }
        string InputField { get; set; }
        string InputHint { get; }
        bool IsInvalidInput { get; }
        bool InputEnabled { get; }
        string SwitchText { get; }
        string ConfirmText { get; }

        ICommand ConfirmCommand { get; }

        LoginType NextSwitchableType { get; }
    }
}
