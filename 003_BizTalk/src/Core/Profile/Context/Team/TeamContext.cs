namespace BizTalk.Core.Profile.Context.Team
{
    /// <summary>
    /// The team (workspace) that a window works for.
    /// </summary>
    public class TeamContext
    {
        public TeamContext(long teamId)
        {
            TeamId = teamId;
        }

        public long TeamId { get; }
    }
}
