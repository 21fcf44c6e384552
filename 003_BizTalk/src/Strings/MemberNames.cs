namespace BizTalk.Strings.MemberNames.Profile
{
    /// <summary>
    /// Texts of the profile fields.
    /// </summary>
    public static partial class ProfileNames
    {
        /// <summary>
        /// Title of a field the user edits.
        /// </summary>
        public static string FieldNameOfModifyPoorOfMany(string fieldName)
        {
            return $"{fieldName} 수정";
        }

        /// <summary>
        /// Title of a field the user only sees; the workspace sets it.
        /// </summary>
        public static string FieldNameOfModifyPoorOfOnly(string fieldName)
        {
            return fieldName;
        }

        /// <summary>
        /// The prompt of an empty entry of the field.
        /// </summary>
        public static string FieldNameOfInput(string fieldName)
        {
            return $"{fieldName}를 입력하세요";
        }

        public static partial class Fields
        {
            public static string Introduction => "소개";
            public static string Name => "이름";
            public static string Nickname => "닉네임";
            public static string PositionResponsibility => "직책";
            public static string PositionResponsibilityDepartment => "부서";
            public static string Mobiles => "휴대전화";
            public static string MobileNumber => "휴대전화 번호";
            public static string Phones => "전화";
            public static string Phone => "전화번호";
            public static string Emails => "이메일";
            public static string Email => "이메일 주소";
            public static string Location => "근무지";
            public static string Birthday => "생일";
        }
    }
}
