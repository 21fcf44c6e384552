// Stand-in for the messenger's member directory, a server that is not here: in memory, it holds
// each user who signed in to a workspace, with what the program writes about them (their profile
// fields and favourites; their work time and vacation stay unset until something writes them),
// and hands out the members of a workspace a page at a time, in the order they first signed in.
// It knows no external users, so that list is empty and its first page is its last.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace SignIn
{
    public class MemberDirectoryService
    {
        public static MemberDirectoryService Instance { get; } = new MemberDirectoryService();

        private readonly object _lock = new object();
        private readonly Dictionary<long, Member> _members = new Dictionary<long, Member>();
        private readonly Dictionary<long, List<long>> _spaceMembers = new Dictionary<long, List<long>>();

        /// <summary>
        /// Raised with the id of a member whose record changed.
        /// </summary>
        public event Action<long> MemberChanged;

        /// <summary>
        /// A user signed in to the workspace: the user becomes its member, named by the email
        /// until they write a profile.
        /// </summary>
        public void AddSignedInUser(long spaceId, long userId, string email)
        {
            lock (_lock)
            {
                if (!_spaceMembers.TryGetValue(spaceId, out var members))
                    _spaceMembers[spaceId] = members = new List<long>();
                if (!members.Contains(userId))
                    members.Add(userId);
                if (!_members.ContainsKey(userId))
                    _members[userId] = new Member(userId, spaceId, email, new Dictionary<string, string>(), new long[0]);
            }
            MemberChanged?.Invoke(userId);
        }

        /// <summary>
        /// Null for a user who never signed in.
        /// </summary>
        public Member GetMember(long userId)
        {
            lock (_lock)
                return _members.TryGetValue(userId, out var member) ? member : null;
        }

        /// <summary>
        /// Replaces the fields of the member's profile. Returns null when written, or why not.
        /// </summary>
        public string SetProfile(long userId, IReadOnlyDictionary<string, string> profile)
        {
            return Update(userId, member => new Member(member.UserId, member.SpaceId, member.Email, new Dictionary<string, string>(profile.ToDictionary(p => p.Key, p => p.Value)), member.Favorites));
        }

        /// <summary>
        /// Adds the user to the member's favourites, or takes them out. Returns null when written,
        /// or why not.
        /// </summary>
        public string SetFavorite(long userId, long favoriteUserId, bool isFavorite)
        {
            return Update(userId, member => new Member(member.UserId, member.SpaceId, member.Email, member.Profile,
                member.Favorites.Where(id => id != favoriteUserId).Concat(isFavorite ? new[] { favoriteUserId } : new long[0]).ToArray()));
        }

        private string Update(long userId, Func<Member, Member> update)
        {
            lock (_lock)
            {
                if (!_members.TryGetValue(userId, out var member))
                    return "No such member.";
                _members[userId] = update(member);
            }
            MemberChanged?.Invoke(userId);
            return null;
        }

        public Task<MemberPage> GetSpaceMembersAsync(long spaceId, string cursor, int limit, CancellationToken cancellationToken)
        {
            if (cancellationToken.IsCancellationRequested)
                return Task.FromCanceled<MemberPage>(cancellationToken);

            int start = cursor == null ? 0 : int.Parse(cursor);
            lock (_lock)
            {
                var members = _spaceMembers.TryGetValue(spaceId, out var list) ? list : new List<long>();
                var page = members.Skip(start).Take(limit).ToArray();
                return Task.FromResult(new MemberPage(page, start + page.Length < members.Count ? (start + page.Length).ToString() : null));
            }
        }

        public Task<MemberPage> GetExternalUsersAsync(long userId, string cursor, int limit, CancellationToken cancellationToken)
        {
            if (cancellationToken.IsCancellationRequested)
                return Task.FromCanceled<MemberPage>(cancellationToken);
            return Task.FromResult(new MemberPage(new long[0], null));
        }
    }

    /// <summary>
    /// A member as the directory holds it; a change makes a new record.
    /// </summary>
    public class Member
    {
        public Member(long userId, long spaceId, string email, IReadOnlyDictionary<string, string> profile, IReadOnlyList<long> favorites)
        {
            UserId = userId;
            SpaceId = spaceId;
            Email = email;
            Profile = profile;
            Favorites = favorites;
        }

        public long UserId { get; }
        public long SpaceId { get; }
        public string Email { get; }

        /// <summary>
        /// The profile's fields by name; a field not written is missing.
        /// </summary>
        public IReadOnlyDictionary<string, string> Profile { get; }

        /// <summary>
        /// The users the member marked as favourites, in the order marked.
        /// </summary>
        public IReadOnlyList<long> Favorites { get; }

        /// <summary>
        /// Null while the working hours are not known.
        /// </summary>
        public bool? WorkHour => null;
        public bool OnVacation => false;
        public long WorkTimeFrom => 0;
        public long WorkTimeTo => 0;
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
