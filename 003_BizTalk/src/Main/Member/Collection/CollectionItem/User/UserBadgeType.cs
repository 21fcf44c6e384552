namespace BizTalk.Main.Member.Collection.CollectionItem.User
{
    /// <summary>
    /// 유저 뱃지 타입
    /// 단순 유틸이 아니고 쿼일 사이트에서 쓰이는 공용 타입
    /// Tiara 용 타입 분실로 인한 처리.
    /// </summary>
    public enum UserBadgeType
    {
        /// <summary>
        /// None is the default value, so an unset badge shows nothing.
        /// </summary>
        None,
        Me,
        Host,
        Leader,
        Author,
        ObnenixTalk
    }
}
