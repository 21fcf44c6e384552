namespace BizTalk.Core.UseCase.NewBadge
{
    /// <summary>
    /// The newest notice of the program, for the new badge.
    /// </summary>
    public class GetRecentAppNoticeInfoUseCase
    {
    }

    /// <summary>
    /// The newest release history of the program, for the new badge.
    /// </summary>
    public class GetRecentReleaseHistoryInfoUseCase
    {
    }
}
