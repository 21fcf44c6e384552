/*
 * Holds two flags and two strings for one custom profile entry.
 */
using BizTalk.Strings.MemberNames.Profile;

namespace BizTalk.Main.Member.Profile.Model
{
    public class CustomEditInfo
    {
        private bool _isModifyEnabled;
        private bool _isPrivacyEnabled;
        private string _originalText;
        private string _display;
    }
}
