// Stand-in for the messenger's member directory, a server that is not here: it hands out the
// members of a workspace and the external users of a user a page at a time. No server is here to
// hold any member, so every list it gives is empty and its first page is its last.
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace SignIn
{
    public class MemberDirectoryService
    {
        public static MemberDirectoryService Instance { get; } = new MemberDirectoryService();

        public Task<MemberPage> GetSpaceMembersAsync(long spaceId, string cursor, int limit, CancellationToken cancellationToken)
        {
            return NoMembersAsync(cancellationToken);
        }

        public Task<MemberPage> GetExternalUsersAsync(long userId, string cursor, int limit, CancellationToken cancellationToken)
        {
            return NoMembersAsync(cancellationToken);
        }

        private static Task<MemberPage> NoMembersAsync(CancellationToken cancellationToken)
        {
            if (cancellationToken.IsCancellationRequested)
                return Task.FromCanceled<MemberPage>(cancellationToken);
            return Task.FromResult(new MemberPage(new long[0], null));
        }
    }

    /// <summary>
    /// One page of user ids, and the cursor of the next page; null after the last page.
    /// </summary>
    public class MemberPage
    {
        public MemberPage(IReadOnlyList<long> userIds, string nextCursor)
        {
            UserIds = userIds;
            NextCursor = nextCursor;
        }

        public IReadOnlyList<long> UserIds { get; }
        public string NextCursor { get; }
    }
}
