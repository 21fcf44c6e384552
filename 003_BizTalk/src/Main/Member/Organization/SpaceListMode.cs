/*
 * Where a space is listed: as an organization, as a space, or as both, which is Org | Space, value
 * 3.
 */
using System;

namespace BizTalk.Main.Member.Organization
{
    [Flags]
    public enum SpaceListMode
    {
        Org = 1,
        Space = 2
    }
}
