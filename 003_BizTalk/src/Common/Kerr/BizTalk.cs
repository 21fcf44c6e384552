namespace Kerr
{
    /// <summary>
    /// Texts of BizTalk's controls, by control and purpose.
    /// </summary>
    public static partial class BizTalk
    {
        public static string UC_Member_SelectablePicker_ExternalMember_PromptMessageDefault => "이름 또는 이메일로 외부 사용자를 검색하세요";
        public static string UC_Member_SelectablePicker_ExternalMember_PromptMessageWhenItemSelected => "선택한 외부 사용자를 추가하려면 확인을 누르세요";
    }
}
