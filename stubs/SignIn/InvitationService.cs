// Stand-in for the messenger's workspace invitations, a server that is not here: in memory, it
// keeps one invitation code per workspace, random and good for seven days, until it is deleted.
// It sends the code to no one and lets no one join with it.
using System;
using System.Collections.Generic;
using System.Security.Cryptography;

namespace SignIn
{
    public class InvitationService
    {
        public static InvitationService Instance { get; } = new InvitationService();

        private readonly object _lock = new object();
        private readonly Dictionary<long, Invitation> _invitations = new Dictionary<long, Invitation>();

        /// <summary>
        /// Issues a new code for the workspace, replacing its earlier one.
        /// </summary>
        public Invitation CreateInvitation(long spaceId)
        {
            var bytes = new byte[12];
            using (var random = RandomNumberGenerator.Create())
                random.GetBytes(bytes);
            var invitation = new Invitation(Convert.ToBase64String(bytes).Replace('+', '-').Replace('/', '_'), DateTime.UtcNow.AddDays(7));

            lock (_lock)
                _invitations[spaceId] = invitation;
            return invitation;
        }

        /// <summary>
        /// Returns null when the workspace's code is deleted, or why not.
        /// </summary>
        public string DeleteInvitation(long spaceId)
        {
            lock (_lock)
                return _invitations.Remove(spaceId) ? null : "The workspace has no invitation.";
        }
    }

    public class Invitation
    {
        public Invitation(string code, DateTime expiresAt)
        {
            Code = code;
            ExpiresAt = expiresAt;
        }

        public string Code { get; }

        /// <summary>
        /// UTC.
        /// </summary>
        public DateTime ExpiresAt { get; }
    }
}
