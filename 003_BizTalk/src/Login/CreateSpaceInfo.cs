/*
 * Plain fields for a workspace that was signed in to or created: ids, name and tokens, with
 * expiries kept as DateTime ticks.
 */
namespace BizTalk.Login
{
    public class CreateSpaceInfo
    {
        public long UserId;
        public long SpaceId;
        public string SpaceName;
        public string AccessToken;
        public long AccessTokenExpire;    
        public string RefreshToken;
        public long RefreshTokenExpire;
    }
}
