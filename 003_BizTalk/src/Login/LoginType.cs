/*
 * Sign-in kinds; the names Email, URL and EmailnUrl are sent as type strings.
 */
namespace BizTalk.Login
{
    public enum LoginType
    {
        Email            = 0,
        URL              = 1,
        EmailnUrl        = 2,
        Continue         = 3
    }
}
