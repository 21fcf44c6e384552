/*
 * Contract shared by the organization tree's node kinds (department, space, favourite and
 * external). It gives each node its ID, its leader, user and sub-department ID lists, a nullable
 * user count, two titles, its parent and whether it is selected.
 */
using System.Collections.Generic;

namespace BizTalk.Main.Member.Organization
{
    public interface ITreeviewItemVM
    {
        long Id { get; }
        IEnumerable<long> LeaderIds { get; }
        IEnumerable<long> UserIds { get; }
        int? UserCount { get; }
        IEnumerable<long> DeptIds { get; }
        string DisplayName { get; }
        string ItemTitle { get; }
        ITreeviewItemVM ParentNode { get; }
        /// <summary>
        /// Read-only here; each node class adds its own setter.
        /// </summary>
        bool IsSelected { get; }
    }
}
