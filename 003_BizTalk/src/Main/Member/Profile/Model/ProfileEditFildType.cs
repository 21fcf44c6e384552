/*
 * Field kinds of the profile edit, numbered from 0 in the order of ProfileEditFieldInfo.All. Their
 * names are profile keys through ToString, so renaming a member changes the stored key.
 */
namespace BizTalk.Main.Member.Profile.Model
{
    public enum ProfileEditFildType
    {
        Introduction,
        Name,
        Nickname,
        DisplayPosition,
        DepartmentInfos,
        Tels,
        Mobiles,
        Emails,
        Location,
        Birthday,
    }
}
