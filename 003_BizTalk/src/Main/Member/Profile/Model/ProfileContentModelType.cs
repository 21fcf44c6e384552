/*
 * Kinds of profile content; Department, the only member, has value 0.
 */
namespace BizTalk.Main.Member.Profile.Model
{
    public enum ProfileContentModelType
    {
        Department,
    }
}
